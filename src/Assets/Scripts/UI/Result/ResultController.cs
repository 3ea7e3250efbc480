/*
 * Decides the outcome of a finished race and routes the result screen's buttons. Create pauses the
 * race music, instantiates the result prefab and calls Init, which fills the player list through
 * ResultView and then runs AnalyzeResult. AnalyzeResult picks an UpdateResult4* handler by level
 * mode; the handler runs a CheckResult4* ladder that sets the shared isPass and medalCount fields,
 * then pushes the texts to the view. AnalyzeResult then stores medals, records and coins and
 * reports task progress. ShowViewAfterResult later chooses where Back leads and re-enables the
 * buttons on a pass.
 */
using UnityEngine;

public class ResultController : AbstractController
{
    private ResultView resultView;
    private RaceRegister[] registers;
    private ResultInfo resultInfo = new ResultInfo();
    /// <summary>
    /// Row widget of the hero's vehicle, read from ResultView.ItemHero after Init has added every
    /// player; every mode check reads rank, time, coins or destroyed cars from it.
    /// </summary>
    private ItemPlayerResultWidget hero;
    /// <summary>
    /// isPass and medalCount are written only by the CheckResult4* methods and read afterwards by
    /// AnalyzeResult and ShowViewAfterResult, so the mode dispatch must run before either of them
    /// uses these fields.
    /// </summary>
    private bool isPass;
    private int medalCount;
    /// <summary>
    /// Target of Back; stays unset until ShowViewAfterResult assigns it.
    /// </summary>
    private UIEventListener.VoidDelegate delBack;

    /// <summary>
    /// Runs inside Instantiate in Create, so the view's delegates are wired before Init.
    /// UpdateResult may later replace delRetry and delRetrun, and ResultView.Start binds whichever
    /// values are present at that point.
    /// </summary>
    void Awake()
    {
        resultView = GetComponent<ResultView>();
        resultView.delGetAward = BtnGetAward;
        resultView.delRetrun = BtnReturn;
        resultView.delRetry = Retry;
        resultView.contrl = this;
        resultView.delFinish = BtnFinish;

    }

