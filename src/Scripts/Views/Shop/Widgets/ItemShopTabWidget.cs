/*
 * Shows one shop entry card. Create and CreateScroll instantiate a prefab under a parent, place it
 * by index and call Init. Init stores the controller and the StoreInfo, fills sprites and labels
 * according to the entry type, and removes the discount badge when GetDiscount returns 10 or more.
 * Clicking the card or its purchase button calls BuyRequest, which passes the entry's BuyInfo to
 * BuyInfoModel.Buy with BuySuccess as the success callback. BuySuccess builds a toast message and
 * refreshes the title bar data. Init must run before any click, because BuyRequest reads fields
 * that Init sets.
 */
using UnityEngine;

public class ItemShopTabWidget : AbstractWidget
{
	private AbstractController parentController;
	
	private StoreInfo info;
	private BuyInfo buyInfo;
	
	public UISprite imgGift1;
	public UISprite imgGift2;
	
	public UISprite imgMotor;
	public UISprite imgLabel;
	
	public UISprite imgDiscount;
	
	public UISprite imgItem;
	
	public UILabel labelCoin;
	public UILabel labelTitle;
	public UILabel labelDiamond;
	
	public IconButtonWidget btnPurchase;

	private float t;
	
	/// <summary>
	/// All three badge constants hold the same sprite name, so the badge looks the same for every
	/// type.
	/// </summary>
	private static string IMG_DISCOUNT_ICON_DIAMOND = "Motor_Shop_05";
	private static string IMG_DISCOUNT_ICON_EXCHANGE = "Motor_Shop_05";
	private static string IMG_DISCOUNT_ICON_CARPACK = "Motor_Shop_05";

	
	public override void Start()
	{		
		base.Start();
        // The whole card and the purchase button both trigger the same BuyRequest.
        UIEventListener.Get(this.gameObject).onClick = BuyRequest;
        btnPurchase.SetDelegate(BuyRequest);
	}
	
	// Buy Request
	public void BuyRequest(GameObject button)
	{
		BuyInfoModel.Buy(buyInfo,
				i18n.GetString(info.NameId),
				parentController,BuySuccess,null);
	}
	
	// 购买成功
	private void BuySuccess(GameObject button)
	{
		// The message starts as null. In the gift branch the first piece is appended without a
		// newline, because null plus text is just the text. Each later piece follows a newline, so
		// two gifts give "gift1\ngift2".
		string message = null;
		if(info.Type=="gift")
		{
			string gift1 = BuyInfoModel.GetItem(info.Gift1,info.Gift1Count);
			if(string.IsNullOrEmpty(message))
			{
				message += gift1;
			}
			else
			{
				message += "\n"+gift1;
			}

			string gift2 = BuyInfoModel.GetItem(info.Gift2,info.Gift2Count);
			if(string.IsNullOrEmpty(message))
			{
				message += gift2;
			}
			else
			{
				message += "\n"+gift2;
			}
			
			string gift3 = BuyInfoModel.GetItem(info.Gift3,info.Gift3Count);
			if(string.IsNullOrEmpty(message))
			{
				message += gift3;
			}
			else
			{
				message += "\n"+gift3;
			}
		}
		else
		{
			// For non-gift entries the message is built from the purchase's item name and count.
			message = string.Format(i18n.GetString(StringData.STR_NOTICE_GET_AWARD),buyInfo.ItemName,buyInfo.ItemCount);
		}
		
		TitleBarInfoWidget.UpdateDataAfterGetReward();
		
		ToastWidget1.Toast(GameObject.FindGameObjectWithTag("ViewShop"),message);
	}
	
	public void Init(AbstractController parentController,StoreInfo shopInfo)
	{
		//　移除panel, 保持整个ScroViewContainer 只有 ScroViewController一个panel
		Destroy(this.gameObject.GetComponent<UIPanel>());
		
		this.parentController = parentController;
		this.info = shopInfo;
		
		string type = shopInfo.Type;
		this.buyInfo = shopInfo.BuyInfo;
		
		Debug.Log(info.Gift1Count +"  "+ info.Gift2Count);
		
		// Only rows whose first two gift counts are both set, which are the gift rows, get gift
		// icons and counts. For all other rows these widgets are left unchanged.
		if(info.Gift1Count!=-1 && info.Gift2Count!=-1)
		{
			imgGift1.spriteName = info.Img03;
			imgGift2.spriteName = info.Img04;
			
			// The first gift count goes into labelCoin and the second into labelDiamond.
			labelCoin.text = info.Gift1Count.ToString();
			labelDiamond.text = info.Gift2Count.ToString();
		}
		
		if(type.Equals(StoreInfo.TypeEnum.coin.ToString()))
		{
			imgDiscount.spriteName = IMG_DISCOUNT_ICON_EXCHANGE;
			imgItem.spriteName = shopInfo.ImgItem;
		}
		else if(type.Equals(StoreInfo.TypeEnum.diamond.ToString()))
		{
			imgDiscount.spriteName = IMG_DISCOUNT_ICON_DIAMOND;
			imgItem.spriteName = shopInfo.ImgItem;
		}
		else if(type.Equals(StoreInfo.TypeEnum.gift.ToString()))
		{
			imgMotor.spriteName = shopInfo.ImgMotor;
			imgLabel.spriteName = shopInfo.ImgLabel;
		}
		
		int discount = StoreInfoModel.GetDiscount(shopInfo);
		if(discount >= 10)
		{
			// Destroying the sprite component removes the badge from entries that GetDiscount
			// rates at 10 or more.
			Destroy(this.imgDiscount);
		}
		
		// string.Format fills the localized title with the purchase's Item value.
		labelTitle.text = string.Format(i18n.GetString(shopInfo.TitleId),buyInfo.Item);
		btnPurchase.ShowCurrencyContent(buyInfo);
		
	}
	
	//　Create
	public static ItemShopTabWidget Create(AbstractController parentController,GameObject parent,
			StoreInfo shopInfo, int index, int count)
	{
		GameObject btnObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemGiftGoodsScroll"));
		btnObj.transform.parent = parent.transform;
		// Cards are spaced 1500 units apart along x at y 100. For example, index 2 sits at x 3000.
		btnObj.transform.localPosition = new Vector3(0 + index * 1500,100,0);
		btnObj.transform.localScale = (new Vector3(1.93f,1.70f,1.0f));
		btnObj.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		btnObj.GetComponent<ItemShopTabWidget>().Init(parentController,shopInfo);
		return btnObj.GetComponent<ItemShopTabWidget>();
	}	
	public static ItemShopTabWidget CreateScroll(AbstractController parentController,GameObject parent,
			StoreInfo shopInfo, int index, int count)
	{
		GameObject btnObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemShopTabGoods"));
		btnObj.transform.parent = parent.transform;
		// x comes from Utils.GetPositionOfList with the index, the count and a spacing of 300.
		btnObj.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 300),25,0);
		btnObj.transform.localScale = (new Vector3(1.17f,1.17f,0.79f));
		btnObj.transform.localEulerAngles = parent.transform.localEulerAngles;
		
		btnObj.GetComponent<ItemShopTabWidget>().Init(parentController,shopInfo);
		return btnObj.GetComponent<ItemShopTabWidget>();
	}
}
