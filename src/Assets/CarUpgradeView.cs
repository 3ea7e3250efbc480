/*
 * Upgrade panel for the selected motor. It has rows for max speed, acceleration, control and
 * crash, and a one-tap max button whose label shows the remaining total cost, recomputed every
 * frame. Button delegates set on this view before Awake are handed to the rows. Start sizes each
 * progress bar by its level count and fills in the values. The controller calls the Update methods
 * after a successful purchase. After each update CheckFull may remove the max button and complete
 * the upgrade task.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarUpgradeView : AbstractView
{

    /// <summary>
    /// Passed to ResetLayout with each stat's level count to lay out the progress segments.
    /// </summary>
    private const int PROGRESS_WIDTH = 174;
    private const int PROGRESS_SPACE = -2;

    // The motor be selected
    private MotorInfo motorInfo;
    private CarShowWidget carshowwidget;
    
    public UILabel labelTitle;
    public ItemUpgradeWidget itemMaxspeed;
    public ItemUpgradeWidget itemAccele;
    public ItemUpgradeWidget itemControl;
    public ItemUpgradeWidget itemCrash;
    
    public LabelButtonWidget btnUpgradeMax;
    public UILabel MAX;

    //  delegates
    public UIEventListener.VoidDelegate delUpgradeMaxspeed;
    public UIEventListener.VoidDelegate delUpgradeAccele;
    public UIEventListener.VoidDelegate delUpgradeControl;
    public UIEventListener.VoidDelegate delUpgradeCrash;
    public UIEventListener.VoidDelegate delUpgradeMax;

    private void Awake()
    {
        this.labelTitle.text = i18n.GetString(StringData.STR_UPGRADE_TITLE);

        // Init receives each delegate as it is when Awake runs, so the delegates must be assigned
        // before this point.
        this.itemMaxspeed.Init(i18n.GetString(StringData.STR_CAR_SPD), i18n.GetString(StringData.STR_UPGRADE_SPD_INFO), delUpgradeMaxspeed);
        this.itemAccele.Init(i18n.GetString(StringData.STR_CAR_ACC), i18n.GetString(StringData.STR_UPGRADE_ACC_INFO), delUpgradeAccele);
        this.itemControl.Init(i18n.GetString(StringData.STR_CAR_CON), i18n.GetString(StringData.STR_UPGRADE_CON_INFO), delUpgradeControl);
        this.itemCrash.Init(i18n.GetString(StringData.STR_CAR_IMP), i18n.GetString(StringData.STR_UPGRADE_IMP_INFO), delUpgradeCrash);
    }

    private void Update()
    {
        this.MAX.text = this.RemainUpgradeCost.ToString();
    }

    // Use this for initialization
    void Start()
    {
        //设置各个升级按钮功能
        this.btnUpgradeMax.SetDelegate(this.delUpgradeMax);
        motorInfo = MotorInfoModel.GetSelected();
        if (motorInfo.IsAllFull)
            btnUpgradeMax.Remove();

        //设置小块数量,用以判断各个属性是否已满级
        this.itemMaxspeed.ResetLayout(this.motorInfo.MaxspeedLevelCount, CarUpgradeView.PROGRESS_SPACE, CarUpgradeView.PROGRESS_WIDTH);
        this.UpdateMaxspeed(this.motorInfo);
        this.itemAccele.ResetLayout(this.motorInfo.AcceleLevelCount, CarUpgradeView.PROGRESS_SPACE, CarUpgradeView.PROGRESS_WIDTH);
        this.UpdateAccele(this.motorInfo);
        this.itemControl.ResetLayout(this.motorInfo.ControlLevelCount, CarUpgradeView.PROGRESS_SPACE, CarUpgradeView.PROGRESS_WIDTH);
        this.UpdateControl(this.motorInfo);
    }

    /// <summary>
    /// Adds up the currency of every remaining normal upgrade step across the three stats. Each
    /// loop runs from the current level up to count - 2, so a stat at level 2 of 5 contributes
    /// steps 2 and 3. All three loops index the same UpgradeArray by level. The float sum is
    /// truncated to int.
    /// </summary>
    public int RemainUpgradeCost
    {
        get
        {
            MotorInfo motorInfo = MotorInfoModel.GetSelected();
            List<BuyInfo> buyArray = new List<BuyInfo>() { };
            for (int i = motorInfo.MaxSpeedLevel; i < motorInfo.MaxspeedLevelCount - 1; i++)
            {
                buyArray.Add(BuyInfoModel.GetInfo(motorInfo.UpgradeArray[i].BuyIdNormal));
            }

            for (int i = motorInfo.AcceleLevel; i < motorInfo.AcceleLevelCount - 1; i++)
            {
                buyArray.Add(BuyInfoModel.GetInfo(motorInfo.UpgradeArray[i].BuyIdNormal));
            }

            for (int i = motorInfo.ControlLevel; i < motorInfo.ControlLevelCount - 1; i++)
            {
                buyArray.Add(BuyInfoModel.GetInfo(motorInfo.UpgradeArray[i].BuyIdNormal));
            }

            //用于显示一键升级
            float total = 0f;
            foreach (BuyInfo buyInfo in buyArray)
                total += buyInfo.Currency;
            return (int)total;
        }
    }

    //Update the motorInfo's upgrade information
    #region  UpdateMaxspeed
    public void UpdateMaxspeed(MotorInfo info)
    {
        // Passes the current level, the current and next values as text, and the buy id to the
        // row. CheckFull then runs after the change.
        this.itemMaxspeed.UpdateValue(info.MaxSpeedLevel, info.MaxSpeed.ToString(), info.MaxSpeedNext.ToString(), info.MaxSpeedBuyId);
        this.CheckFull(info);
    }
    #endregion

    #region UpdateAccele
    public void UpdateAccele(MotorInfo info)
    {
        this.itemAccele.UpdateValue(info.AcceleLevel, info.Torque.ToString(), info.AcceleNext.ToString(), info.AcceleBuyId);
        this.CheckFull(info);
    }
    #endregion

    #region UpdateControl

    public void UpdateControl(MotorInfo info)
    {
        this.itemControl.UpdateValue(info.ControlLevel, info.Control.ToString(), info.ControlNext.ToString(), info.ControlBuyId);
        this.CheckFull(info);
    }
    #endregion

    /// <summary>
    /// Called after every stat update, including three times in a row during the max upgrade. The
    /// button check limits the removal and task completion to while the button is still enabled.
    /// </summary>
    private void CheckFull(MotorInfo info)
    {
        // 满级，为GUI上隐藏按钮做使用
        if (this.btnUpgradeMax.IsEnable && info.IsAllFull)
        {
            this.btnUpgradeMax.Remove();
            // 激活极限改装进度
            TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.car_upgrade.ToString(), info.Id);
        }
    }
}
