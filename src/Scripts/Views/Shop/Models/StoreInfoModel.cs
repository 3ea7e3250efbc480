/*
 * Looks up shop rows from StoreInfoData in three ways: by category type with a per-type cache, by
 * id by scanning every group, and by the smallest purchase that covers a shortfall. GetDiscount
 * compares a row's purchase with the first row of its category on a scale of 10.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreInfoModel 
{
	private static Dictionary<string,StoreInfo[]> shopInfoDictionary 
					= new Dictionary<string,StoreInfo[]>();
	
	//获取商城元数据
	public static StoreInfo[] GetShopInfoArray(string type)
	{
		if(shopInfoDictionary.ContainsKey(type))
		{
			return shopInfoDictionary[type];
		}
		else
		{
			StoreInfo[] infos = new StoreInfo[0];
			for(int i=0;i<StoreInfoData.datas.Length;i++)
			{
				if(type.Equals(StoreInfoData.datas[i][0].Type))
				{
					infos = StoreInfoData.datas[i];
					break;
				}
			}
			// An unknown type caches an empty array, so later calls return it without scanning
			// again.
			shopInfoDictionary.Add(type,infos);
		}
		return shopInfoDictionary[type];
	}
	
	public static int GetDiscount(StoreInfo shopInfo )
	{
		StoreInfo info  = StoreInfoModel.GetShopInfoArray(shopInfo.Type)[0];
		BuyInfo buy   = info.BuyInfo;
		BuyInfo buyInfo= shopInfo.BuyInfo;
		if(buyInfo.TypeItem==null)
		{
			return 0;
		}

		if(buyInfo.TypeCurrency.Equals(buy.TypeCurrency) &&
				buyInfo.TypeItem.Equals(buy.TypeItem))
		{
			if(buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.car.ToString()))
			{
				return 7;
			}
			// Suppose the base row pays 10 for 100 items and this row pays 50 for 600. Then
			// 50/10*100 = 500 items at the base rate, and 500/600*10 ≈ 8.33 rounds to 8.
			int itemsAtBaseRate = (int)(((float)buyInfo.Currency/buy.Currency)*buy.Item);
			int itemCount = buyInfo.Item;
			return Mathf.RoundToInt(((float)itemsAtBaseRate/itemCount)*10);
		}
		else
		{
			return 10;
		}
	}
	
	//在type类型中获取数量大于lackCurrency的最小的购买信息
	public static StoreInfo GetSuitedShopInfo(string type,int lackCurrency)
	{
		StoreInfo[] infos = GetShopInfoArray(type);
		foreach(StoreInfo info in infos)
		{
			if(info.BuyInfo.ItemCount >= lackCurrency)
			{
				return info;
			}
		}
		
		return infos[infos.Length-1];
	}
	
	public static StoreInfo GetShopInfo(int shopId)
	{
		for(int i=0;i<StoreInfoData.datas.Length;i++)
		{
			for(int j =0;j<StoreInfoData.datas[i].Length;j++)
			{
				StoreInfo info =StoreInfoData.datas[i][j];
                if (info.Id == shopId)
                {
                    return info;
                }
			}
		}
		return null;
	}
	
}
