/*
 * Holds a gift's id and its items, copying the params array into a list that ItemList returns
 * directly, so callers can change it.
 */
using System.Collections.Generic;

// 礼包: 购买后得到其中的每一项物品
public class GiftInfo
{
	private int id;

	private List<GiftItemInfo> itemList;

	public GiftInfo(int id, params GiftItemInfo[] items)
	{
		this.id = id;
		this.itemList = new List<GiftItemInfo>(items);
	}

	public int Id {
		get { return this.id; }
	}

	public List<GiftItemInfo> ItemList {
		get { return this.itemList; }
	}
}
