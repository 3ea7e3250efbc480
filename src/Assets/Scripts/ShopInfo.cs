/*
 * Holds one shop entry's ids, type string and image name. Every field except the two purchase ids
 * has a get/set property. On construction the entry also resolves its BuyInfo through
 * BuyInfoModel, and that result is exposed read-only.
 */
using System;
using UnityEngine;

public class ShopInfo
{
    public enum TypeEnum
    {
        diamond,
        exchange,
        carpack,
    }

    public ShopInfo(int id, string type, int nameId, int diamondId, int coinId, string imgItem, int buyIdAndroid, int buyIdIOS)
    {
        this.id = id;
        this.type = type;
        this.nameId = nameId;
        this.diamondId = diamondId;
        this.coinId = coinId;
        this.imgItem = imgItem;
        this.buyIdAndroid = buyIdAndroid;
        this.buyIdIOS = buyIdIOS;

        // The lookup uses buyIdAndroid and runs only here, so later changes made through the
        // setters do not refresh buyInfo.
        buyInfo = BuyInfoModel.GetInfo(buyIdAndroid);
    }

    public BuyInfo BuyInfo
    {
        get { return buyInfo; }
    }

    public int Id
    {
        get { return id; }
        set { id = value; }
    }

    public string Type
    {
        get { return type; }
        set { type = value; }
    }

    public int NameId
    {
        get { return nameId; }
        set { nameId = value; }
    }


    public int DiamondId
    {
        get { return diamondId; }
        set { diamondId = value; }
    }

    public int CoinId
    {
        get { return coinId; }
        set { coinId = value; }
    }

    public string ImgItem
    {
        get { return imgItem; }
        set { imgItem = value; }
    }

    private int id;
    private string type;
    private int nameId;
    private int diamondId;
    private int coinId;
    private string imgItem;
    private int buyIdAndroid;
    private int buyIdIOS;
    
    private BuyInfo buyInfo;     //android地址
}
