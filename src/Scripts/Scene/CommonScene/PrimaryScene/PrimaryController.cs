/*
 * Controls the main menu. Create instantiates the PrimaryScene prefab and calls Init, which links
 * the CommonController and shows the background view through a fading mask. Awake wires the menu
 * handlers into PrimaryView unless Constant.IsDeadTime reports that the game has expired. In that
 * case Start shows a dialog instead: confirm opens About and cancel quits. Otherwise Start
 * refreshes the launch day, which resets daily tasks when the calendar day has changed. On the
 * first visit in a run it does the guide or sign-in check, and later visits go straight to
 * CheckNeedSignIn, which shows the car view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PrimaryController : AbstractController
{
    private CommonController commonController;

    private PrimaryView primaryView;

    private bool isDead;

    private ItemAssistantWidget itemAssistant;

    /// <summary>
    /// The field is static, so it persists across menu instances for the whole run, and Start
    /// clears it after the first visit.
    /// </summary>
    private static bool isFirstIn = true;

    void Awake()
    {
        primaryView = GetComponent<PrimaryView>();
        // At this point commonController is still null. Create's call to Init(CommonController)
        // repeats this call with the real controller right after Instantiate has run Awake.
        primaryView.Init(this, commonController);
        isDead = Constant.IsDeadTime();
        // When the game has expired, no handlers are assigned, so the view binds null delegates to
        // its buttons.
        if (!isDead)
        {
            primaryView.delAbout = new UIEventListener.VoidDelegate(ShowAbout);
            primaryView.delExit = new UIEventListener.VoidDelegate(Back);
            primaryView.delHelp = new UIEventListener.VoidDelegate(ShowHelp);
            primaryView.delSteUp = new UIEventListener.VoidDelegate(ShowSetting);
            primaryView.delNotice = new UIEventListener.VoidDelegate(ShowNotice);
            primaryView.delSignIn = new UIEventListener.VoidDelegate(ShowSignIn);
            primaryView.delStart = new UIEventListener.VoidDelegate(ShowStart);
            primaryView.delLeft = new UIEventListener.VoidDelegate(ShowLeft);
        }
    }

	// Use this for initialization
	void Start () {

        PushView(this);
        Constant.CheckFirstMainView();
        RefreshLaunchTime();
        if (!isDead)
        {
            if (GameSettings.IsFirstGame > 0)
            {
            }
            if (isFirstIn)
            {
                if(GuideConstant.NeedShowGuideTwo())
                {
                    // When the second guide step is due, the sign-in check is skipped and the car
                    // view is shown directly.
                    CheckNeedSignIn(null);
                }
                else
                {
                    // Unlike ShowSignIn, this passes false as the last argument and hands
                    // CheckNeedSignIn over as a callback instead of calling it here.
                    if (SignInController.CheckShowSignIn(this, new UIEventListener.VoidDelegate(BeforeSign),
                        new UIEventListener.VoidDelegate(CheckNeedSignIn),false))
                    { 
                    }
                    Init4First();
                }
                isFirstIn = false;
            }
            else
            {
                CheckNeedSignIn(null);
            }
        }
        else
        {
            // In the expired state this dialog replaces the normal menu flow; ConfirmDeadline
            // opens About and CancelDeadline quits the application.
            ComponentConstant.CreateDialog(commonController, this, i18n.GetString(356),
                new UIEventListener.VoidDelegate(ConfirmDeadline), new UIEventListener.VoidDelegate(CancelDeadline));
        }
	}

    //初始化每日任务
    public void ResetDailyTask()
    {
        // Only the task group at index 0 of TaskInfoData.datas is reset, together with the daily
        // medal, pass-level and test-chance counters.
        List<TaskInfo> taskList = new List<TaskInfo>();
        taskList.AddRange(TaskInfoData.datas[0]);
        for (int i = 0; i < taskList.Count; i++)
        {
            GameSettings.ResetTask(taskList[i]);
        }
        GameSettings.DailyCountMedal = 0;
        GameSettings.DailyPassLevel = 0;
        GameSettings.CountTestChance = 0;
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
        }
        else
        {
			// Resuming the app repeats the day check, so a session left paused overnight still
			// gets its daily reset.
			RefreshLaunchTime();
        }
    }

    void Init4First()
    {

    }

    public void RemoveItemAssistant(GameObject button)
    {

    }

    /// <summary>
    /// Stores the launch moment as seconds since DateTime.MinValue, kept as a string in
    /// GameSettings.LaunchTime. The method compares whole-day counts of local time now against that
    /// stored value.
    /// </summary>
    void RefreshLaunchTime()
    {
        DateTime nowTime = DateTime.Now;
        double nowDouble = new TimeSpan(nowTime.Ticks).TotalSeconds;
        double lastDouble = Convert.ToDouble(GameSettings.LaunchTime);
        DateTime lastTime = new DateTime(DateTime.MinValue.Ticks).AddSeconds(lastDouble);
        // This compares calendar day numbers, not 24-hour spans. A last launch at 23:50 and a
        // current time of 00:10 the next day give dayOffset 1, while 00:10 to 23:50 on the same
        // day gives 0.
        int dayOffset = (nowTime - new DateTime(DateTime.MinValue.Ticks)).Days - (lastTime - new DateTime(DateTime.MinValue.Ticks)).Days;
        // A zero or negative offset, such as a clock that has been set back, leaves the stored
        // time and the daily counters untouched.
        if (dayOffset > 0)
        {
            GameSettings.LaunchTime = nowDouble.ToString();
            ResetDailyTask();
            GameSettings.RecoverTestChance();
        }
    }
    void Init()
    {
        MetaData.LoadDatas();
    }

    void ShowAbout(GameObject button)
    {
        AboutController.Create(this);
    }

    /**
     * 游戏死亡后处理
     */
    public void ConfirmDeadline(GameObject button)
    {
        ShowAbout(button);
    }

	void ShowNotice(GameObject button)
	{
	}
    
    void ShowSetting(GameObject button)
    {
        SettingController.Create(this);
    }

    void ShowHelp(GameObject button)
    {
        HelpController.Create(this);
    }

    void ShowSignIn(GameObject button)
    {
        SignInController.CheckShowSignIn(this, new UIEventListener.VoidDelegate(BeforeSign),
              new UIEventListener.VoidDelegate(CheckNeedSignIn), true);
    }

    void ShowLeft(GameObject button)
    {
    }

    void ShowStart(GameObject button)
    {
        SDKManager.Instance.ShowAdMob(eAdMobType.adEnterGameHall);
        primaryView.MoveOut();
        // Invoke finds ShowStartInvoke by name, so renaming that method breaks the call without a
        // compile error. The scene swap runs 0.01 s after MoveOut starts the exit slides.
        Invoke("ShowStartInvoke", 0.01f);
    }

    protected void ShowStartInvoke()
    {
        SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Primary, (int)SceneConstant.SceneEnum.Car);
    }

    public void CancelDeadline(GameObject button)
    {
        Debug.Log("Exite");
        Application.Quit();
    }

    private void BeforeSign(GameObject button)
    {
    }

    /// <summary>
    /// This depends on commonController having been set by Init(CommonController).
    /// </summary>
    private void CheckNeedSignIn(GameObject button)
    {
        commonController.ShowCarView();
        if (SignInController.CheckNeedSignIn())
        {        
        }
    }

    /// <summary>
    /// Passed to ShowBackgroundView as a callback. It creates a mask under panelRoot with the given
    /// starting alpha and returns the mask's LifeTime.
    /// </summary>
    public float ShowMask4BackgroundView(int initAlpha)
    {
        ItemMaskWidget itemMask = ItemMaskWidget.Create(primaryView.panelRoot, initAlpha);
        return itemMask.LifeTime;
    }

    public void Init(CommonController controller)
    {
        commonController = controller;
        primaryView.Init(this, commonController);
        // This uses Unity's object truth test, so a null or destroyed controller skips the
        // background view.
        if (commonController)
        {
            commonController.ShowBackgroundView(ShowMask4BackgroundView);
        }

    }

    public void Init(PrimaryController control)
    {
    }

    public override void Back(GameObject button)
    {
        // Only ConfirmExit ends the game; no cancel handler is passed.
        ComponentConstant.CreateDialog(commonController, this, i18n.GetString(StringData.STR_DIALOG_EXIT_GAME),
                new UIEventListener.VoidDelegate(ConfirmExit), null);
        SDKManager.Instance.ShowAdMob(eAdMobType.adQuitGame);
    }

    private void ConfirmExit(GameObject button)
    {
         SDKManager.Instance.ExitGame();
    }

    public static void Create(CommonController commonController)
    {
        // The controller is not returned; it registers itself through PushView when its Start
        // runs.
        GameObject prefab = (GameObject)Instantiate(Resources.Load("Prefabs/View/PrimaryScene"));
        PrimaryController controller = prefab.GetComponent<PrimaryController>();
        controller.Init(commonController);
    }
}
