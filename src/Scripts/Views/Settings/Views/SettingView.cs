/*
 * Runs the settings screen. Awake fills the title and the three switch buttons with localized
 * labels, and Start wires the back delegate and the guide button. The public Init methods, called
 * from outside, bind each switch's two delegates and then set the switch from the stored
 * GameSettings value. Any value above zero shows the switch on; zero or below shows it off.
 */
using UnityEngine;

public class SettingView : AbstractView
{
    public GameObject Mask;
    
	public TitleBarNormalWidget titleBar;
	public SwitchButtonWidget btnControl;
	public SwitchButtonWidget btnMusic;
	public SwitchButtonWidget btnSound;

    public LabelButtonWidget btnGuide;

	public UIEventListener.VoidDelegate delBack;


	void Awake()
	{
		titleBar.SetTitle(i18n.GetString(StringData.STR_SETTING_TITLE));
		btnControl.InitLabel(i18n.GetString(StringData.STR_SETTING_CONTRL),i18n.GetString(StringData.STR_SETTING_OPTION_KEY),i18n.GetString(StringData.STR_SETTING_OPTION_GRAVITY));
		btnMusic.InitLabel(i18n.GetString(StringData.STR_SETTING_BGM),i18n.GetString(StringData.STR_SETTING_OPTION_ON),i18n.GetString(StringData.STR_SETTING_OPTION_OFF));
		btnSound.InitLabel(i18n.GetString(StringData.STR_SETTING_SFX),i18n.GetString(StringData.STR_SETTING_OPTION_ON),i18n.GetString(StringData.STR_SETTING_OPTION_OFF));
        btnGuide.SetLabel(281);
	}
	
	void Start () 
	{
		// delBack is read here, so it must be set before Start runs; assigning it later does not
		// reach the title bar.
		titleBar.SetDelBack(delBack);
        btnGuide.SetDelegate(ShowGuide);
	}

    void ShowGuide(GameObject button)
    {
        LevelInfoModel.PlayLevelGuide(true);
    }
	
	
	public void InitControlWay(UIEventListener.VoidDelegate delKey ,
					UIEventListener.VoidDelegate delGravity)
	{
		btnControl.InitDelegate(delKey,delGravity);
		// With no gravity sensor, the control mode is forced to KEY and written back to
		// GameSettings before it is read below.
		if(!GameSettings.GravitySensorEnable){
			GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
		}
		int controlWay = GameSettings.ControlWay;
		if(controlWay>0)
		{
			btnControl.TurnOn();
		}
		else
		{
			btnControl.TurnOff();
		}
	}
	
	
	public void InitMusicSwitch(UIEventListener.VoidDelegate delOn,
					UIEventListener.VoidDelegate delOff)
	{
		btnMusic.InitDelegate(delOn,delOff);
		int musicSwitch = GameSettings.MusicSwitch;
		if(musicSwitch>0)
		{
			btnMusic.TurnOn();
		}
		else
		{
			btnMusic.TurnOff();
		}
	}
	
	public void InitSoundSwitch(UIEventListener.VoidDelegate delOn ,UIEventListener.VoidDelegate delOff)
	{
		btnSound.InitDelegate(delOn,delOff);
		int soundSwitch = GameSettings.SoundSwitch;
		if(soundSwitch>0)
		{
			btnSound.TurnOn();
		}
		else
		{
			btnSound.TurnOff();
		}
	}
}
