/// <summary>
/// Looks up gift packs by id in a fixed table, where each pack is an id with item names and counts.
/// </summary>
public class GiftInfoModel
{
	// 礼包内容 (与商城礼包 StoreInfoData 一致), 编号即 BuyInfo.Item
	private static readonly GiftInfo[] datas = new GiftInfo[] {
		new GiftInfo(0, new GiftItemInfo("n2o", 5), new GiftItemInfo("dash", 10)),
		new GiftInfo(1, new GiftItemInfo("diamond", 100), new GiftItemInfo("magnet", 10)),
		new GiftInfo(2, new GiftItemInfo("n2o", 10), new GiftItemInfo("magnet", 10)),
		new GiftInfo(3, new GiftItemInfo("dash", 10), new GiftItemInfo("n2o", 10)),
	};

	public static GiftInfo GetGiftInfoById(int id)
	{
		foreach (GiftInfo info in datas)
		{
			if (info.Id == id)
			{
				return info;
			}
		}
		// An id that is not in the table, such as 4, gives null.
		return null;
	}
}
