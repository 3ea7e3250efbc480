/*
 * Shows one in-race equipment item in the level details: its sprite, how many the player holds,
 * and a coin button to buy more. Create instantiates the prefab under parent and places it
 * horizontally by index among total, GAP apart. Init then finds the BuyInfo through
 * EquipInfoData's BuyId and wires the button. Awake has already run inside Instantiate, so the
 * view is adapted before Init fills it. A tap goes through BuyInfoModel.Buy, which deducts the
 * price and adds the item. Only after that does BuySuccess re-read the count, refresh the title
 * bar and toast the award.
 */
using UnityEngine;

// 关卡详情中的装备道具：显示持有数量和补充价格，点击用金币购买
public class ItemEquipmentWidget : AbstractWidget {

	private const int GAP = 120;

	private AbstractController parentController;
	private BuyInfo buyInfo;

	public UISprite imgItem;
	public UILabel labelCount;
	public IconButtonWidget btnBuy;

	void Awake () {
		AdaptView();
	}

	public override void Start () {
	}

	public ItemEquipmentWidget Init(AbstractController parentController, int index){
		this.parentController=parentController;
		this.buyInfo=BuyInfoModel.GetInfo(EquipInfoData.datas[index].BuyId);

		imgItem.spriteName=GameData.ITEM_IMG_PRE+buyInfo.TypeItem;
		btnBuy.ShowCurrencyContent(buyInfo);
		btnBuy.SetDelegate(BuyRequest);
		UpdateInfo();

		return this;
	}

	// 刷新持有数量
	public void UpdateInfo(){
		int count=0;
		// Only super, magnet and bullet have counts here; any other TypeItem shows 0.
		if (buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.super.ToString())){
			count=GameSettings.CountSuper;
		}else if (buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.magnet.ToString())){
			count=GameSettings.CountMagnet;
		}else if (buyInfo.TypeItem.Equals("bullet")){
			count=GameSettings.CountBullet;
		}
		labelCount.text=count.ToString();
	}

	private void BuyRequest(GameObject button){
		BuyInfoModel.Buy(buyInfo, buyInfo.ItemName, parentController, BuySuccess, null);
	}

	private void BuySuccess(GameObject button){
		UpdateInfo();
		TitleBarInfoWidget.UpdateDataAfterGetReward();
		ToastWidget.Toast(string.Format(i18n.GetString(StringData.STR_NOTICE_GET_AWARD), buyInfo.ItemName, buyInfo.ItemCount));
	}

	public static ItemEquipmentWidget Create(AbstractController parentController, GameObject parent, int index, int total){
		GameObject obj=(GameObject)GameObject.Instantiate(Resources.Load(Constant.RES_ITEM_EQUIPMENT));
		obj.transform.parent=parent.transform;
		obj.transform.localPosition=new Vector3(Utils.GetPositionOfList(index, total, GAP), 0f, 0f);
		obj.transform.localScale=new Vector3(1f, 1f, 1f);
		obj.transform.localEulerAngles=parent.transform.localEulerAngles;

		return obj.GetComponent<ItemEquipmentWidget>().Init(parentController, index);
	}
}
