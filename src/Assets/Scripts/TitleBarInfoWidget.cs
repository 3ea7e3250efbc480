/*
 * Top bar that shows the hero's head, name and medal count, plus diamonds and coins from
 * GameSettings, with back, hero-profile and currency buttons. Awake fills the labels and stores
 * the diamond and coin counts in static fields. UpdateData later refreshes the labels and compares
 * the counts against that stored snapshot to complete tasks keyed on how far they dropped. Create
 * instantiates the prefab under a panel and hands over the controller that GoBack pops, and
 * UpdateDataAfterGetReward refreshes every object tagged TitleBarInfo.
 */
using System;
using UnityEngine;

public class TitleBarInfoWidget : AbstractWidget
{
    /// <summary>
    /// Shows a colored, two-digit zero-padded earned count over the total in NGUI color markup; for
    /// example 3 and 40 give [ffcc00]03[-] / 40.
    /// </summary>
    private const string FORMAT_MEDAL = "[ffcc00]{0:D2}[-] / {1:D2}";

    private AbstractController parentController;
    private CommonController commonController;

    public ImageButtonWidget btnBack;

    #region hero
    public ImageButtonWidget btnHero;

    public GameObject panHero;

    public UISprite imgHeroHead;

    public UILabel labelHeroName;

    public UISprite imgMedal;

    public UILabel labelMedal;
    #endregion

    #region diamond
    public ImageButtonWidget btnDiamond;

    public GameObject panDiamond;

    public UISprite imgBGDiamond;

    public GameObject imgDiamond;

    public UILabel labelCountDiamond;
    #endregion

    #region coin
    public ImageButtonWidget btnCoin;

    public GameObject panCoin;

    public UISprite imgBGCoin;

    public GameObject imgCoin;

    public UILabel labelCountCoin;
    #endregion

    private ItemProfileWidget itemProfileWidget;

    [HideInInspector]
    public static int diamond = 0;

    [HideInInspector]
    public static int coin = 0;

    void Awake()
    {
        panHero.transform.localPosition += new Vector3(0f, 0f, 0f);
        imgHeroHead.transform.localPosition -= new Vector3(0, 0f, 0);
        labelHeroName.transform.localPosition -= new Vector3(0, 0f, 0);
        imgMedal.transform.localPosition -= new Vector3(0, 0f, 0);
        labelMedal.transform.localPosition -= new Vector3(0, 0f, 0);

        panDiamond.transform.localPosition += new Vector3(0f, 0f, 0f);
        imgDiamond.transform.localPosition -= new Vector3(0, 0f, 0);
        labelCountDiamond.transform.localPosition -= new Vector3(0, 0f, 0);


        btnDiamond.transform.localPosition += new Vector3(0f, 0f, 0f);

        panCoin.transform.localPosition += new Vector3(0f, 0f, 0f);
        imgCoin.transform.localPosition -= new Vector3(0, 0f, 0);
        labelCountCoin.transform.localPosition -= new Vector3(0, 0f, 0);

        btnCoin.transform.localPosition += new Vector3(0f, 0f, 0f);

        InitHeroInfo();
        InitDiamond();
        InitCoin();

        // The snapshot is taken once the labels are filled, and later decreases are measured
        // against it.
        diamond = GameSettings.CountDiamond;
        coin = GameSettings.CountCoin;




    }

    public override void Start()
    {
        base.Start();
        btnBack.SetDelegate(GoBack);
    }

    private void InitHeroInfo()
    {
        btnHero.SetDelegate(ShowPersonalInfo);

        // Null is passed because the method does not use its button argument.
        UpdateHeroInfo(null);

        // The medal label is written only here; UpdateData does not refresh it.
        labelMedal.text = string.Format(FORMAT_MEDAL, GameSettings.CountMedal, LevelInfoModel.CountMedalTotal);
    }

    private void InitDiamond()
    {
        // init diamond count
        labelCountDiamond.text = GameSettings.CountDiamond.ToString();
    }

    private void InitCoin()
    {
        // init coin count
        labelCountCoin.text = GameSettings.CountCoin.ToString();
    }

