/*
 * Builds the main menu view. PrimaryController fills the del fields during its Awake, and Start
 * here binds them to the buttons. Init stores the CommonController and sets the button labels; it
 * runs once from the controller's Awake and again from its Init. MoveIn and MoveOut slide every
 * SwitchWidget in switchList, and MoveOut also slides out the assistant item when one is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class PrimaryView : AbstractView
{
    private CommonController commonController;

	private GameObject objAssistantUpgrade;
	
    private GameObject itemExit;

    public GameObject panelRoot;

    public GameObject panMain;
    //签到
    public MarkButtonWidget btnSignIn;
    public GameObject panFoot;
    public LabelButtonWidget btnExit;
    public LabelButtonWidget btnAbout;
    public LabelButtonWidget btnHelp;
    public LabelButtonWidget btnSteUp;
    public LabelButtonWidget btnStart;
    public LabelButtonWidget btnGift;
    public LabelButtonWidget btnLeft;

    public List<SwitchWidget> switchList;
    public AudioClip soundContinue;
    public UIEventListener.VoidDelegate delNotice;
    public UIEventListener.VoidDelegate delSignIn;
    public UIEventListener.VoidDelegate delExit;
    public UIEventListener.VoidDelegate delAbout;
    public UIEventListener.VoidDelegate delHelp;
    public UIEventListener.VoidDelegate delSteUp;
    public UIEventListener.VoidDelegate delStart;
    public UIEventListener.VoidDelegate delGifi;
	private ItemAssistantWidget itemAssistant;
	
	public UIEventListener.VoidDelegate delLeft;
    void Start()
    {
        // This runs after PrimaryController.Awake has assigned the delegates; any assignment made
        // later is not rebound.
        btnSignIn.SetDelegate(delSignIn);
        btnExit.SetDelegate(delExit);
        btnAbout.SetDelegate(delAbout);
        btnHelp.SetDelegate(delHelp);
        btnSteUp.SetDelegate(delSteUp);
        btnStart.SetDelegate(delStart);
        btnGift.SetDelegate(delGifi);
    }

    public void Init(AbstractController controller, CommonController commonController)
    {
        this.commonController = commonController;
        // These pass StringData ids straight to SetLabel rather than text already localized with
        // i18n.GetString.
        btnSignIn.SetLabel(StringData.STR_PRIMARY_SIGNIN);
        btnExit.SetLabel(StringData.STR_PRIMARY_EXIT);
        btnAbout.SetLabel(StringData.STR_PRIMARY_ABOUT);
        btnHelp.SetLabel(StringData.STR_PRIMARY_HELP);
        btnSteUp.SetLabel(StringData.STR_PRIMARY_STEUP);
    }

    public void EnableView()
    {
        // Requires Init to have stored a non-null CommonController.
        commonController.EnableView();
    }

    public void MoveIn()
    {
        // The ListIterator slides every widget in switchList the same way, so adding a widget to
        // the list makes it part of the menu's enter and exit animation.
        foreach (SwitchWidget switchWidget in switchList)
        {
            switchWidget.In();
        }
    }

    public void MoveOut()
    {
        foreach (SwitchWidget switchWidget in switchList)
        {
            switchWidget.Out();
        }
        // The assistant item only slides out with the menu when it has been assigned.
        if(null != itemAssistant)
        {
			itemAssistant.GetComponent<SwitchWidget>().Out();
        }
    }

    public GameObject ItemExit { get { return itemExit; } set { itemExit = value; } }
}