    void Start()
    {
        PushView(this);
    }
    public override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Used as the Back target after a pass; unlike BtnGetAward it sets showAfterWinTest rather
    /// than showAfterWin before it opens the car scene.
    /// </summary>
    public void GetAward(GameObject button)
    {
		CarController.showAfterWinTest = true;
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Car);
    }
	private void ShowMainView(GameObject button){

		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);

	}
	private void BtnReturn(GameObject button)
    {
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);
		
    }
	public void BtnReturnToCar(GameObject button)
	{
		SceneConstant.ShowCommonScene ((int)SceneConstant.SceneEnum.Car);
	}
	private void BtnFinish(GameObject button)
    {
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);
		
    }

    /// <summary>
    /// Restarts the selected level with the selected motor; the number of racers comes from the
    /// length of the level's PlayerArray.
    /// </summary>
    public void Retry(GameObject button)
    {
        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        VehicleInfo motorInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, MotorInfoModel.GetSelected());
        RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelInfo), motorInfo, levelInfo.PlayerArray.Length);
        Debug.Log("continue game");
		SDKManager.Instance.ShowAdMob (eAdMobType.adContinueGame);
    }

	public void RetryTestDrive(GameObject button)
	{
		CarController.showAfterWinTest = true;
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Car);
	}

    /// <summary>
    /// Wired to the retry button after a passed race. For the listed level ids, the player's total
    /// medals must reach XingXingCount of the ChapterInfoData entry one index before the current
    /// chapter's position in chapterIdList. If they fall short, an alert opens whose callback
    /// returns to the level scene without setting showAfterWin.
    /// </summary>
    public void Continue(GameObject button)
    {
        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        LevelInfo[] infos = LevelInfoModel.GetChapterArray(levelInfo.ChapterId);
        LevelInfo last = infos[infos.Length - 1];
        int length = infos.Length;
        if (levelInfo.Id == 10 || levelInfo.Id == 21 || levelInfo.Id == 30 ||
            levelInfo.Id == 40 || levelInfo.Id == 52 || levelInfo.Id == 61 ||
            levelInfo.Id == 71 || levelInfo.Id == 80 || levelInfo.Id == 89)
        {
            if (GameSettings.CountMedal < ChapterInfoData.datas[LevelInfoModel.chapterIdList.IndexOf(levelInfo.ChapterId) - 1].XingXingCount)
            {
				ComponentConstant.CreateAlert (null, this, i18n.GetString(StringData.STR_DIALOG_CHAPTER), new UIEventListener.VoidDelegate(ShowMainView));
            }
            else
            {
                ItemLevelWidget.showAfterWin = true;
                SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);
            }
        }
        else
        {
            ItemLevelWidget.showAfterWin = true;
            SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);
        }
    }

    public void BtnGetAward(GameObject button)
    {
        CarController.showAfterWin = true;
        SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Car);
    }

    /// <summary>
    /// Adds one row per register in array order, passing the index and total so the view can lay
    /// the rows out. ItemHero is read only afterwards because it is set while the rows are added,
    /// so AnalyzeResult needs a register whose vehicle is the hero.
    /// </summary>
    private void Init(RaceRegister[] registers)
    {
        this.registers = registers;

        for (int i = 0; i < registers.Length; i++)
        {
            RaceRegister r = registers[i];
            resultView.AddPlayerResult(r, i, registers.Length);
        }
        hero = resultView.ItemHero;
        AnalyzeResult();
    }

    /// <summary>
    /// Init runs before this returns, so the outcome, the texts and any reassigned delegates are in
    /// place before ResultView.Start binds the buttons.
    /// </summary>
    public static AbstractController Create(RaceRegister[] registers)
    {
        // 暂停比赛背景声音
        RaceManager.instance.sound.PauseBackgroundMusic();
        GameObject clone = (GameObject)Instantiate(Resources.Load("Prefabs/View/ViewResult"));
        clone.GetComponent<ResultController>().Init(registers);
        return clone.GetComponent<ResultController>();
    }

    private void AnalyzeResult()
    {
        // 获取当前关卡信息
        LevelInfo levelInfo = LevelInfoModel.GetSelected();

        // SetInfo passes this same ResultInfo instance to the view, so the fields filled later in
        // this method are the values ResultView.Start reads for medals and coins.
        resultInfo.LevelInfo = levelInfo;
        // Snapshot taken before GameSettings.SetLevelMedal below changes the level's stored
        // medals.
        resultInfo.CountMedalOld = levelInfo.CountMedal;
        resultView.SetInfo(resultInfo);

        // 根据不同类型添加更新内容
        switch (levelInfo.ModeId)
        {
            case ModeInfoData.MODE_RANK:
                UpdateResult4Rank(levelInfo);
                break;
            case ModeInfoData.MODE_TIME:
                UpdateResult4Time(levelInfo);
                break;
            case ModeInfoData.MODE_IMPACT:
                UpdateResult4Impact(levelInfo);
                break;
            case ModeInfoData.MODE_COIN:
                UpdateResult4Coin(levelInfo);
                break;
            case ModeInfoData.MODE_SURVIVOR:
                UpdateResult4Survivor(levelInfo);
                break;
            default:
                // Unknown modes show no result or condition text, and isPass and medalCount keep
                // their defaults of false and 0.
                resultView.UpdateResult(false, null, null);
                break;
        }

        // panMedal compares null here when UpdateResult removed it with DestroyImmediate in the
        // test-drive branch. In that case only picked-up coins are reported, and nothing is saved
        // to settings or tasks. An object removed with plain Destroy still compares non-null until
        // the end of the frame.
        if (resultView.panMedal == null)
        {
            resultInfo.CountCoinPickup = hero.Player.coins;
            resultView.updateAward = true;
        }
        else
        {
            // 设置游戏数据
            GameSettings.SetLevelMedal(levelInfo, medalCount);
            // Running totals are raised here, before the overall drift_distance and coin_get tasks
            // at the end read them.
            GameSettings.N2oDist += hero.Player.n2oDistance;
            GameSettings.CoinGet += hero.Player.coins;
            bool isBreak = false;
            if (isPass)
            {
                if (RaceConst.IsNewGuideLevel)
                {
                    TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(),
                                               TaskInfo.ConditionEnum.equal.ToString(),
                                               TaskInfo.TypeEnum.guide_base.ToString());
                }
                else
                {
                    TaskInfoModel.CompleteTask4Level(levelInfo,
                                                     TaskInfo.ScopeEnum.overall.ToString(),
                                                     TaskInfo.ConditionEnum.equal.ToString(),
                                                     TaskInfo.TypeEnum.level_pass.ToString(),
                                                     levelInfo.Id);
                }

                GameSettings.DailyPassLevel++;

                // Invoke calls the method by name, so renaming PlayEffectWinInvoke silently stops
                // the win effect and the coin animation it enables.
                Invoke("PlayEffectWinInvoke", 1f);

                // Lower time is better, and a negative stored record also counts as broken, so
                // such a level gets its first record here. Example: a stored 62.5 and a hero time
                // of 60.1 give a new record.
                float scoreOld = GameSettings.GetLevelRecord(levelInfo.Id);
                if (hero.Time < scoreOld || scoreOld < 0)
                {
                    GameSettings.SetLevelRecord(levelInfo.Id, hero.Time);
                    isBreak = true;
                    resultView.UpdateRecord(true);
                }
                else
                {
                    resultView.UpdateRecord(false);
                }

                // Only racing levels unlock the next level on a pass.
                if (levelInfo.IsRacingLevel)
                {
                    LevelInfoModel.UnlockNextLevel();
                }
            }
            else
            {
                resultView.UpdateRecord(false);
				// On a loss no win effect runs to enable the coin animation, so it is started
				// directly here.
				resultView.updateAward=true;
            }
            // This last call uses isBreak, so it settles the hero row's record state whichever
            // branch ran above.
            resultView.UpdateRecord(isBreak);

            resultInfo.CountMedal = medalCount;
            resultInfo.Rank = hero.Rank;
            resultInfo.IsBreakRecord = isBreak;
            resultInfo.CountCoinPickup = hero.Player.coins;

            // Rank bonus on top of the picked-up coins: rank 1 adds 400, rank 2 adds 300, rank 3
            // adds 200 and any other rank adds nothing. Example: 50 coins at rank 2 give 350.
            if (resultInfo.Rank == 3) { resultInfo.CountCoinPickup += 200; }
            else if (resultInfo.Rank == 2) { resultInfo.CountCoinPickup += 300; }
            else if (resultInfo.Rank == 1) { resultInfo.CountCoinPickup += 400; }

            // 计算当日通关关卡数
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(),
                                       TaskInfo.ConditionEnum.more.ToString(),
                                       TaskInfo.TypeEnum.level_pass_daily.ToString(),
                                       GameSettings.DailyPassLevel);
            // 计算当日累计单关奖章数
            TaskInfoModel.CompleteTask4Level(levelInfo,
                                     TaskInfo.ScopeEnum.inning.ToString(),
                                     TaskInfo.ConditionEnum.more.ToString(),
                                     TaskInfo.TypeEnum.daily_medal_amount.ToString(),
                                     GameSettings.DailyCountMedal);
            // 计算完成撞击任务
            TaskInfoModel.CompleteTask4Level(levelInfo,
                                     TaskInfo.ScopeEnum.inning.ToString(),
                                     TaskInfo.ConditionEnum.more.ToString(),
                                     TaskInfo.TypeEnum.impact_amount.ToString(),
                                     hero.Player.destoryCars);
            // 计算完成n2o距离任务
            TaskInfoModel.CompleteTask4Level(levelInfo,
                                     TaskInfo.ScopeEnum.inning.ToString(),
                                     TaskInfo.ConditionEnum.more.ToString(),
                                     TaskInfo.TypeEnum.n2o_distance.ToString(),
                                     hero.Player.n2oDistance);
            // 计算完成单关捡寿司数量任务
            TaskInfoModel.CompleteTask4Level(levelInfo,
                                     TaskInfo.ScopeEnum.inning.ToString(),
                                     TaskInfo.ConditionEnum.more.ToString(),
                                     TaskInfo.TypeEnum.coin_get.ToString(),
                                     hero.Player.coins);

            // 计算完成单关奖章数量任务
            TaskInfoModel.CompleteTask4Level(levelInfo,
                                             TaskInfo.ScopeEnum.inning.ToString(),
                                             TaskInfo.ConditionEnum.more.ToString(),
                                             TaskInfo.TypeEnum.daily_singleLevel_medel_amount.ToString(),
                                             medalCount);
    
            // 计算完成n2o累计距离任务
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(),
                                       TaskInfo.ConditionEnum.more.ToString(),
                                       TaskInfo.TypeEnum.drift_distance.ToString(),
                                       GameSettings.N2oDist);

            // 计算完成累计捡寿司数量任务
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(),
                                       TaskInfo.ConditionEnum.more.ToString(),
                                       TaskInfo.TypeEnum.coin_get.ToString(),
                                       GameSettings.CoinGet);
        }
    }

    /// <summary>
    /// The effect returns the times used to schedule the win sounds, and setting updateAward lets
    /// ResultView.Update start counting coins.
    /// </summary>
    protected void PlayEffectWinInvoke()
    {
        float[] timeArray = ParticleConstant.ShowEffectWin(resultView.parentPan, resultView.imgTitle.gameObject);
        resultView.updateAward = true;
        resultView.PlaySoundWin(timeArray);
    }

    /// <summary>
    /// A lower rank is better, so the Less ladder applies.
    /// </summary>
    private void UpdateResult4Rank(LevelInfo levelInfo)
    {
        CheckResult4Less(levelInfo, hero, hero.Rank);

        resultView.UpdateResult(
            isPass,
            string.Format(i18n.GetString(StringData.STR_RESULT_RANK), hero.Rank),
            string.Format(i18n.GetString(StringData.STR_RESULT_RANK_CONDITION), levelInfo.ConditionPass));
    }

    private void UpdateResult4Time(LevelInfo levelInfo)
    {
        CheckResult4Less(levelInfo, hero, hero.Time);
        string result;
        // Without IsPassSketchy the hero has no qualifying time, so the unpassed text replaces it.
        if (hero.IsPassSketchy)
        {
            result = string.Format(i18n.GetString(StringData.STR_RESULT_TIME), Utils.convertTime2String(hero.Time));
        }
        else
        {
            result = i18n.GetString(StringData.STR_RESULT_TIME_UNPASS);
        }

        resultView.UpdateResult(
            isPass,
            result,
            string.Format(i18n.GetString(StringData.STR_RESULT_TIME_CONDITION), Utils.convertTime2String(levelInfo.ConditionPass)));
    }

    private void UpdateResult4Impact(LevelInfo levelInfo)
    {
        // Destroyed cars must reach the thresholds, so the More ladder applies; coin mode below
        // works the same way.
        CheckResult4More(levelInfo, hero, hero.Player.destoryCars);

        resultView.UpdateResult(
            isPass,
            string.Format(i18n.GetString(StringData.STR_RESULT_IMPACT), hero.Player.destoryCars),
            string.Format(i18n.GetString(StringData.STR_RESULT_IMPACT_CONDITION), levelInfo.ConditionPass));
    }

    private void UpdateResult4Coin(LevelInfo levelInfo)
    {
        CheckResult4More(levelInfo, hero, hero.Player.coins);

        resultView.UpdateResult(
            isPass,
            string.Format(i18n.GetString(StringData.STR_RESULT_COIN), hero.Player.coins),
            string.Format(i18n.GetString(StringData.STR_RESULT_COIN_CONDITION), levelInfo.ConditionPass));
    }

    /// <summary>
    /// Survivor mode is judged by finishing rank, exactly like rank mode.
    /// </summary>
    private void UpdateResult4Survivor(LevelInfo levelInfo)
    {
        CheckResult4Less(levelInfo, hero, hero.Rank);

        resultView.UpdateResult(
            isPass,
            string.Format(i18n.GetString(StringData.STR_RESULT_RANK), hero.Rank),
            string.Format(i18n.GetString(StringData.STR_RESULT_RANK_CONDITION), levelInfo.ConditionPass));
    }

    private void UpdateResult4Drift(LevelInfo levelInfo)
    {
    }

    /// <summary>
    /// Tries three, two, then one star. A tier whose threshold is 0 or below is skipped, and a hero
    /// without IsPassSketchy fails regardless of the value. Example: thresholds 1/2/3 with rank 2
    /// fail the three-star test (2 &lt;= 1 is false) and give two medals.
    /// </summary>
    private void CheckResult4Less(LevelInfo levelInfo, ItemPlayerResultWidget register, int result)
    {
        if (register.IsPassSketchy)
        {
            if (levelInfo.ConditionThreeStar > 0 && result <= levelInfo.ConditionThreeStar)
            {
                isPass = true;
                medalCount = 3;
            }
            else if (levelInfo.ConditionTwoStar > 0 && result <= levelInfo.ConditionTwoStar)
            {
                isPass = true;
                medalCount = 2;
            }
            else if (levelInfo.ConditionOneStar > 0 && result <= levelInfo.ConditionOneStar)
            {
                isPass = true;
                medalCount = 1;
            }
            else
            {
                isPass = false;
                medalCount = 0;
            }
        }
        else
        {
            isPass = false;
            medalCount = 0;
        }
    }

    /// <summary>
    /// Mirror of CheckResult4Less using &gt;=. Example: thresholds 30/20/10 with 25 destroyed cars
    /// give two medals, while 5 gives a fail with 0 medals.
    /// </summary>
    private void CheckResult4More(LevelInfo levelInfo, ItemPlayerResultWidget register, int result)
    {
        if (register.IsPassSketchy)
        {
            if (levelInfo.ConditionThreeStar > 0 && result >= levelInfo.ConditionThreeStar)
            {
                isPass = true;
                medalCount = 3;
            }
            else if (levelInfo.ConditionTwoStar > 0 && result >= levelInfo.ConditionTwoStar)
            {
                isPass = true;
                medalCount = 2;
            }
            else if (levelInfo.ConditionOneStar > 0 && result >= levelInfo.ConditionOneStar)
            {
                isPass = true;
                medalCount = 1;
            }
            else
            {
                isPass = false;
                medalCount = 0;
            }
        }
        else
        {
            isPass = false;
            medalCount = 0;
        }
    }

    /// <summary>
    /// Float overload, chosen for the hero's time; it uses the same ladder.
    /// </summary>
    private void CheckResult4Less(LevelInfo levelInfo, ItemPlayerResultWidget register, float result)
    {
        if (register.IsPassSketchy)
        {
            if (levelInfo.ConditionThreeStar > 0 && result <= levelInfo.ConditionThreeStar)
            {
                isPass = true;
                medalCount = 3;
            }
            else if (levelInfo.ConditionTwoStar > 0 && result <= levelInfo.ConditionTwoStar)
            {
                isPass = true;
                medalCount = 2;
            }
            else if (levelInfo.ConditionOneStar > 0 && result <= levelInfo.ConditionOneStar)
            {
                isPass = true;
                medalCount = 1;
            }
            else
            {
                isPass = false;
                medalCount = 0;
            }
        }
        else
        {
            isPass = false;
            medalCount = 0;
        }
    }

    private void CheckResult4More(LevelInfo levelInfo, ItemPlayerResultWidget register, float result)
    {
        if (register.IsPassSketchy)
        {
            if (levelInfo.ConditionThreeStar > 0 && result >= levelInfo.ConditionThreeStar)
            {
                isPass = true;
                medalCount = 3;
            }
            else if (levelInfo.ConditionTwoStar > 0 && result >= levelInfo.ConditionTwoStar)
            {
                isPass = true;
                medalCount = 2;
            }
            else if (levelInfo.ConditionOneStar > 0 && result >= levelInfo.ConditionOneStar)
            {
                isPass = true;
                medalCount = 1;
            }
            else
            {
                isPass = false;
                medalCount = 0;
            }
        }
        else
        {
            isPass = false;
            medalCount = 0;
        }
    }

    /// <summary>
    /// Must run before Back is used. A pass makes Back open the car scene through GetAward and
    /// re-enables the buttons that UpdateResult disabled. A loss leaves them disabled and makes
    /// Back return to the level scene.
    /// </summary>
    public void ShowViewAfterResult()
    {
        GuideConstant.FinishGuideOne();

        if (isPass)
        {
            delBack = GetAward;
            resultView.EnableAllButton();
        }
        else
        {
            delBack = BtnReturn;
        }
    }

    public override void Back(GameObject button)
    {
        delBack(button);
    }
}
