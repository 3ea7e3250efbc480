/*
 * One buyable entry in the store. Create4Scroll instantiates the prefab under a parent and calls
 * Init, which stores the controller, the shop info and its BuyInfo, and fills the price labels for
 * diamond items. Start sends clicks on both the whole card and the purchase button to BuyRequest.
 * BuyRequest passes the BuyInfo to BuyInfoModel.Buy with BuySuccess as the success callback, and
 * BuySuccess shows a toast on the store view. Init must run before any click, because BuyRequest
 * reads the stored info.
 */
using UnityEngine;
using System;

public class ItemStoreGoodsWidget : AbstractWidget
{
    AbstractController parentController;
    ShopInfo info;
    BuyInfo buyInfo;

    public UISprite imgBackground;
    public UISprite imgBgMotor;
    public UISprite ImgBgDengJi;
    public UILabel labelCoin;
    public UILabel labelDiamond;
    public UISprite imgItem;
    public UILabel labelDesc;
    public IconButtonWidget btnPurchase;

    public override void Start()
    {
        base.Start();

        //如果有这个组件的话，整个的区域都可以点击购买
        UIEventListener.Get(this.gameObject).onClick = BuyRequest;

        btnPurchase.SetDelegate(BuyRequest);
    }

    /// <summary>
    /// 调用购買請求
    /// </summary>
    public void BuyRequest(GameObject button)
    {
        BuyInfoModel.Buy(buyInfo, i18n.GetString(info.NameId), parentController, BuySuccess, null);

    }

    private void BuySuccess(GameObject button)
    {
        string toastText = null;

        // A gift's toast lists each contained item, one per line. Two items with texts A and B
        // give "A\nB".
        if (buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.gift.ToString()))
        {
            GiftInfo giftInfo = GiftInfoModel.GetGiftInfoById(buyInfo.Item);

            foreach (GiftItemInfo itemInfo in giftInfo.ItemList)
            {
                string str = BuyInfoModel.GetItem(itemInfo.Type, itemInfo.Count);

                // toastText starts as null, so the first item takes this branch, and null plus a
                // string in C# yields just that string.
                if (string.IsNullOrEmpty(toastText))
                {
                    toastText += str;
                }
                else
                {
                    toastText += "\n" + str;
                }
            }
        }
        else
        {
            // Items that are not gifts get a single line, built from a localized format with the
            // item's name and count.
            toastText = string.Format(i18n.GetString(125), buyInfo.ItemName, buyInfo.ItemCount);
        }


        // The toast is placed on the object tagged ViewStore.
        ToastWidget1.Toast(GameObject.FindGameObjectWithTag("ViewStore"), toastText);
    }

    public void Init(AbstractController parentController, ShopInfo shopInfo)
    {
        this.parentController = parentController;

        this.info = shopInfo;

        string type = shopInfo.Type;
        this.buyInfo = shopInfo.BuyInfo;


        // Only diamond-type entries fill the labels and the purchase button here. Other types keep
        // whatever the prefab shows.
        if (type.Equals(ShopInfo.TypeEnum.diamond.ToString()))
        {
            labelDiamond.text = string.Format(i18n.GetString(shopInfo.DiamondId), buyInfo.Item);

            labelCoin.text = string.Format(i18n.GetString(shopInfo.CoinId), buyInfo.Item1);

            btnPurchase.ShowCurrencyContent(buyInfo);
        }

    }

    public static ItemStoreGoodsWidget Create4Scroll(AbstractController parentController, GameObject parent, ShopInfo shopInfo)
    {
        // The card is placed at a fixed local offset with unit scale, and it copies the parent's
        // rotation.
        GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemGiftGoodsScroll"));
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(-20, 26, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.transform.localEulerAngles = parent.transform.localEulerAngles;

        obj.GetComponent<ItemStoreGoodsWidget>().Init(parentController, shopInfo);

        return obj.GetComponent<ItemStoreGoodsWidget>();
    }

}
