/*
 * A settings panel that passes setting changes and a back action to one registered listener. Init
 * adapts the view, stores the listener, gives each option's Init method its pair of state
 * handlers, and binds the guide, personal-info and restore buttons. WriteSettingInt and Callback
 * send events to the listener only when one has been set. ShowGuide starts the level guide through
 * LevelInfoModel.
 */
using System;
using UnityEngine;

public class ItemSettingWidget : AbstractWidget
{

    #region constructor
    private GameObject soundBackground;
    public LabelButtonWidget btnGuide;
    public LabelButtonWidget btnPersonalInfo;
    public LabelButtonWidget btnRestore;
    public SettingChangedListener settingChangeListener;

    #endregion

    #region callback

    /// <summary>
    /// Receives each setting change as a string key with an integer value, and the panel's back
    /// action.
    /// </summary>
    public interface SettingChangedListener {
        void OnSettingChanged(String key , int val);

        void OnSettingBack();
    }
    #endregion


    #region interface member

    /// <summary>
    /// Awake runs before Start, so the restore button is hidden before the panel is first shown.
    /// Init still binds its delegate, so it responds if something else shows it.
    /// </summary>
    private void Awake()
    {
        btnRestore.gameObject.SetActive(false);
    }

    public override void Start()
    {
    }

    public void InitControlWay(UIEventListener.VoidDelegate delKey, UIEventListener.VoidDelegate delGravity)
    {
    }

    public void InitDriveView(UIEventListener.VoidDelegate delStandard, UIEventListener.VoidDelegate delOverlook)
    {
    }

    public void InitMusicSwitch(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
    }

    public void InitSoundSwitch(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
    }

    public void InitFluencySwitch(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
    }

    public void ControlKey(GameObject button)
    {
    }

    public void ControlGravity(GameObject button)
    {
    }

    public void DriveViewStandard(GameObject button)
    {
    }

    public void DriveViewOverlook(GameObject button)
    {
    }

    public void MusicSwitchOn(GameObject button)
    {
    }

    public void MusicSwitchOff(GameObject button)
    {
    }

    public void SoundSwitchOn(GameObject button)
    {
    }

    public void SoundSwitchOff(GameObject button)
    {
    }

    public void FluencySwitchOn(GameObject button)
    {
    }

    public void FluencySwitchOff(GameObject button)
    {
    }

    private void ShowGuide(GameObject button)
    {
        LevelInfoModel.PlayLevelGuide(true);
    }

    private void ShowPersonalInfo(GameObject button)
    {
    }

    private void Restore(GameObject button)
    {
    }

    protected void RestoreFinish()
    {
    }

    /// <summary>
    /// With no listener (Init not called, or called with null), the change is dropped without any
    /// error.
    /// </summary>
    private void WriteSettingInt(String key, int val)
    {
        if (settingChangeListener != null)
        {
            settingChangeListener.OnSettingChanged(key, val);
        }
    }

    /// <summary>
    /// Calling this again replaces the listener, so later events go only to the newest one.
    /// </summary>
    public void Init(SettingChangedListener listener)
    {
        AdaptView();
        settingChangeListener = listener;
        InitControlWay(ControlKey, ControlGravity);
        InitDriveView(DriveViewStandard, DriveViewOverlook);
        InitMusicSwitch(MusicSwitchOn, MusicSwitchOff);
        InitSoundSwitch(SoundSwitchOn, SoundSwitchOff);
        InitFluencySwitch(FluencySwitchOn, FluencySwitchOff);
        btnGuide.SetDelegate(ShowGuide);
        btnPersonalInfo.SetDelegate(ShowPersonalInfo);
        btnRestore.SetDelegate(Restore);
    }


    #endregion


    /// <summary>
    /// Sends the back action to the listener. Does nothing if no listener has been set.
    /// </summary>
    public void Callback()
    {
        if (settingChangeListener != null)
        {
            settingChangeListener.OnSettingBack();
        }
    }
}
