/*
 * Holds one shop entry: its id, a type string that places it in a category, text ids for name,
 * title and description, sprite names, up to three gift item names with counts, and a purchase id
 * per platform. The constructor turns each absent nullable id or count into -1, and
 * ItemShopTabWidget.Init tests that -1 to decide whether to show gift counts. The constructor also
 * looks up the purchase record once through BuyInfoModel.GetInfo. BuyInfo is therefore fixed at
 * construction, and changing other properties later does not refresh it.
 */
using System;
using UnityEngine;

// 自动读取数据库，无需更改 生成于 2014/9/10 15:28:56 
public class StoreInfo
{
/// <summary>
/// ItemShopTabWidget.Init compares these names, through ToString, with the Type string; the rows in
/// StoreInfoData use coin, diamond and gift.
/// </summary>
public enum TypeEnum {coin,diamond,gift,VIP}

	private int id;
	
	// Type
	private string type;
	
	// 名称
	private int nameId;
	
	// 标题
	private int titleId;
	
	// 钻石
	private int diamondId;
	
	// 金币
	private int coinId;
	
	// 描述
	private int descId;

    // ItemImage
    private string imgItem;
    /// <summary>
    /// ItemShopTabWidget.Init reads ImgMotor and ImgLabel only for the gift type; the other rows
    /// pass null.
    /// </summary>
    private string imgMotor;
    private string imgLabel;
	
	// 图片文件01
	private string img03;

	// 图片文件02
	private string img04;
	
	// 道具包1
	private string gift1;
	
	// 道具包2
	private string gift2;
	
	// 道具包3
	private string gift3;

	// 道具包1
	private int gift1Count;

	// 道具包2
	private int gift2Count;

	// 道具包3
	private int gift3Count;
	
	// BuyIdAndroid
	private int buyIdAndroid;
	
	// BuyIdIOS
	private int buyIdIOS;
	
	// BuyInfo
	private BuyInfo buyInfo;


	/// <summary>
	/// Read-only; it is set only in the constructor.
	/// </summary>
	public BuyInfo BuyInfo
	{ 
		get { return this.buyInfo; }
	}

	public StoreInfo(int id, string type, int? nameId, int? titleId, int? diamondId, int? coinId, int descId, string imgItem, string imgMotor, string imgLabel, string img03, string img04, string gift1, int? gift1Count, string gift2, int? gift2Count, string gift3, int? gift3Count, int buyIdAndroid, int buyIdIOS)
	{
		this.id = id;
		this.type = type;
		// -1 marks a missing value. For example, coin rows pass null for diamondId and coinId, so
		// both fields become -1.
		this.nameId = nameId != null ? nameId.Value : -1;
		this.titleId = titleId != null ? titleId.Value : -1;
		this.diamondId = diamondId != null ? diamondId.Value : -1;
		this.coinId = coinId != null ? coinId.Value : -1;
		this.descId = descId;
        this.imgItem = imgItem;
        this.imgMotor = imgMotor;
        this.imgLabel = imgLabel;
		// When both of the first two gift counts are set, ItemShopTabWidget.Init shows Img03 and
		// Img04 as the two gift icons.
		this.img03 = img03;
		this.img04 = img04;
		this.gift1 = gift1;
		// Gift rows in StoreInfoData pass counts such as 5 and 10 and null for the third gift,
		// which becomes -1. Non-gift rows pass null for all three counts.
		this.gift1Count = gift1Count != null ? gift1Count.Value : -1;
		this.gift2 = gift2;
		this.gift2Count = gift2Count !=null ? gift2Count.Value : -1;
		this.gift3 = gift3;
		this.gift3Count = gift3Count !=null ? gift3Count.Value : -1;
		this.buyIdAndroid = buyIdAndroid;
		this.buyIdIOS = buyIdIOS;
		// Only the Android id is used for this lookup; buyIdIOS is stored and nothing else.
		this.buyInfo = BuyInfoModel.GetInfo(buyIdAndroid); 
	}
	
	// ID的读写
	public int Id {
		get { return this.id; }
	    set { id = value; }
    }
	
	// Type的读写
	public string Type {
		get { return this.type; }
	    set { type = value; }
    }
	
	// 名称的读写
	public int NameId {
		get { return this.nameId; }
	    set { nameId = value; }
    }
	
	// 标题的读写
	public int TitleId {
		get { return this.titleId; }
	    set { titleId = value; }
    }
	
	// 钻石的读写
	public int DiamondId {
		get { return this.diamondId; }
	    set { diamondId = value; }
    }
	
	// 金币的读写
	public int CoinId {
		get { return this.coinId; }
	    set { coinId = value; }
    }
	
	// 描述的读写
	public int DescId {
		get { return this.descId; }
	    set { descId = value; }
    }

    public string ImgItem
    {
        get { return this.imgItem; }
        set { imgItem = value; }
    }

    public string ImgMotor
    {
        get { return this.imgMotor; }
        set { imgMotor = value; }
    }

    public string ImgLabel
    {
        get { return this.imgLabel; }
        set { imgLabel = value; }
    }
	
	// 图片文件01的读写
	public string Img03 {
		get { return this.img03; }
	    set { img03 = value; }
    }
	
	// 图片文件02的读写
	public string Img04 {
		get { return this.img04; }
	    set { img04 = value; }
    }
	
	// 道具包1的读写
	public string Gift1 {
		get { return this.gift1; }
	    set { gift1 = value; }
    }
	
	// 道具包2的读写
	public string Gift2 {
		get { return this.gift2; }
	    set { gift2 = value; }
    }
	
	// 道具包3的读写
	public string Gift3 {
		get { return this.gift3; }
	    set { gift3 = value; }
    }
	
	// 道具包1数量的读写
	public int Gift1Count {
		get { return this.gift1Count; }
	    set { gift1Count = value; }
    }
	
	// 道具包2数量的读写
	public int Gift2Count {
		get { return this.gift2Count; }
	    set { gift2Count = value; }
    }
	
	// 道具包3数量的读写
	public int Gift3Count {
		get { return this.gift3Count; }
	    set { gift3Count = value; }
    }
}
