// 所有商品的价格: 车辆、改装、涂装、车手衣服、章节、商城、道具
// 汇率见 GameData: 1 元 = 20 钻石, 1 钻石 = 200 金币
public class BuyInfoData
{
	// 章节解锁的购买编号 (ChapterInfoData)
	public static readonly int[] chapterIds = new int[] { 0, 1, 2, 3, 111, 112, 113, 114 };

	/// <summary>
	/// Each id appears once in this table, so BuyInfoModel.GetInfo's linear search finds a single
	/// entry; the first eight rows match chapterIds in order. The count column already includes the
	/// extra. At 20 diamonds per yuan, id 21 sells 6 yuan as 120 plus 25, listed as 145. At 200
	/// coins per diamond, id 24 gives 250 × 200 = 50000 plus 25000, listed as 75000. Coin, diamond,
	/// super, bullet and magnet rows are granted by BuyInfoModel.GetItem. Level, motor, upgrade,
	/// paint (both motor paints in coins and rider clothes in diamonds) and gift rows, whose count
	/// is a gift index, are left to the buyer's success callback.
	/// </summary>
	public static readonly BuyInfo[] datas = new BuyInfo[] {
		//			id		currency	price	item		count	extra	name
		// 章节解锁
		new BuyInfo(0,		"diamond",	20,		"level",	1,		null,	80),
		new BuyInfo(1,		"diamond",	40,		"level",	1,		null,	81),
		new BuyInfo(2,		"diamond",	60,		"level",	1,		null,	82),
		new BuyInfo(3,		"diamond",	80,		"level",	1,		null,	83),
		new BuyInfo(111,	"diamond",	100,	"level",	1,		null,	84),
		new BuyInfo(112,	"diamond",	120,	"level",	1,		null,	337),
		new BuyInfo(113,	"diamond",	150,	"level",	1,		null,	338),
		new BuyInfo(114,	"diamond",	200,	"level",	1,		null,	339),

		// 摩托车 (MotorInfoData)
		new BuyInfo(10,		"coin",		2000,	"motor",	1,		null,	68),
		new BuyInfo(11,		"coin",		6000,	"motor",	1,		null,	69),
		new BuyInfo(12,		"coin",		10000,	"motor",	1,		null,	70),
		new BuyInfo(13,		"coin",		16000,	"motor",	1,		null,	71),
		new BuyInfo(14,		"coin",		24000,	"motor",	1,		null,	72),
		new BuyInfo(15,		"coin",		32000,	"motor",	1,		null,	73),
		new BuyInfo(16,		"coin",		40000,	"motor",	1,		null,	74),
		new BuyInfo(17,		"coin",		52000,	"motor",	1,		null,	76),
		new BuyInfo(18,		"coin",		64000,	"motor",	1,		null,	78),

		// 商城: 钻石包 (人民币), 金币包 (钻石); 32-38, 110 为 iOS 的同一商品
		new BuyInfo(19,		"rmb",		1,		"diamond",	20,		null,	220),
		new BuyInfo(20,		"rmb",		2,		"diamond",	46,		6,		220),
		new BuyInfo(21,		"rmb",		6,		"diamond",	145,	25,		220),
		new BuyInfo(22,		"rmb",		30,		"diamond",	728,	128,	220),
		new BuyInfo(23,		"diamond",	10,		"coin",		2000,	null,	219),
		new BuyInfo(24,		"diamond",	250,	"coin",		75000,	25000,	219),
		new BuyInfo(25,		"diamond",	1000,	"coin",		415000,	215000,	219),
		new BuyInfo(109,	"diamond",	50,		"coin",		10000,	null,	219),
		new BuyInfo(32,		"rmb",		1,		"diamond",	20,		null,	220),
		new BuyInfo(33,		"rmb",		2,		"diamond",	46,		6,		220),
		new BuyInfo(34,		"rmb",		6,		"diamond",	145,	25,		220),
		new BuyInfo(35,		"rmb",		30,		"diamond",	728,	128,	220),
		new BuyInfo(36,		"diamond",	10,		"coin",		2000,	null,	219),
		new BuyInfo(37,		"diamond",	250,	"coin",		75000,	25000,	219),
		new BuyInfo(38,		"diamond",	1000,	"coin",		415000,	215000,	219),
		new BuyInfo(110,	"diamond",	50,		"coin",		10000,	null,	219),

		// 商城: 礼包 (人民币), 数量为礼包编号 (GiftInfoModel)
		new BuyInfo(131,	"rmb",		2,		"gift",		0,		null,	462),
		new BuyInfo(132,	"rmb",		6,		"gift",		1,		null,	463),
		new BuyInfo(133,	"rmb",		10,		"gift",		2,		null,	464),
		new BuyInfo(134,	"rmb",		10,		"gift",		3,		null,	465),

		// 比赛中补充道具 (EquipInfoData)
		new BuyInfo(26,		"coin",		1000,	"super",	1,		null,	461),
		new BuyInfo(27,		"coin",		500,	"bullet",	1,		null,	459),
		new BuyInfo(28,		"coin",		500,	"magnet",	1,		null,	128),

		// 改装 (UpgradeInfoData)
		new BuyInfo(57,		"coin",		500,	"upgrade",	1,		null,	186),
		new BuyInfo(58,		"coin",		1000,	"upgrade",	1,		null,	186),
		new BuyInfo(59,		"coin",		1500,	"upgrade",	1,		null,	186),
		new BuyInfo(60,		"coin",		2000,	"upgrade",	1,		null,	186),
		new BuyInfo(61,		"coin",		2500,	"upgrade",	1,		null,	186),
		new BuyInfo(62,		"coin",		3000,	"upgrade",	1,		null,	186),
		new BuyInfo(63,		"coin",		4000,	"upgrade",	1,		null,	186),
		new BuyInfo(64,		"coin",		4500,	"upgrade",	1,		null,	186),
		new BuyInfo(65,		"coin",		5000,	"upgrade",	1,		null,	186),
		new BuyInfo(66,		"coin",		6000,	"upgrade",	1,		null,	186),
		new BuyInfo(67,		"coin",		8000,	"upgrade",	1,		null,	186),
		new BuyInfo(72,		"coin",		2000,	"upgrade",	1,		null,	186),
		new BuyInfo(73,		"coin",		3000,	"upgrade",	1,		null,	186),
		new BuyInfo(74,		"coin",		4000,	"upgrade",	1,		null,	186),
		new BuyInfo(76,		"coin",		1500,	"upgrade",	1,		null,	186),
		new BuyInfo(77,		"coin",		3000,	"upgrade",	1,		null,	186),
		new BuyInfo(78,		"coin",		4000,	"upgrade",	1,		null,	186),
		new BuyInfo(86,		"coin",		12000,	"upgrade",	1,		null,	186),

		// 摩托车涂装 (PaintInfoData)
		new BuyInfo(68,		"coin",		2000,	"paint",	1,		null,	51),
		new BuyInfo(69,		"coin",		3000,	"paint",	1,		null,	51),
		new BuyInfo(70,		"coin",		4000,	"paint",	1,		null,	51),
		new BuyInfo(125,	"coin",		5000,	"paint",	1,		null,	51),
		new BuyInfo(126,	"coin",		6000,	"paint",	1,		null,	51),
		new BuyInfo(127,	"coin",		8000,	"paint",	1,		null,	51),
		new BuyInfo(128,	"coin",		10000,	"paint",	1,		null,	51),
		new BuyInfo(129,	"coin",		12000,	"paint",	1,		null,	51),
		new BuyInfo(130,	"coin",		15000,	"paint",	1,		null,	51),

		// 车手衣服 (YiFuPaintInfoData)
		new BuyInfo(116,	"diamond",	10,		"paint",	1,		null,	418),
		new BuyInfo(117,	"diamond",	15,		"paint",	1,		null,	419),
		new BuyInfo(118,	"diamond",	20,		"paint",	1,		null,	420),
		new BuyInfo(119,	"diamond",	25,		"paint",	1,		null,	421),
		new BuyInfo(120,	"diamond",	30,		"paint",	1,		null,	422),
		new BuyInfo(121,	"diamond",	40,		"paint",	1,		null,	423),
		new BuyInfo(122,	"diamond",	50,		"paint",	1,		null,	424),
		new BuyInfo(123,	"diamond",	60,		"paint",	1,		null,	425),
		new BuyInfo(124,	"diamond",	80,		"paint",	1,		null,	426),
	};
}
