using UnityEngine;

public class PauseView : AbstractView
{
    public LabelButtonWidget btnResume;
    public LabelButtonWidget btnRestart;
    public LabelButtonWidget btnSetting;
    public LabelButtonWidget btnQuit;

    public UIEventListener.VoidDelegate delResume;
    public UIEventListener.VoidDelegate delRestart;
    public UIEventListener.VoidDelegate delSetting;
    public UIEventListener.VoidDelegate delQuit;
    // Use this for initialization

    void Awake()
    {
        btnResume.SetLabel(i18n.GetString(225));
        btnRestart.SetLabel(i18n.GetString(226));
        btnSetting.SetLabel(i18n.GetString(227));
        btnQuit.SetLabel(i18n.GetString(228));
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
