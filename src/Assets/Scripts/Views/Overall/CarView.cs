/*
 * Drives the car selection screen: it shows the selected car model with its logo, name,
 * performance score and three performance bars, along with the lock state and the buy, paint,
 * upgrade, test-drive and task buttons. Awake localizes the labels and builds the class tabs with
 * UpdateCarInfo as their callback. Start binds the controller-supplied delegates to the buttons,
 * reports medal tasks and forces the selection to the level's required car when the level
 * restricts cars. UpdateCarInfo reads the current selection from MotorInfoModel and refreshes the
 * score, the bars and the lock state. The Show4/Hide4 pairs slide panels off and onto screen
 * through SwitchWidget targets for the equip, paint and upgrade sub-screens, and record which one
 * is open in flags.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
/// 车库页.
/// </summary>
public class CarView : AbstractView
{
    /// <summary>
    /// Ways the screen can be entered; ShowCarLocked switches on this value to decide whether the
    /// main button buys, continues or is hidden.
    /// </summary>
    public enum EntryEnum
    {
        /// <summary>
        /// 菜单.
        /// </summary>
        normal = 0,
        /// <summary>
        /// 车库.
        /// </summary>
        garage = 1,
        /// <summary>
        /// 路障（单关游戏）.
        /// </summary>
        test = 2
    }

    /// <summary>
    /// 性能条长度.
    /// </summary>
    private const int PROGRESS_WIDTH = 160;
    /// <summary>
    /// 性能条间距.
    /// </summary>
    private const int PROGRESS_SPACE = 2;
    /// <summary>
    /// 公共控制器.
    /// </summary>
    private CommonController commonController;
    /// <summary>
    /// 改装界面.
    /// </summary>
    private GameObject objCarUpgrade;
    /// <summary>
    /// 装备界面.
    /// </summary>
    private GameObject objCarEquip;
    /// <summary>
    /// 装备界面标识.
    /// </summary>
    private bool isEquipView = false;
    /// <summary>
    /// 涂装界面标识.
    /// </summary>
    private bool isPaintView = false;
    /// <summary>
    /// 改装界面标识.
    /// </summary>
    private bool isUpgradeView = false;
    /// <summary>
    /// 限制赛车信息.
    /// </summary>
    private MotorInfo limitCarInfo = null;
    /// <summary>
    /// 建议性能分数.
    /// </summary>
    private int performanceScoreRecommend;
    /// <summary>
    /// 入口标识.
    /// </summary>
    public static int entry = (int)EntryEnum.normal;
    /// <summary>
    /// 入口记录.
    /// </summary>
    private int entryCurrent;
    //性能展示页LOGO后烟雾
    private GameObject effectLine;
    //性能展示页性能提升时特效
    private GameObject effectUpgradePerformance01;
    private GameObject effectUpgradePerformance02;

    /// <summary>
    /// 车辆展示容器.
    /// </summary>
    public CarShowWidget carShowWidget;
    /// <summary>
    /// 主要页.
    /// </summary>
    public GameObject panMain;
    /// <summary>
    /// 标题栏.
    /// </summary>
    public TitleBarInfoWidget titleBar;
    /// <summary>
    /// 背景碰撞体.
    /// </summary>
    public GameObject backCollider;
    /// <summary>
    /// 性能标识面板.
    /// </summary>
    public GameObject panSymbol;
    /// <summary>
    /// LOGO.
    /// </summary>
    public UISprite imgLogo;
    /// <summary>
    /// 车辆名称.
    /// </summary>
    public UILabel labelCarName;
    /// <summary>
    /// 性能分数文字.
    /// </summary>
    public UILabel labelPerformanceScore;
    /// <summary>
    /// 建议性能文字.
    /// </summary>
    public UILabel labelCarRecommend;
    /// <summary>
    /// 车辆性能文字.
    /// </summary>
    public UILabel labelCarCurrent;
    /// <summary>
    /// 车速性能进度条.
    /// </summary>
    public ProgressContinuousWidget progressMaxspeed;
    /// <summary>
    /// 加速性能进度条.
    /// </summary>
    public ProgressContinuousWidget progressAccele;
    /// <summary>
    /// 操控性能进度条.
    /// </summary>
    public ProgressContinuousWidget progressControl;
    /// <summary>
    /// 撞击性能进度条.
    /// </summary>
    public ProgressDisperseWidget progressCrash;
    /// <summary>
    /// 性能展示面板.
    /// </summary>
    public GameObject panProperty;
    /// <summary>
    /// 性能展示背景条图片.
    /// </summary>
    public UISprite imgLine;
    /// <summary>
    /// 性能展示图片.
    /// </summary>
    public UISprite imgType;
    /// <summary>
    /// 车辆类型标签容器.
    /// </summary>
    public ItemClassTabListWidget panClassTab;
    /// <summary>
    /// 特惠购按钮.
    /// </summary>
    public LabelButtonWidget btnBuyCarPackage;
    /// <summary>
    /// 任务按钮
    /// </summary>
    public MarkButtonWidget btnTask;
    /// <summary>
    /// Static copy of btnTask, so the static UpdateTaskCount can refresh the badge without an
    /// instance; it stays null until the first Start runs.
    /// </summary>
    private static MarkButtonWidget static_btnTask;
    /// <summary>
    /// 车辆切换面板.
    /// </summary>
    public GameObject panSwitch;
    /// <summary>
    /// 上一辆赛车按钮.
    /// </summary>
    public ImageButtonWidget btnPrev;
    /// <summary>
    /// 下一辆赛车按钮.
    /// </summary>
    public ImageButtonWidget btnNext;
    /// <summary>
    /// 赛车锁定面板.
    /// </summary>
    public GameObject panLock;
    /// <summary>
    /// 直接购买赛车按钮.
    /// </summary>
    public IconButtonWidget btnBuyCar;
    /// <summary>
    /// 未解锁赛车按钮.
    /// </summary>
    public ImageButtonWidget btnLockCar;
    /// <summary>
    /// 赛车涂装按钮.
    /// </summary>
    public LabelButtonWidget btnChangePaint;
    /// <summary>
    /// 赛车改装按钮.
    /// </summary>
    public LabelButtonWidget btnUpgrade;
    /// <summary>
    /// 关闭界面按钮.
    /// </summary>
    public LabelButtonWidget btnMain;
    /// <summary>
    /// 夺宝按钮.
    /// </summary>
    public LabelButtonWidget btnBuyDuoBao;
    /// <summary>
    /// 打开商店
    /// </summary>
    public ImageButtonWidget btnShop;
    /// <summary>
    /// 试驾按钮.
    /// </summary>
    public LabelButtonWidget btnTestDrive;
    /// <summary>
    /// 开关数组.
    /// </summary>
    public SwitchWidget[] switchArray;
    /// <summary>
    /// 赛车升级声音.
    /// </summary>
    public AudioSource soundUpgrade;
    public AudioClip soundContinue;

    /// <summary>
    /// Video button; Awake adds BtnViedoAdsClick to its NGUI onClick list.
    /// </summary>
    public UIButton BtnVideo;


    //---------------------------------------------------------------------------------------
    /// <summary>
    /// 特惠购主按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delBuyCarPackage;
    /// <summary>
    /// 商店回调
    /// </summary>
    public UIEventListener.VoidDelegate delShop;
    /// <summary>
    /// 任务回调
    /// </summary>
    public UIEventListener.VoidDelegate delTask;
    /// <summary>
    /// 上一辆赛车按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delSelectPrev;
    /// <summary>
    /// 下一辆赛车按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delSelectNext;
    /// <summary>
    /// 赛车购买与解锁按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delBuyCar;
    /// <summary>
    /// 直接进入赛车涂装按钮回调（未解锁赛车）.
    /// </summary>
    public UIEventListener.VoidDelegate delChangePaint;
    /// <summary>
    /// 赛车涂装按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delSwitchPaint;
    /// <summary>
    /// 赛车改装按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delUpgrade;
    /// <summary>
    /// 关闭界面按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delMain;
    /// <summary>
    /// 夺宝按钮按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delBuyDuoBao;
    /// <summary>
    /// 继续按钮按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delContinue;
    /// <summary>
    /// 试驾按钮按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate delTestDrive;

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Awake this instance.
    /// </summary>
    private void Awake()
    {
        //性能改装项显示
        progressMaxspeed.Init(i18n.GetString(StringData.STR_CAR_SPD), GameData.VAL_FULL_MAX_SPEED);
        progressAccele.Init(i18n.GetString(StringData.STR_CAR_ACC), GameData.VAL_FULL_ACCELE);
        progressControl.Init(i18n.GetString(StringData.STR_CAR_CON), GameData.VAL_FULL_CONTROL);

        // One tab is created per car class that MotorInfoModel reports, and UpdateCarInfo is
        // handed to the tab list as its callback.
        panClassTab.CreateTabList(MotorInfoModel.GetClassCount(), this.UpdateCarInfo);
        btnBuyCarPackage.SetLabel(i18n.GetString(StringData.STR_BTN_BUY_CARPACK));
        btnTask.SetLabel(i18n.GetString(StringData.STR_BTN_TASK));
        btnChangePaint.SetLabel(i18n.GetString(StringData.STR_BTN_CAR_PAINT));
        btnUpgrade.SetLabel(i18n.GetString(StringData.STR_BTN_CAR_UPGRADE));
        btnBuyDuoBao.SetLabel(i18n.GetString(StringData.STR_BTN_BUY_DUOBAO));
        btnTestDrive.SetLabel(i18n.GetString(StringData.STR_BTN_CAR_SHIJIA));

        // The static entry is reset to normal on every Awake, and its value is copied into
        // entryCurrent, which Start and ShowCarLocked read later; changing entry after this point
        // does not affect this instance.
        entry = (int)EntryEnum.normal;
        entryCurrent = entry;
        SettingController.isRacing = false;

        // The click handler is added to NGUI's onClick list rather than replacing it, so each
        // Awake adds one more handler to the button.
        BtnVideo.onClick.Add(new EventDelegate(BtnViedoAdsClick));
    }

    private void Start()
    {
        // Assigned before UpdateTaskCount is called further down in Start, so that call already
        // reaches this button.
        static_btnTask = btnTask;

        // Each delegate field's value is copied into its button at this point, so the delegates
        // must be assigned before Start runs; reassigning a field afterwards does not reach the
        // buttons, except btnMain, which ShowCarLocked rebinds.
        btnBuyCarPackage.SetDelegate(delBuyCarPackage);
        btnPrev.SetDelegate(delSelectPrev);
        btnNext.SetDelegate(delSelectNext);
        btnBuyCar.SetDelegate(delBuyCar);
        // The locked-car button shares the purchase callback with the buy button, so tapping
        // either one starts the same buy or unlock flow.
        btnLockCar.SetDelegate(delBuyCar);
        btnChangePaint.SetDelegate(delChangePaint);
        btnUpgrade.SetDelegate(delUpgrade);
        btnMain.SetDelegate(delMain);
        btnBuyDuoBao.SetDelegate(delBuyDuoBao);


        btnTask.SetDelegate(delTask);
        btnTestDrive.SetDelegate(delTestDrive);
        btnShop.SetDelegate(delShop);


        // Reports the total medal count against the overall scope and the daily medal count
        // against the inning scope, both with the "more" condition.
        TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.medal_amount.ToString(), GameSettings.CountMedal);
        TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.medal_amount.ToString(), GameSettings.DailyCountMedal);
        // Runs after both task reports so that the badge count includes any tasks they completed.
        UpdateTaskCount();

        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        // When the level requires a specific car, the class and item indices are forced to that
        // car, whether or not it is locked, so the tabs open on it.
        if (levelInfo.IsCarLimit)
        {
            // 指定选择目标（不判断锁定）.
            this.limitCarInfo = MotorInfoModel.GetMotorInfo(levelInfo.CarId);
            GameSettings.IndexCarClass = MotorInfoModel.GetCarClassIndex(limitCarInfo);
            GameSettings.IndexCarItem = MotorInfoModel.GetMotorItemIndex(limitCarInfo.Id);
        }
        //初始化性能品质指标
        performanceScoreRecommend = levelInfo.MotorInfo.PerformanceScoreBase;
        // Builds the recommendation text as the level's car-limit text, then the localized left
        // bracket, the recommended score and the right bracket. For example, with a base score of
        // 500 the text ends in the bracketed 500.
        labelCarRecommend.text = levelInfo.GetCarLimitShow() + i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_LEFT) + performanceScoreRecommend + i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_RIGHT);
        panClassTab.InitTab(GameSettings.IndexCarClass);
        // The recommended and current score labels are shown only for the normal entry.
        if (entryCurrent != (int)EntryEnum.normal)
        {
            labelCarRecommend.gameObject.SetActive(false);
            labelCarCurrent.gameObject.SetActive(false);
        }

        // The test-drive button ends up enabled only if a test chance exists, at least one car is
        // locked and fewer than two test chances are counted. For example, with CountTestChance at
        // 2 it is disabled.
        if (NeedShowTestCar())
        {
            if (GameSettings.HasTestChance == 1)
            {
                btnTestDrive.Enabled();
            }
            else
            {
                btnTestDrive.Disabled();
            }

        }
        else
        {
            btnTestDrive.Disabled();
        }
    }

    /// <summary>
    /// 是否需要显示试驾按钮.
    /// </summary>
    /// <returns>true, if show test car was needed, false otherwise.</returns>
    private bool NeedShowTestCar()
    {
        // Returns true only under the same three conditions; when a chance exists but no locked
        // car remains or the count has reached 2, it also disables the button as a side effect.
        if (GameSettings.HasTestChance == 1)
        {
            List<MotorInfo> lockedCarList = MotorInfoModel.GetLockedCarList();
            if (lockedCarList.Count > 0 && GameSettings.CountTestChance < 2)
            {
                return true;
            }
            else
            {
                btnTestDrive.Disabled();
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 设置合作者.
    /// </summary>
    /// <param name="controller">Controller.</param>
    /// <param name="commonController">Common controller.</param>
    public void SetNeededController(AbstractController controller, CommonController commonController)
    {
        // Stored here and also passed to the title bar; DisableView, EnableView and Show4Paint use
        // it, so this method has to run before any of them.
        this.commonController = commonController;
        titleBar.SetNeededController(controller, commonController);
    }

    /// <summary>
    /// 更新主角信息（包括经验分）.
    /// </summary>
    public void UpdateHeroInfo()
    {
        titleBar.UpdateHeroInfo(null);
    }

    /// <summary>
    /// 更新赛车信息.
    /// </summary>
    public void UpdateCarInfo()
    {
        // Every refresh starts from the model's current selection, so the class and item indices
        // in GameSettings must already point at the wanted car.
        MotorInfo carInfo = MotorInfoModel.GetSelected();
        carShowWidget.ShowCar(carInfo);
        imgLogo.spriteName = carInfo.ImgLogo;
        imgType.spriteName = carInfo.ImgPropertyType;
        // The line effect is built only when none exists yet and no delayed build is pending, so
        // switching cars repeatedly does not stack effects. ShowEffectLineInvoke then stores a
        // newly built effect in effectLine 0.3 seconds later.
        if (null == effectLine && !this.IsInvoking("ShowEffectLineInvoke"))
        {
            effectLine = ParticleConstant.ShowEffectLine(panProperty, panProperty.transform, imgLine);
            Invoke("ShowEffectLineInvoke", 0.3f);
        }
        labelCarName.text = i18n.GetString(carInfo.NameId);
        // The score label is updated before the bars and the lock state; none of these steps
        // depends on the others' results.
        UpdatePerformanceScore(carInfo);
        UpdateCarPerformance(carInfo);

        //设置标签选中状态
        panClassTab.SelectTab(GameSettings.IndexCarClass, GameSettings.IndexCarItem);

        //显示赛车锁定
        ShowCarLocked(carInfo);

        //切换到赛车涂装页面时刷新
        if (isPaintView)
        {
            // The paint controller is re-initialized only while the paint sub-screen is open, so
            // its contents follow the newly selected car.
            CarPaintController.GetInstance().Init();
        }
    }

    /// <summary>
    /// Sets the task badge to the number of tasks waiting to be collected; it does nothing before
    /// any CarView has run Start.
    /// </summary>
    public static void UpdateTaskCount()
    {
        if (static_btnTask != null)
        {
            static_btnTask.SetMarkValue(TaskInfoModel.GetCountWaitToGet());
        }
    }

    protected void ShowEffectLineInvoke()
    {
        effectLine = ParticleConstant.ShowEffectLine(panProperty, panProperty.transform, imgLine);
    }

    /// <summary>
    /// 装配赛车性能指标条数量.
    /// </summary>
    /// <param name="info">Info.</param>
    public void UpdateCarPerformance(MotorInfo info)
    {
        //性能指标数量
        progressMaxspeed.ResetLength(info.MaxSpeedFull, (int)(info.MaxSpeedFull / GameData.VAL_FULL_MAX_SPEED * PROGRESS_WIDTH));
        progressMaxspeed.SetValue(info.MaxSpeed);
        // Each bar's length is PROGRESS_WIDTH (160) scaled by the ratio of the car's full value to
        // the global full value and cast to int; for a ratio of 0.5 the bar is 80 long. The
        // preceding maximum-speed bar follows the same rule.
        progressAccele.ResetLength(info.AcceleFull, (int)(info.AcceleFull / GameData.VAL_FULL_ACCELE * PROGRESS_WIDTH));
        // Acceleration shows the car's Torque with one decimal place, so 3.456 is displayed as
        // 3.5; the other two bars use the default format.
        progressAccele.SetValue(info.Torque, "{0:F1}");
        progressControl.ResetLength(info.ControlFull, (int)(info.ControlFull / GameData.VAL_FULL_CONTROL * PROGRESS_WIDTH));
        progressControl.SetValue(info.Control);
    }

    /// <summary>
    /// 更新性能展示参数.
    /// </summary>
    /// <param name="carInfo">Car info.</param>
    public void UpdatePerformanceScore(MotorInfo carInfo)
    {
        // A null argument falls back to the selected car, so callers can pass null simply to
        // refresh the current one.
        if (carInfo == null)
        {
            carInfo = MotorInfoModel.GetSelected();
        }
        int performanceScore = carInfo.PerformanceScore;
        labelPerformanceScore.text = string.Format(i18n.GetString(StringData.STR_PERFORMANCE), carInfo.PerformanceScore, carInfo.PerformanceScoreFull);
        // The score is wrapped in NGUI color tags: green when it is at least the level's
        // recommended score and red otherwise, and "[-]" ends the color. For example, 480 against
        // a recommendation of 500 shows in red.
        labelCarCurrent.text = i18n.GetString(StringData.STR_CAR_CURRENT) +
            i18n.GetString(carInfo.NameId) +
            i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_LEFT) + (performanceScore >= performanceScoreRecommend ? "[00cc00]" : "[ff0000]") + performanceScore + "[-]" +
            i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_RIGHT);
    }

    /// <summary>
    /// 更新赛车涂装.
    /// </summary>
    /// <param name="info">Info.</param>
    public void UpdateCarPaint(PaintInfo info)
    {
        carShowWidget.UpdateCarPaint(info);
    }

    /// <summary>
    /// 更新赛车弋芙涂装.
    /// </summary>
    /// <param name="info">Info.</param>
    public void UpdateCarYiFuPaint(YiFuPaintInfo info)
    {
        carShowWidget.UpdateYiFuPaint(info);
    }

    /// <summary>
    /// 赛车锁定.
    /// </summary>
    /// <param name="info">Car info.</param>
    public void ShowCarLocked(MotorInfo info)
    {
        // Buttons are first reset to enabled and shown, so states set for the previously viewed
        // car do not carry over.
        btnChangePaint.Enabled();
        btnUpgrade.Enabled();
        btnMain.Show();
        if (info.Locked)
        {
            //锁定
            btnBuyCar.Show();
            btnLockCar.Show();
            // The buy button shows the price content looked up by the car's BuyId.
            btnBuyCar.ShowCurrencyContent(info.BuyId);
            // For a locked car the main button is rebound to the purchase callback.
            btnMain.SetDelegate(this.delBuyCar);
            btnChangePaint.Disabled();
            btnUpgrade.Disabled();
            switch (this.entryCurrent)
            {
                case (int)EntryEnum.normal:
                    break;
                case (int)EntryEnum.garage:
                    break;
                case (int)EntryEnum.test:
                    // The test entry hides both purchase buttons and lets the main button
                    // continue, even with a locked car.
                    btnBuyCar.Hide();
                    btnLockCar.Hide();
                    btnMain.SetDelegate(this.delContinue);
                    break;
            }
        }
        else
        {
            //解锁
            btnBuyCar.Hide();
            btnLockCar.Hide();
            btnChangePaint.Enabled();
            btnUpgrade.Enabled();
            switch (this.entryCurrent)
            {
                case (int)EntryEnum.normal:
                    // For an unlocked car on the normal entry, the main button continues with that
                    // car.
                    btnMain.SetDelegate(this.delContinue);
                    break;
                case (int)EntryEnum.garage:
                    // In the garage entry an unlocked car needs no main button, so it is hidden.
                    btnMain.Hide();
                    break;
                case (int)EntryEnum.test:
                    break;
            }
        }
    }

    /// <summary>
    /// 展现性能提升特效.
    /// </summary>
    public void ShowEffectUpgradePerformance()
    {
        if (null != effectUpgradePerformance01)
        {
            // The previous upgrade effect is destroyed first, so repeated upgrades do not leave
            // several effects on screen.
            UnityEngine.Object.Destroy(effectUpgradePerformance01);
        }
        // The new effect and sound are started 0.3 seconds later.
        Invoke("ShowEffectUpgradePerformanceInvoke", 0.3f);
    }

    /// <summary>
    /// 展现性能提升特效.
    /// </summary>
    protected void ShowEffectUpgradePerformanceInvoke()
    {
        effectUpgradePerformance01 = ParticleConstant.ShowEffectUpgradePerformance01(panSymbol, labelPerformanceScore.transform, labelPerformanceScore);
        // The upgrade sound plays only when the sound setting is ON; the particle effect is shown
        // either way.
        if (GameSettings.SoundSwitch == (int)GameSettings.SwitchEnum.ON)
        {
            soundUpgrade.Play();
        }
    }

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// 主要页显示装备界面标识.
    /// .
    /// </summary>
    /// <value><c>true</c> if is equip view; otherwise, <c>false</c>.</value>
    public bool IsEquipView
    {
        set
        {
            this.isEquipView = value;
        }
        get
        {
            return this.isEquipView;
        }
    }

    /// <summary>
    /// Show4s the equip.
    /// </summary>
    public void Show4Equip()
    {
        // Slides the title bar out and sets the main panel's target 1700 units to the left,
        // clearing the space for the equip screen.
        titleBar.gameObject.GetComponent<SwitchWidget>().Out();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1700f, 0f, 0f);
        this.isEquipView = true;
    }

    /// <summary>
    /// Hide4s the equip.
    /// </summary>
    public void Hide4Equip()
    {
        // Refreshes the task badge on return, since the equip screen may have changed task
        // progress.
        UpdateTaskCount();
        titleBar.gameObject.GetComponent<SwitchWidget>().In();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0f, 0f);
        this.isEquipView = false;
    }

    /// <summary>
    /// 主要页显示涂装界面标识.
    /// </summary>
    /// <value><c>true</c> if is paint view; otherwise, <c>false</c>.</value>
    public bool IsPaintView
    {
        set
        {
            this.isPaintView = value;
        }
        get
        {
            return this.isPaintView;
        }
    }

    /// <summary>
    /// Show4s the paint.
    /// </summary>
    public void Show4Paint()
    {
        // Switches the car display to its larger view and moves the main panel left and the lock
        // and switch panels right by 1700, off screen.
        commonController.carShowWidget.carShow.ShowMaxView();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1700f, 0f, 0f);
        panLock.GetComponent<SwitchWidget>().Pos = new Vector3(1700f, 0f, 0f);
        panSwitch.GetComponent<SwitchWidget>().Pos = new Vector3(1700f, 0f, 0f);
        titleBar.gameObject.GetComponent<SwitchWidget>().Out();
        // The back button's target is set 80 units below its current position, leaving its x and z
        // unchanged.
        titleBar.btnBack.gameObject.GetComponent<SwitchWidget>().Pos = new Vector3(titleBar.btnBack.transform.localPosition.x,
            titleBar.btnBack.transform.localPosition.y - 80f, titleBar.btnBack.transform.localPosition.z);
        this.isPaintView = true;
    }

    /// <summary>
    /// Hide4s the paint.
    /// </summary>
    public void Hide4Paint()
    {
        UpdateTaskCount();
        commonController.carShowWidget.carShow.ShowMiddleView();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0f, 0f);
        panLock.GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0f, 0f);
        panSwitch.GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0f, 0f);
        titleBar.gameObject.GetComponent<SwitchWidget>().In();
        // Returns the back button to its own PosIn rather than adding 80 back, so repeated
        // Show4Paint calls do not push it further down.
        titleBar.btnBack.gameObject.GetComponent<SwitchWidget>().Pos = titleBar.btnBack.gameObject.GetComponent<SwitchWidget>().PosIn;
        this.isPaintView = false;
    }

    /// <summary>
    /// 主要页显示改装界面标识.
    /// </summary>
    /// <value><c>true</c> if is upgrade view; otherwise, <c>false</c>.</value>
    public bool IsUpgradeView
    {
        set
        {
            this.isUpgradeView = value;
        }
        get
        {
            return this.isUpgradeView;
        }
    }

    /// <summary>
    /// Show4s the upgrade.
    /// </summary>
    /// <returns><c>true</c> 成功转换赛车容器视图，<c>false</c> otherwise.</returns>
    public bool Show4Upgrade()
    {
        // Panels move and the flag is set only if the car display agrees to switch; on false
        // nothing changes and the caller learns that the switch failed.
        if (carShowWidget.ViewUpgrade())
        {
            panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1700f, 0f, 0f);
            panSymbol.GetComponent<SwitchWidget>().Pos = new Vector3(1700f, 0f, 0f);
            titleBar.gameObject.GetComponent<SwitchWidget>().Out();
            Vector3 scaleAdaptVector = new Vector3(1f, 1f, 1f);
            if (labelPerformanceScore.GetComponent<AbstractWidget>().needAdapt)
            {
                // When the label needs adapting, its base position is scaled by the screen ratios;
                // for example, with ratioWidth 1.5 and ratioHeight 1, (-133, 178) becomes (-199.5,
                // 178).
                scaleAdaptVector = new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1f);
            }
            labelPerformanceScore.transform.localPosition = Vector3.Scale(new Vector3(-133f, 178f, 0f), scaleAdaptVector);
            this.isUpgradeView = true;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Hide4s the upgrade.
    /// </summary>
    /// <returns><c>true</c> 成功转换赛车容器视图，<c>false</c> otherwise.</returns>
    public bool Hide4Upgrade()
    {
        UpdateTaskCount();
        // Mirrors Show4Upgrade: it restores the panels only when the car display returns to its
        // normal view, placing the score label at (-333, 147) under the same scaling.
        if (carShowWidget.ViewNormal())
        {
            panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0f, 0f);
            panSymbol.GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0f, 0f);
            titleBar.gameObject.GetComponent<SwitchWidget>().In();
            Vector3 scaleAdaptVector = new Vector3(1f, 1f, 1f);
            if (labelPerformanceScore.GetComponent<AbstractWidget>().needAdapt)
            {
                scaleAdaptVector = new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1f);
            }
            labelPerformanceScore.transform.localPosition = Vector3.Scale(new Vector3(-333f, 147f, 0f), scaleAdaptVector);
            this.isUpgradeView = false;
            return true;
        }
        return false;
    }
    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Disables the view.
    /// </summary>
    public void DisableView()
    {
        // Forwards to the common controller, so SetNeededController must have been called before
        // this.
        commonController.DisableView();
    }

    /// <summary>
    /// Enables the view.
    /// </summary>
    public void EnableView()
    {
        commonController.EnableView();
    }

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Moves the in.
    /// </summary>
    public void MoveIn()
    {
        // Plays the In transition for every SwitchWidget in the inspector-assigned array; an empty
        // array does nothing.
        foreach (SwitchWidget temp in this.switchArray)
        {
            temp.In();
        }
    }

    /// <summary>
    /// Moves the out.
    /// </summary>
    public void MoveOut()
    {
        foreach (SwitchWidget temp in this.switchArray)
        {
            temp.Out();
        }
    }

    /// <summary>
    /// Shows the pan main.
    /// </summary>
    public void ShowPanMain()
    {
        // Reactivates the panel, restores depth 0 and its origin position, and sets the switch
        // target back to the origin.
        panMain.SetActive(true);
        panMain.GetComponent<UIPanel>().depth = 0;
        panMain.transform.localPosition = new Vector3(0f, 0f, 0f);
        titleBar.gameObject.GetComponent<SwitchWidget>().In();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Hides the pan main.
    /// </summary>
    public void HidePanMain()
    {
        UpdateTaskCount();
        // Deactivates the panel, drops it to depth -2, places it 600 units down and moves the
        // switch target to -1000 on x, so the panel is out of view even if another step
        // reactivates it.
        panMain.SetActive(false);
        panMain.GetComponent<UIPanel>().depth = -2;
        panMain.transform.localPosition = new Vector3(0f, -600f, 0f);
        titleBar.gameObject.GetComponent<SwitchWidget>().Out();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000f, 0f, 0f);
    }

    //---------------------------------------------------------------------------------------
    public GameObject ObjCarUpgrade
    {
        set
        {
            objCarUpgrade = value;
        }
        get
        {
            return objCarUpgrade;
        }
    }

    public GameObject ObjCarEquip
    {
        set
        {
            objCarEquip = value;
        }
        get
        {
            return objCarEquip;
        }
    }

    private void BtnViedoAdsClick()
    {
        // Asks the SDK manager singleton to show a video ad.
        SDKManager.Instance.ShowAdMob(eAdMobType.Video);
    }
}
