/*
 * Drives the settings panel: binds the control, music and sound choices, applies each to
 * GameSettings and the audio at once, and forwards it as a key/value pair to an optional
 * SettingChangedListener. Create places the panel next to PanelRoot and pushes it onto the
 * caller's view stack, and Back removes and destroys it.
 */
using UnityEngine;

public class SettingController : AbstractController
{
    private SettingView settingView;

    public SettingChangedListener settingChangeListener = null;

    private AbstractController parentController = null;

    private GameObject soundBackground;

    /// <summary>
    /// Static and shared by all instances; it decides whether MusicSwitchOn restarts the menu music
    /// or the race music.
    /// </summary>
    public static bool isRacing=false;

    void Awake()
    {
        settingView = GetComponent<SettingView>();
        soundBackground = GameObject.FindGameObjectWithTag("SoundBackground");
        settingView.delBack = Back;
    }

    void Start()
    {
        // Only a panel without a parent controller pushes itself here and runs the base Update.
        if (null == parentController)
        {
            PushView(this);
        }
        Constant.CheckFirstSettingView();

        settingView.InitControlWay(ControlKey, ControlGravity);
        settingView.InitMusicSwitch(MusicSwitchOn, MusicSwitchOff);
        settingView.InitSoundSwitch(SoundSwitchOn, SoundSwitchOff);
    }
	public void ControlKey(GameObject button)
	{
		GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
		WriteSettingInt("control_way", GameSettings.ControlWay);
	}
	public void ControlGravity(GameObject button)
	{
		GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.GRAVITY;
		WriteSettingInt("control_way", GameSettings.ControlWay);
	}

    public override void Update()
    {
        if (null == parentController) base.Update();
    }

    public override void Back(GameObject button)
    {
        Remove();
        DestroyImmediate(gameObject);
    }

    public void MusicSwitchOn(GameObject button)
    {
        Debug.Log(isRacing);
        // Outside a race the tagged menu music object is faded in and played; during a race the
        // global music is stopped and the race music played instead. If the tagged object is
        // absent outside a race, only the setting is saved.
        if (null != soundBackground && !isRacing)
        {
            Debug.Log(isRacing+"11");
            soundBackground.GetComponent<TweenVolume>().enabled = true;
            soundBackground.audio.Play();

        }
        else if (isRacing)
        {
            Debug.Log(isRacing+"22");
            AudioUtil.StopBackgroundMusic();
            RaceManager.instance.sound.PlayBackgroundMusic();
        }
        GameSettings.MusicSwitch=(int)GameSettings.SwitchEnum.ON;
        WriteSettingInt("music_switch", GameSettings.MusicSwitch);
    }

    public void MusicSwitchOff(GameObject button)
    {
        Debug.Log(isRacing+"33");
        // Only the menu music is stopped here; during a race just the setting changes.
        if (null != soundBackground && !isRacing)
        {
            Debug.Log("ddf");
            soundBackground.audio.Stop();
        }
        GameSettings.MusicSwitch = (int)GameSettings.SwitchEnum.OFF;
        WriteSettingInt("music_switch", GameSettings.MusicSwitch);
    }

    public void SoundSwitchOn(GameObject button)
    {
        NGUITools.soundVolume = 1f;

        GameSettings.SoundSwitch = (int)GameSettings.SwitchEnum.ON;
        WriteSettingInt("sound_switch", GameSettings.SoundSwitch);
    }

    public void SoundSwitchOff(GameObject button)
    {
        NGUITools.soundVolume = 0f;

        GameSettings.SoundSwitch = (int)GameSettings.SwitchEnum.OFF;
        WriteSettingInt("sound_switch", GameSettings.SoundSwitch);
    }

    /// <summary>
    /// The caller has already updated GameSettings; without a listener nothing else is written.
    /// </summary>
    private void WriteSettingInt(string key, int val)
    {
        if (settingChangeListener != null)
        {
            settingChangeListener.OnSettingChanged(key, val);
        }
    }

    public static void Create(AbstractController controller)
    {
		GameObject clone = (GameObject)Instantiate(Resources.Load("Prefabs/View/SettingScene"));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        clone.transform.parent = panelRoot.transform.parent;
        clone.transform.localPosition = new Vector3(0, 0, 0);
        // Scaled to 0.7 by 0.8, placed under PanelRoot's parent and rotated like PanelRoot.
        clone.transform.localScale = new Vector3(0.7f, 0.8f, 1.0f);
        clone.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        controller.PushView(clone.GetComponent<SettingController>());
    }

	public interface SettingChangedListener
	{
        void OnSettingChanged(string key, int val);

        void OnSettingBack();
	}
}
