/*
 * Builds the pause menu view. Awake gives the four buttons localized labels. Start binds the
 * delegates that PauseController filled in during its Awake, so any delegate changed after Start
 * is not rebound.
 */
using UnityEngine;

public class PauseView : AbstractView
{
    public LabelButtonWidget btnResume;
    public LabelButtonWidget btnRestart;
    public LabelButtonWidget btnSetting;
    public LabelButtonWidget btnQuit;

    /// <summary>
    /// Each delegate is set by the controller and attached to its matching button in Start.
    /// </summary>
    public UIEventListener.VoidDelegate delResume;
    public UIEventListener.VoidDelegate delRestart;
    public UIEventListener.VoidDelegate delSetting;
    public UIEventListener.VoidDelegate delQuit;
    // Use this for initialization

    void Awake()
    {
        btnResume.SetLabel(i18n.GetString(StringData.STR_BTN_RESUME));
        btnRestart.SetLabel(i18n.GetString(StringData.STR_BTN_RESTART));
        btnSetting.SetLabel(i18n.GetString(StringData.STR_BTN_SETTING));
        btnQuit.SetLabel(i18n.GetString(StringData.STR_BTN_QUIT));
    }

    void Start()
    {
        btnResume.SetDelegate(delResume);
        btnRestart.SetDelegate(delRestart);
        btnSetting.SetDelegate(delSetting);
        btnQuit.SetDelegate(delQuit);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
