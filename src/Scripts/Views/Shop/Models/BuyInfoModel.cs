/// <summary>
/// Looks up purchase entries by id and carries out purchases. Buy chooses by the entry's currency.
/// rmb goes to Billing.Purchase and finishes in its callback, while coin or diamond is checked
/// against the GameSettings balance, deducted and finished at once. Both paths finish through
/// BuySuccess, which grants coin, diamond or item stock via GetItem before calling delSuccess.
/// Entries of other types are granted only by the caller's delSuccess.
/// </summary>
public class BuyInfoModel
{
	// 人民币购买的商品交给计费服务
	private const string CURRENCY_RMB = "rmb";

	public static BuyInfo GetInfo(int buyId)
	{
		foreach (BuyInfo info in BuyInfoData.datas)
		{
			if (info.Id == buyId)
			{
				return info;
			}
		}
		return null;
	}

	public static void Buy(int buyId, string itemName, AbstractController controller,
			UIEventListener.VoidDelegate delSuccess, UIEventListener.VoidDelegate delFail = null)
	{
		Buy(GetInfo(buyId), itemName, controller, delSuccess, delFail);
	}

	// 付款: 金币或钻石不够时提示 (确认去商店) 并调用 delFail; 付款成功后得到金币、钻石、道具等物品, 再调用 delSuccess
	// (车辆、改装、涂装、章节、礼包由 delSuccess 处理)
	public static void Buy(BuyInfo info, string itemName, AbstractController controller,
			UIEventListener.VoidDelegate delSuccess, UIEventListener.VoidDelegate delFail)
	{
		// The method returns at once, and the result arrives later in the callback. A paid
		// purchase is first recorded with GameSettings.Charged; an unpaid one only calls delFail,
		// with no alert.
		if (CURRENCY_RMB.Equals(info.TypeCurrency))
		{
			Billing.Purchase(info.Id, delegate(bool paid) {
				if (paid)
				{
					GameSettings.Charged();
					BuySuccess(info, delSuccess);
				}
				else if (delFail != null)
				{
					delFail(null);
				}
			});
			return;
		}

		// Any non-rmb currency other than diamond is charged in coins.
		bool isDiamond = GameData.ItemTypeEnum.diamond.ToString().Equals(info.TypeCurrency);
		int count = isDiamond ? GameSettings.CountDiamond : GameSettings.CountCoin;
		// An equal balance is enough: 2000 coins buys entry 10, priced at 2000, and leaves 0.
		if (count < info.Currency)
		{
			string message;
			if (isDiamond)
			{
				// The diamond message includes the shortfall: holding 15 diamonds for an
				// 80-diamond chapter shows 65.
				message = string.Format(i18n.GetString(StringData.STR_DIALOG_NO_ENOUGH_DIAMOND), info.Currency - count, info.ItemName);
			}
			else
			{
				message = i18n.GetString(StringData.STR_DIALOG_NO_ENOUGH_COIN);
			}
			// Confirming the alert opens the store, but delFail runs right after the alert is
			// created, without waiting for the player's choice.
			ComponentConstant.CreateAlert(SceneConstant.CommonController, controller, message, delegate {
				StoreController.Create(controller, 0, SceneConstant.CommonController);
			}, null);
			if (delFail != null)
			{
				delFail(null);
			}
			return;
		}

		if (isDiamond)
		{
			GameSettings.SubCountDiamond(info.Currency);
		}
		else
		{
			GameSettings.SubCountCoin(info.Currency);
		}
		BuySuccess(info, delSuccess);
	}

	private static void BuySuccess(BuyInfo info, UIEventListener.VoidDelegate delSuccess)
	{
		// Grants ItemCount, which equals Item, so an extra in Item1 is not added a second time.
		GetItem(info.TypeItem, info.ItemCount);
		if (delSuccess != null)
		{
			delSuccess(null);
		}
	}

	// 得到物品, 返回提示文字 "得到 物品名 数量"; 不是金币、钻石、道具时不处理, 返回 null
	public static string GetItem(string type, int count)
	{
		// Types are matched against the enum names as strings plus the literal "bullet". The first
		// match adds count to GameSettings and picks the display name.
		string itemName = null;
		if (GameData.ItemTypeEnum.coin.ToString().Equals(type))
		{
			GameSettings.AddCountCoin(count);
			itemName = i18n.GetString(StringData.STR_ITEM_COIN);
		}
		else if (GameData.ItemTypeEnum.diamond.ToString().Equals(type))
		{
			GameSettings.AddCountDiamond(count);
			itemName = i18n.GetString(StringData.STR_ITEM_DIAMOND);
		}
		else if (GameData.ItemTypeEnum.n2o.ToString().Equals(type))
		{
			GameSettings.AddCountN2O(count);
			itemName = i18n.GetString(StringData.STR_ITEM_N2O);
		}
		else if (GameData.ItemTypeEnum.dash.ToString().Equals(type))
		{
			GameSettings.AddCountDash(count);
			itemName = i18n.GetString(StringData.STR_ITEM_DASH);
		}
		else if (GameData.ItemTypeEnum.magnet.ToString().Equals(type))
		{
			GameSettings.AddCountMagnet(count);
			itemName = i18n.GetString(StringData.STR_ITEM_MAGNET);
		}
		else if (GameData.ItemTypeEnum.super.ToString().Equals(type))
		{
			GameSettings.AddCountSuper(count);
			itemName = i18n.GetString(StringData.STR_SING_03);
		}
		else if ("bullet".Equals(type))
		{
			GameSettings.AddCountBullet(count);
			itemName = i18n.GetString(StringData.STR_SING_01);
		}

		// Types such as motor, paint, level or gift match no branch, change nothing and return
		// null.
		if (itemName == null)
		{
			return null;
		}
		// For type coin with count 2000, this fills the award text with the coin name and 2000.
		return string.Format(i18n.GetString(StringData.STR_NOTICE_GET_AWARD), itemName, count);
	}
}
