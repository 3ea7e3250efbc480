/*
 * Holds the store's diamond-page entries and filters them by type. GetShopInfoArray walks the
 * fixed table in order and keeps each entry whose Type equals the argument, using a case-sensitive
 * ordinal comparison. Here all four entries are "diamond", so that value returns all of them and
 * any other value, including null, returns an empty array.
 */
using System.Collections.Generic;

public class ShopInfoModel
{
    // 商城钻石页的商品, 每页一个 (StoreView.panStorePage)
    private static readonly ShopInfo[] datas = new ShopInfo[]
    {
        //           id  type        name  diamond  coin  img                      android  iOS
        new ShopInfo(0, "diamond",  229,  241,     244,  "Motor_Gift_DIABuy01",   19,      32),
        new ShopInfo(1, "diamond",  230,  242,     245,  "Motor_Gift_DIABuy02",   20,      33),
        new ShopInfo(2, "diamond",  231,  243,     246,  "Motor_Gift_DIABuy03",   21,      34),
        new ShopInfo(3, "diamond",  232,  244,     247,  "Motor_Gift_DIABuy",     22,      35),
    };

    public static ShopInfo[] GetShopInfoArray(string type)
    {
        List<ShopInfo> result = new List<ShopInfo>();
        foreach (ShopInfo info in datas)
        {
            if (info.Type.Equals(type))
            {
                result.Add(info);
            }
        }
        return result.ToArray();
    }
}
