/*
 * Fills the About screen's six labels with localized text in Awake, and in Start hands delBack to
 * the title bar and sets delShowHint as btnTitle's click handler. Start reads these delegates
 * once, so they must be assigned before it runs.
 */
using UnityEngine;


public class AboutView : AbstractView
{
	public TitleBarNormalWidget titleBar;

	public GameObject btnTitle;
	public GameObject Mask;
	
	public UIEventListener.VoidDelegate delBack;
	public UIEventListener.VoidDelegate delShowHint;
	public UIEventListener.VoidDelegate delFeedback;
	public UIEventListener.VoidDelegate delOpenURL;
	
	public UILabel Lable1;
	public UILabel Lable2;
	public UILabel Lable2_1;
	public UILabel Lable2_2;
	public UILabel Lable3;
	public UILabel Lable3_1;
	
	void Awake(){
		Lable1.text=i18n.GetString(StringData.STR_ABOUT_TABLE1_1);
		Lable2.text=i18n.GetString(StringData.STR_ABOUT_TABLE5);
		Lable2_1.text=i18n.GetString(StringData.STR_ABOUT_TABLE5_1);
		Lable2_2.text=i18n.GetString(StringData.STR_ABOUT_TABLE6);
		Lable3.text=i18n.GetString(StringData.STR_ABOUT_TABLE4);
		Lable3_1.text=i18n.GetString(StringData.STR_ABOUT_TABLE4_1);
	}
	
	void Start () {
		titleBar.SetDelBack(delBack);
		UIEventListener.Get(btnTitle).onClick = delShowHint;
	}
	
}
