// 礼包中的一项物品
public class GiftItemInfo
{
	// 物品种类: GameData.ItemTypeEnum 的名称
	private string type;

	// 物品数量
	private int count;

	/// <summary>
	/// Stores type and count as given, with no check of the type name or the count's sign.
	/// </summary>
	public GiftItemInfo(string type, int count)
	{
		this.type = type;
		this.count = count;
	}

	public string Type {
		get { return this.type; }
	}

	public int Count {
		get { return this.count; }
	}
}
