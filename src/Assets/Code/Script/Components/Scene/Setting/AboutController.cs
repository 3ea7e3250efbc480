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
		Lable1.text=i18n.GetString(8);
		Lable2.text=i18n.GetString(15);
		Lable2_1.text=i18n.GetString(16);
		Lable2_2.text=i18n.GetString(17);
		Lable3.text=i18n.GetString(13);
		Lable3_1.text=i18n.GetString(14);
	}
	
	void Start () {
		titleBar.SetDelBack(delBack);
		UIEventListener.Get(btnTitle).onClick = delShowHint;
	}
	
}