    public void CheckNeedTask()
    {
        // Positive values mean the count dropped since the snapshot; for example a snapshot of 50
        // diamonds and 25 now gives 25.
        int subDiamond = diamond - GameSettings.CountDiamond;
        int subCoin = coin - GameSettings.CountCoin;
        
        DateTime currentTime = DateTime.Now;
        // This counts seconds of local time since DateTime.MinValue, and it is saved at the end as
        // the new timestamp.
        double currentDataTime = new TimeSpan(currentTime.Ticks).TotalSeconds; 

        // A null stored string converts to 0, which places the last check at DateTime.MinValue.
        double lastDataTime = Convert.ToDouble(GameSettings.SubCountDataTime);

        // new DateTime() is DateTime.MinValue, so this rebuilds the stored moment from its
        // seconds.
        DateTime lasttime = new DateTime(new DateTime().Ticks).AddSeconds(lastDataTime);

        // Both moments become whole-day counts since midnight of MinValue, so this measures
        // calendar days; for example a last check at 23:00 and now 01:00 the next day gives 1.
        int dayOffset = (currentTime - new DateTime(new DateTime().Ticks)).Days - (lasttime - new DateTime(new DateTime().Ticks)).Days;

        // Tasks can complete only when the previous call was on the same calendar day, and the
        // timestamp is updated either way.
        if (dayOffset < 1)
        {
            // The thresholds are a drop of 20 diamonds or 1000 coins, and the actual drop is
            // reported.
            if (subDiamond >= 20)
            {
                TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subdiamond.ToString(),
                    subDiamond);
            }
            if (subCoin >= 1000)
            {
                TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subcoin.ToString(),
                    subCoin);
            }
        }
        GameSettings.SubCountDataTime = currentDataTime.ToString();
    }

    public void subTask()
    {
        int subDiamond=GameSettings.subcountdiamond;
        // At most one bracket fires per call, and the bracket's lower bound is reported; for
        // example 260 reports 250, 600 reports 500, and below 100 nothing is reported.
        if (subDiamond>=100&&subDiamond<200)
        {
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subdiamond.ToString(),
                                100);
        }
        else if (subDiamond >= 200 && subDiamond < 250)
        {
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subdiamond.ToString(),
                                200);
        }
        else if (subDiamond>= 250&& subDiamond < 350)
        {
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subdiamond.ToString(),
                                250);
        }
        else if (subDiamond >= 350 && subDiamond < 500)
        {
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subdiamond.ToString(),
                                350);
        }
        else if (subDiamond >= 500)
        {
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subdiamond.ToString(),
                                500);
        }

        int subCoin = GameSettings.subcountcoin;
        // Every coin bracket reports the real total, so any amount of 3000 or more is passed as
        // is, and anything below 3000 reports nothing.
        if (subCoin >= 3000&&subCoin<5000)
        {
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subcoin.ToString(),
                                subCoin);
        }
        else if (subCoin >= 5000 && subCoin < 10000)
        {
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subcoin.ToString(),
                                subCoin);
        }
        else if (subCoin >= 10000 && subCoin < 15000)
        {
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subcoin.ToString(),
                                subCoin);
        }
        else if (subCoin >= 15000)
        {
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.subcoin.ToString(),
                                subCoin);
        }
        // The task count is refreshed even when no task was completed.
        CarView.UpdateTaskCount();
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
        }

    }
 
    public void UpdateHeroInfo(GameObject button)
    {
        imgHeroHead.spriteName = GameSettings.HeroHead;
        labelHeroName.text = GameSettings.HeroName;
    }

    public void UpdateData()
    {
      
        InitCoin();
        InitDiamond();
        labelCountDiamond.text = GameSettings.CountDiamond.ToString();
        labelCountCoin.text = GameSettings.CountCoin.ToString();
      
        // The labels are refreshed first, then the same-day decrease tasks run, then the bracket
        // tasks based on GameSettings totals.
        CheckNeedTask();
        subTask();
    }

    private void GoBack(GameObject button)
    {
        // PopView is deferred by 0.1 seconds; parentController must already be set through Init or
        // Create.
        Invoke("GoBackInvoke", 0.1f);
    }

    protected void GoBackInvoke()
    {
        parentController.PopView();
    }

    private void ShowPersonalInfo(GameObject button)
    {
        // Each click creates a new profile widget, and the field keeps only the latest one.
        itemProfileWidget = ItemProfileWidget.Create(gameObject);
    }

    private void ShowOption(GameObject button)
    {
    }

    public void ShowBtnBack()
    {
        btnBack.gameObject.SetActive(true);

        // ImgHome may be absent, and when present it is shown only while the back button is
        // hidden.
        if (transform.FindChild("ImgHome"))
            transform.FindChild("ImgHome").gameObject.SetActive(false);
    }

    public void HideBtnBack()
    {
        btnBack.gameObject.SetActive(false);

        if (transform.FindChild("ImgHome"))
            transform.FindChild("ImgHome").gameObject.SetActive(true);
    }

    #region 出入效果
    public override void OutView()
    {
        // OutView shifts the bar up 100 and the back button's local position down 100; the two
        // must be paired with InView, which undoes both shifts by the same amount.
        transform.localPosition += new Vector3(0f, 100f, 0f);
        btnBack.transform.localPosition -= new Vector3(0f, 100f, 0f);
    }

    public override void InView()
    {
        transform.localPosition -= new Vector3(0f, 100f, 0f);
        btnBack.transform.localPosition += new Vector3(0f, 100f, 0f);
    }
    #endregion

    public void SetNeededController(AbstractController abstractController, CommonController commonController)
    {
        this.parentController = abstractController;
    }

    public void Init(AbstractController abstractController, CommonController commonController)
    {
        SetNeededController(abstractController, commonController);
    }

    public static void Create(GameObject panelRoot, AbstractController controller, CommonController commonController)
    {
        // The prefab is loaded from Resources on every call and must carry a TitleBarInfoWidget
        // for the Init call below.
        GameObject objItem = (GameObject)Instantiate(Resources.Load("Prefabs/View/TitleBarInfo"));
        objItem.transform.parent = panelRoot.transform;
        // The bar sits 240 units up inside the panel and copies the panel's local scale and
        // rotation.
        objItem.transform.localPosition = new Vector3(0f, 240f, 0f);
        objItem.transform.localScale = panelRoot.transform.localScale;
        objItem.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

        objItem.GetComponent<TitleBarInfoWidget>().Init(controller, commonController);
    }

    public static void UpdateDataAfterGetReward()
    {
        GameObject[] titleBars = GameObject.FindGameObjectsWithTag("TitleBarInfo");

        if (null != titleBars && titleBars.Length > 0)
        {
            // Each tagged bar runs its full UpdateData, including its own task checks.
            foreach (GameObject titleBar in titleBars)
            {
                titleBar.GetComponent<TitleBarInfoWidget>().UpdateData();
            }
        }
    }
}
