/*
 * Displays the result screen: the player rows, the result and condition texts, the earned medals
 * and an animated coin counter. The controller calls AddPlayerResult, SetInfo and UpdateResult
 * during its Init, all before Start. Start then binds the button delegates and starts the medal
 * and coin display from the shared ResultInfo. The coin counter advances in Update only after
 * updateAward is set, counting the rank, record and pickup awards in stages scheduled with Invoke.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResultView : AbstractView
{
    private const string IMG_WIN = "img_win_title";
    private const string IMG_LOSE = "img_lose_title";

    private const int showCount = 3;

    private static Color COLOR_CONDITION_WIN = new Color(0, 0.6f, 1);
    private static Color COLOR_CONDITION_LOSE = new Color(1, 0, 0);

    const float DURATION_COIN = 1f;

    public ResultController contrl;

    // 中间层容器
    public GameObject parentPan;
    public UITexture mask;
    public UISprite imgTitle;
    public UILabel labelResult;
    public UILabel labelCondition;
    public GameObject panPlayerList;
    public UIPanel viewScroll;
    public GameObject itemGird;
    public LabelButtonWidget btnGetAward;
    public LabelButtonWidget btnReturn;
    public LabelButtonWidget btnRetry;
    public GameObject panMedal;
    public LabelButtonWidget btnFinish;
    public UILabel labelTip;
    public List<GameObject> medalList;
    public UILabel labelItemCoin;
    public UILabel labelCoin;
    public AudioSource soundResult;
    public AudioClip soundWin;

    // UI回调函数
    public UIEventListener.VoidDelegate delGetAward;
    public UIEventListener.VoidDelegate delRetrun;
    public UIEventListener.VoidDelegate delRetry;
    public UIEventListener.VoidDelegate delFinish;

    private ResultInfo resultInfo;

    private float elapsed;
    /// <summary>
    /// Non-null only while a count-up is running; elapsed, coinOffset and coinFinal describe that
    /// run, and coinCount is the running total the next stage adds to.
    /// </summary>
    private int? coinStart;
    private int coinOffset;
    private int coinFinal;
    private int coinCount;

    private int countCoinTotal;

    private ItemPlayerResultWidget itemHero;

    void Awake()
    {
        // 根据屏幕分辨率比例动态设置偏移和剪切区域
        viewScroll.transform.localPosition =
            Vector3.Scale(viewScroll.transform.localPosition, new Vector3(1, Constant.ratioChanged, 1));
        viewScroll.clipRange = Vector4.Scale(viewScroll.clipRange, new Vector4(1, 1, 1, Constant.ratioChanged));

        btnGetAward.SetLabel(i18n.GetString(StringData.STR_BTN_GET_AWARD));
        btnReturn.SetLabel(i18n.GetString(StringData.STR_BTN_GO_LEVEL));
        btnRetry.SetLabel(i18n.GetString(StringData.STR_BTN_GO_RETRY));
        btnFinish.SetLabel(i18n.GetString(StringData.STR_BTN_GO_FINISH));
    }

    /// <summary>
    /// Runs after the controller's Init, so it binds the delegates as UpdateResult left them;
    /// reassigning a del field after this point no longer changes the buttons.
    /// </summary>
    void Start()
    {
        btnGetAward.SetDelegate(delGetAward);
        btnRetry.SetDelegate(delRetry);
        btnReturn.SetDelegate(delRetrun);
        btnFinish.SetDelegate(delFinish);

        UpdateMedal();
        UpdateCoin();
    }

    public void SetInfo(ResultInfo info)
    {
        this.resultInfo = info;
    }

    /// <summary>
    /// elapsed only advances while updateAward is true, so a stage scheduled earlier waits until
    /// then. At DURATION_COIN the label snaps to coinFinal and the run ends.
    /// </summary>
    public void Update()
    {
        if (!updateAward)
        {
            return;
        }
        if (coinStart != null)
        {
            elapsed += Time.deltaTime;
            if (elapsed < DURATION_COIN)
            {
                // 线性动画
                labelCoin.text = Mathf.RoundToInt(Easing.Linear(elapsed, coinStart.Value, coinOffset, DURATION_COIN)).ToString();
            }
            else
            {
                labelCoin.text = coinFinal.ToString();
                elapsed = 0;
                coinStart = null;
            }
        }
    }

    private void UpdateMedal()
    {
        int count = resultInfo.CountMedal;
		// With all medals earned, the condition label is removed. Otherwise, medal objects from
		// index count onward are destroyed; for example, count 1 keeps only the first.
		if (count >= LevelInfoModel.COUNT_MEDAL_ONE_LEVEL) { GameObject.Destroy(labelCondition.gameObject); }
		else
        {
			for (int i = count; i < medalList.Count; i++)
            {
                GameObject.Destroy(medalList[i]);
            }
        }
		if(GameSettings.SoundSwitch == (int)GameSettings.SwitchEnum.OFF)
		{
			for (int i = 0; i < medalList.Count; i++)
			{
				medalList[i].GetComponent<AudioSource>().volume = 0f;
			}
		}
    }

    private void UpdateCoin()
    {
        // 奖章说明获得的寿司AwardMedal
        int countAwardMedal = resultInfo.CoinRank;
        // 破纪录获得的寿司AwardBreak
        int countAwardRecord = resultInfo.CoinBreak;
        // 关卡内拾取的寿司Pickup
        int countAwardPickup = resultInfo.CountCoinPickup;
        
        // The full sum is added to the saved coin count at once; the staged animation below only
        // displays it.
        countCoinTotal = Mathf.RoundToInt(countAwardMedal + countAwardRecord + countAwardPickup);
        // 增加寿司个数
        GameSettings.AddCountCoin(countCoinTotal);

        // The delay grows by 0.42 s per medal, for example 1.26 s for three.
        Invoke("UpdateCoinInvoke", 0.42f * resultInfo.CountMedal);
    }

    /// <summary>
    /// The rank award starts at once, then the record and pickup awards follow one second apart,
    /// each only when positive. With no record bonus, the pickup stage starts at 1 s.
    /// </summary>
    protected void UpdateCoinInvoke()
    {
        if (resultInfo.CoinRank > 0)
        {
            ShowResultAwardRank();
        }

        float time = 1f;
        if (resultInfo.CoinBreak > 0)
        {
            Invoke("ShowResultAwardBreak", time);
            time += 1f;
        }

        if (resultInfo.CountCoinPickup > 0)
        {
            Invoke("ShowResultAwardPickup", time);
            time += 1f;
        }
    }

    private void ShowResultAwardRank()
    {
        // Assigns rather than adds, which starts this screen's running total.
        coinCount = resultInfo.CoinRank;
        IncreaseCoin();
    }

    protected void ShowResultAwardBreak()
    {
        coinCount += resultInfo.CoinBreak;
        IncreaseCoin();
    }

    protected void ShowResultAwardPickup()
    {
        coinCount += resultInfo.CountCoinPickup;
        IncreaseCoin();
    }

    /// <summary>
    /// Starts a new run from the previous final value to the new running total. Example: awards of
    /// 100, 50 and 350 animate 0 to 100, then 100 to 150, then 150 to 500.
    /// </summary>
    private void IncreaseCoin()
    {
        elapsed = 0f;
        coinStart = coinFinal;
        coinFinal = coinCount;
        coinOffset = coinFinal - coinStart.Value;
    }

    /// <summary>
    /// Keeps the row whose vehicle is the hero; if several are, the last one wins, and ItemHero
    /// stays null if none is.
    /// </summary>
    public void AddPlayerResult(RaceRegister r, int index, int countTotal)
    {
        ItemPlayerResultWidget item = ItemPlayerResultWidget.Create(itemGird, r, index, countTotal, showCount);
        if (r.vehicle.isHero)
        {
            itemHero = item;
        }
    }

    /// <summary>
    /// Guide levels swap the return and retry buttons for finish and drop the medal panel. Pass or
    /// fail picks the title sprite, the retry label and the condition colour, and retargets
    /// delRetry to Continue or Retry. The test-drive branch centres the labels, clears
    /// CarController.TestMotor so it applies once, and routes return to the car scene. Every button
    /// ends disabled.
    /// </summary>
    public void UpdateResult(bool isPass, string result, string condition)
    {
        if (RaceConst.IsNewGuideLevel)
        {
            labelTip.gameObject.SetActive(true);
            btnReturn.Remove();
            btnRetry.Remove();
            btnFinish.Show();

            Destroy(panMedal);
        }

        if (isPass)
        {
            imgTitle.spriteName = IMG_WIN;
            btnRetry.SetLabel(i18n.GetString(StringData.STR_BTN_GO_CONTINUE));
            labelCondition.color = COLOR_CONDITION_WIN;

            // 处理next按钮事件
            delRetry = contrl.Continue;
			SDKManager.Instance.ShowAdMob (eAdMobType.Loser);
        }
        else
        {
            imgTitle.spriteName = IMG_LOSE;
            btnRetry.SetLabel(i18n.GetString(StringData.STR_BTN_GO_RETRY));
            labelCondition.color = COLOR_CONDITION_LOSE;
            // 处理retry按钮事件
            delRetry = contrl.Retry;
			SDKManager.Instance.ShowAdMob (eAdMobType.PreThreeIndex);
        }

        // The hint prefix is always added, and the result text is replaced when the hero did not
        // qualify.
        if (result != null)
        {
            labelResult.gameObject.SetActive(true);
            if (itemHero.IsPassSketchy)
            {
                labelResult.text = i18n.GetString(StringData.STR_RESULT_HINT) + result;
            }
            else
            {
                labelResult.text = i18n.GetString(StringData.STR_RESULT_HINT) + i18n.GetString(StringData.STR_RESULT_TIME_UNPASS);
            }
        }

        if (condition != null)
        {
            labelCondition.gameObject.SetActive(true);
			labelCondition.text = i18n.GetString (167) + condition;
        }
		LevelInfo levelInfo=LevelInfoModel.GetSelected();
		if(GameSettings.CountTestChance<=2&&CarController.TestMotor&&LevelInfoModel.PlayLevelTest())
		{
			// Unlike Destroy, DestroyImmediate makes panMedal compare null at once, and the
			// controller checks that right after this method returns.
			DestroyImmediate(panMedal);
			labelResult.pivot = UIWidget.Pivot.Center;
			labelCondition.pivot = UIWidget.Pivot.Center;
			labelResult.transform.localPosition=new Vector3(0f,labelResult.transform.localPosition.y,labelResult.transform.localPosition.z);
			labelCondition.transform.localPosition=new Vector3(0f,labelCondition.transform.localPosition.y,labelCondition.transform.localPosition.z);
			labelResult.text=i18n.GetString(StringData.STR_RESULT_HINT_TEST);
			CarController.TestMotor=false;

			if(GameSettings.CountTestChance==1)
			{
				labelCondition.text="You have another opportunity to test drive";
				btnRetry.SetLabel("To a game");
				delRetry=new UIEventListener.VoidDelegate(contrl.RetryTestDrive);
				delRetrun=new UIEventListener.VoidDelegate(contrl.BtnReturnToCar);
				btnGetAward.gameObject.SetActive(false);
			}
			else
			{
				labelCondition.text=i18n.GetString(StringData.STR_RESULT_CONDITION_HINT_TEST);
				btnGetAward.gameObject.SetActive(false);
				delRetrun=new UIEventListener.VoidDelegate(contrl.BtnReturnToCar);
				btnRetry.gameObject.SetActive(false);
				TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(),
					TaskInfo.ConditionEnum.equal.ToString(),
					TaskInfo.TypeEnum.guide_base.ToString());
			}
		}
        UnableAllButton();
    }

    public void UpdateRecord(bool isBreak)
    {
        itemHero.UpdateRecord(isBreak);
    }

    public void UnableAllButton()
    {
        if (btnGetAward)
        {
            btnGetAward.Disabled();
        }
        if (btnReturn)
        {
            btnReturn.Disabled();
        }
        if (btnRetry)
        {
            btnRetry.Disabled();
        }
    }

    public void EnableAllButton()
    {
        if (btnGetAward)
        {
            btnGetAward.Enabled();
        }
        if (btnReturn)
        {
            btnReturn.Enabled();
        }
        if (btnRetry)
        {
            btnRetry.Enabled();
        }
    }

    public ItemPlayerResultWidget ItemHero
    {
        get { return itemHero; }
    }

    public void ShowViewAfterLose(LevelInfo levelInfo)
    {
    }

    public void ShowGuideResultWin()
    {
    }

    /// <summary>
    /// Schedules one sound per time returned by the win effect; each call adds a new AudioSource to
    /// this object.
    /// </summary>
    public void PlaySoundWin(float[] timeArray)
    {
        if (GameSettings.SoundSwitch == (int)GameSettings.SwitchEnum.ON)
        {
            foreach (float time in timeArray)
            {
                Invoke("PlaySoundWinInvoke", time);
            }
        }
    }

    protected void PlaySoundWinInvoke()
    {
        AudioSource sound = gameObject.AddComponent<AudioSource>();
        sound.clip = soundWin;
        sound.playOnAwake = false;
        sound.Play();
    }
	/// <summary>
	/// Set by the controller; gates the coin animation in Update.
	/// </summary>
	public bool updateAward;
}
