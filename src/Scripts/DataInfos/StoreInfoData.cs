// Code auto generated on 2014/6/12 15:33:51 
public class StoreInfoData 
{
	/// <summary>
	/// Each constant equals the Id of one StoreInfo row below. It is not an index into datas, which
	/// is grouped. StoreInfoModel.GetShopInfo(id) finds a row by scanning every group for that Id.
	/// For example, SHOP_ITEM_5 = 4 is the first coin row, datas[1][0], and not datas[4].
	/// </summary>
	public const int SHOP_ITEM_1 = 0;
	public const int SHOP_ITEM_2 = 1;
	public const int SHOP_ITEM_3 = 2;
	public const int SHOP_ITEM_4 = 3;
	public const int SHOP_ITEM_5 = 4;
	public const int SHOP_ITEM_6 = 5;
	public const int SHOP_ITEM_7 = 6;
	public const int SHOP_ITEM_8 = 7;
	public const int SHOP_ITEM_9 = 8;
    /// <summary>
    /// SHOP_ITEM_9 through SHOP_ITEM_12 (8 to 11) are the four gift rows in datas[2]. SHOP_ITEM_8
    /// (7) is the last coin row.
    /// </summary>
    public const int SHOP_ITEM_10 = 9;
    public const int SHOP_ITEM_11 = 10;
    /// <summary>
    /// datas groups rows by Type: datas[0] holds the four diamond rows (ids 0–3), datas[1] the four
    /// coin rows (4–7) and datas[2] the four gift rows (8–11). StoreInfoModel.GetShopInfoArray
    /// picks a group by comparing a type with the Type of the group's first row. Every row in a
    /// group must share that Type, and no group may be empty, because datas[i][0] is read. Order
    /// within a group matters too. GetDiscount uses the first row as the base rate, and
    /// GetSuitedShopInfo returns the first row whose purchase covers the shortfall. Each
    /// constructor call lists, in order: id, type, name, title, diamond and coin text ids,
    /// description id, ImgItem, ImgMotor, ImgLabel, Img03, Img04, three gift name/count pairs, then
    /// the Android and iOS purchase ids.
    /// </summary>
    public const int SHOP_ITEM_12 = 11;
    //ID的最大值
	public const int _ID_MAX = 13;

	// StoreInfo 信息Array,分类
	public static readonly StoreInfo[][] datas = new StoreInfo[][]{
			// 钻石 Gem 
			new StoreInfo[]{
				new StoreInfo(
					0,//#shopItem_01
					"diamond",
					(int?)229,//gemP1
					(int?)241,//gemS1
					(int?)null,
					(int?)null,
					248,//shopItem_desc01
                    "Motor_Gift_DIABuy01",
                    null,null,
					null,null,
					null,
					null,
					null,
					null,
					null,
					null,
                    19,32),
				new StoreInfo(
					1,//#shopItem_02
					"diamond",
					(int?)230,//gemP2
					(int?)242,//gemS2
					(int?)null,
					(int?)null,
					249,//shopItem_desc02
                    "Motor_Gift_DIABuy02",
                    null, null,
					null,null,
					null,
					null,
					null,
					null,
					null,
					null,
					20,33),
				new StoreInfo(
					2,//#shopItem_03
					"diamond",
					(int?)231,//gemP3
					(int?)243,//gemS3
					(int?)null,
					(int?)null,
					250,//shopItem_desc03
                    "Motor_Gift_DIABuy03",
                    null, null,
                    null, null,
					null,
					null,
					null,
					null,
					null,
					null,
					21,34),
				new StoreInfo(
					3,//#shopItem_04
					"diamond",
					(int?)232,//gemP4
					(int?)244,//gemS4
					(int?)null,
					(int?)null,
					251,//shopItem_desc04
                    "Motor_Gift_DIABuy",
                    null, null,
					null,null,
					null,
					null,
					null,
					null,
					null,
					null,
					22,35)
			},
			// 金币 Coin 
			new StoreInfo[]{
				new StoreInfo(
					4,//#shopItem_05
					"coin",
					(int?)233,//coinP1
					(int?)245,//coinS1
					(int?)null,
					(int?)null,
					252,//shopItem_desc05
                    "Motor_Gift_CoinBuy01",
                    null, null,
					null,null,
					null,
					null,
					null,
					null,
					null,
					null,
                    23,36),
				new StoreInfo(
					5,//#shopItem_06
					"coin",
					(int?)234,//coinP2
					(int?)246,//coinS2
					(int?)null,
					(int?)null,
					253,//shopItem_desc06
                    "Motor_Gift_CoinBuy02",
                    null, null,
					null,null,
					null,
					null,
					null,
					null,
					null,
					null,
                    24,37),
				new StoreInfo(
					6,//#shopItem_07
					"coin",
					(int?)235,//coinP3
					(int?)247,//coinS3
					(int?)null,
					(int?)null,
					254,//shopItem_desc07
                    "Motor_Gift_CoinBuy03",
                    null, null,
					null,null,
					null,
					null,
					null,
					null,
					null,
					null,
                    25,38),
				new StoreInfo(
					7,//#shopItem_09
					"coin",
					(int?)276,//coindeal
					(int?)277,//coinbuy
					(int?)null,
					(int?)null,
					278,//shopItem_desc09
                    "Motor_Gift_CoinBuy",
                    null, null,
					null,null,
					null,
					null,
					null,
					null,
					null,
					null,
                    109, 110),
			},
			// 礼物包
			new StoreInfo[]{
				new StoreInfo(
					8,//#shopItem_09
					"gift",
					(int?)462,//giftPack1
					(int?)462,
					(int?)462,
					null,
					462,//shopItem_desc10
                    "item_diamondPack1",
                    "Motor_Gift_01", "Motor_Gift_SM01",
                    "item_super","item_bullet",
					"n2o",
					5,
					"dash",
					10,
					null,
					null,
                    131,32),
				new StoreInfo(
					9,//#shopItem_10
					"gift",
					(int?)463,//giftPack2
					(int?)463,
					(int?)463,
					null,
					463,//shopItem_desc10
                    "item_diamondPack2",
                    "Motor_Gift_03", "Motor_Gift_SM02",
                    "Diamond", "item_magnet",
					"diamond",
					100,
					"magnet",
					10,
					null,
					null,
                    132,33),
				new StoreInfo(
					10,//#shopItem_11
					"gift",
					(int?)464,//giftPack3
					(int?)464,
					(int?)464,
					null,
					464,//shopItem_desc11
                    "item_diamondPack3",
                    "Motor_Gift_04", "Motor_Gift_SM03",
                     "item_super", "item_magnet",
					"n2o",
					10,
					"magnet",
					10,
					null,
					null,
                    133,34),
				new StoreInfo(
					11,//#shopItem_12
					"gift",
					(int?)465,//giftPack4
					(int?)465,
					(int?)465,
					null,
					465,//shopItem_desc11
                    "item_diamondPack4",
                    "Motor_Gift_02", "Motor_Gift_SM04",
                    "item_bullet", "item_super",
					"dash",
					10,
					"n2o",
					10,
					null,
					null,
                    134, 35)
			}};
}
