// 购买信息: 价格和得到的物品
public class BuyInfo
{
	private int id;

	// 货币种类: coin, diamond, rmb(人民币)
	private string typeCurrency;

	// 价格
	private int currency;

	// 物品种类: GameData.ItemTypeEnum 的名称 (以及 bullet)
	private string typeItem;

	// 物品数量 (礼包为礼包编号)
	private int item;

	// 其中额外赠送的数量
	private int item1;

	// 物品名称
	private int nameId;

	/// <summary>
	/// Leaves every field at its default, so nameId is 0 rather than -1, and ItemName looks up
	/// string 0.
	/// </summary>
	public BuyInfo()
	{
	}

	public BuyInfo(int id, string typeCurrency, int currency, string typeItem, int item, int? item1, int? nameId)
	{
		this.id = id;
		this.typeCurrency = typeCurrency;
		this.currency = currency;
		this.typeItem = typeItem;
		this.item = item;
		// A null extra becomes 0 and a null name id becomes -1, which makes ItemName return an
		// empty string.
		this.item1 = item1 != null ? item1.Value : 0;
		this.nameId = nameId != null ? nameId.Value : -1;
	}

	public int Id {
		get { return this.id; }
	}

	public string TypeCurrency {
		get { return this.typeCurrency; }
	}

	public int Currency {
		get { return this.currency; }
	}

	public string TypeItem {
		get { return this.typeItem; }
	}

	public int Item {
		get { return this.item; }
	}

	public int Item1 {
		get { return this.item1; }
	}

	/// <summary>
	/// Gives the same value as Item, and the extra in item1 is not added: entry 21, listed as 145
	/// with 25 extra, gives 145, not 170.
	/// </summary>
	public int ItemCount {
		get { return this.item; }
	}

	public string ItemName {
		get { return this.nameId >= 0 ? i18n.GetString(this.nameId) : string.Empty; }
	}
}
