/*
 * Fills the level detail panel from a LevelInfo. SetLevelInfo writes the chapter, map, mode and
 * pass-condition text, and places the mode description beside the mode label. It also creates one
 * equipment widget under panEquipment for each entry counted by EquipInfoModel. These widgets are
 * kept in itemEquipList, so UpdateEquipInfo can refresh them and callers can read them through
 * ItemEquipList. The choose button gets its label in Awake and its click handler through
 * SetDelSelectCar.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LevelDetailView : AbstractView {
	
	private LevelInfo levelInfo;
	public UILabel labelChapter;
	public UILabel labelMap;
	public UILabel labelDirectionAndRound;
	public UISprite imgMap;
	public UILabel labelMode;

	public UILabel labelModeDesc;

	public LabelButtonWidget btnChoose;

	private GameObject itemHero;

	public GameObject panEquipment;

	[HideInInspector]
	public AbstractController parentController;
	

	private List<ItemEquipmentWidget> itemEquipList=new List<ItemEquipmentWidget>();

	void Awake () {
		this.btnChoose.SetLabel(i18n.GetString(StringData.STR_BTN_CONTINUE));
	}
	
	void Start () {
	}
	
	public void UpdateHeroInfo(){
		
	}

	public void SetDelSelectCar(UIEventListener.VoidDelegate del){
		this.btnChoose.SetDelegate(del);
	}

	public void SetLevelInfo(LevelInfo info){

		this.levelInfo=info;
		// Belong is compared as text against the enum names. A career level shows its chapter name
		// and serial number. A zombie level shows the special label with the motor's name in
		// brackets. Any other mode leaves labelChapter unchanged.
		if (info.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString())){
			this.labelChapter.text=i18n.GetString(info.ChapterId)+" "+info.SerialNum;
		}else if (info.Belong.Equals(LevelInfo.LevelModeEnum.zombie.ToString())){
			this.labelChapter.text=i18n.GetString(StringData.STR_LEVEL_SPECIAL)+i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_LEFT)+i18n.GetString(info.MotorInfo.NameId)+i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_RIGHT);
		}

		this.labelMap.text=i18n.GetString(info.NameMapId);
		this.imgMap.spriteName=info.ModeInfo.Img1;
		this.labelMode.text=i18n.GetString(info.ModeInfo.NameId);
		// Keeps the description's y and z but sets x to the mode label's x plus a quarter of its
		// width. For example, x 100 and width 80 give 120.
		this.labelModeDesc.transform.localPosition=	new Vector3(0f, this.labelModeDesc.transform.localPosition.y, this.labelModeDesc.transform.localPosition.z)+new Vector3( this.labelMode.transform.localPosition.x+this.labelMode.width/4 , 0f,0f);
		this.labelModeDesc.text=i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_LEFT)+info.GetConditionPassShow() +i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_RIGHT);

		int totalEquip=EquipInfoModel.GetTotalCount();
		// Widgets are appended without clearing itemEquipList, so each call to SetLevelInfo adds
		// another full set.
		for (int i=0;i<totalEquip;i++){
			ItemEquipmentWidget item=ItemEquipmentWidget.Create( this.parentController,panEquipment, i,totalEquip);
			
			itemEquipList.Add(item);
		}

		// The delay is the SwitchWidget's Duration when the view has one, otherwise zero.
		float invokeTime=0f;
		SwitchWidget switchW=GetComponent<SwitchWidget>();
		if (null!=switchW){
			invokeTime=switchW.Duration;
		}
		base.Invoke("SetLevelInfoInvoke", invokeTime);

	}
	
	public void UpdateEquipInfo(){
		foreach(ItemEquipmentWidget widget in itemEquipList){
			widget.UpdateInfo();
		}
	}

	public List<ItemEquipmentWidget> ItemEquipList {
		get{return itemEquipList;}
	}

	protected void SetLevelInfoInvoke(){

	}


}
