/*
 * Holds one motorbike's fixed configuration plus the player's state for it: lock, upgrade levels,
 * current paint and whether the rider wears the player's outfit. UpdateState reads the saved state
 * from GameSettings and rebuilds the current stats from the base values. It adds the per-level
 * steps from UpgradeInfoModel's array for this id. Level counts, next and full values, upgrade
 * purchase ids and the one-tap upgrade price are all worked out from that same array on every
 * access. The copy constructor and GetBaseCarInfo produce unupgraded copies.
 */
using UnityEngine;

/// <summary>
/// 摩托车配置信息 (MotorInfoData 的一项), 以及玩家的改装、涂装和解锁状态
/// </summary>
public class MotorInfo
{
    int id;
    string classType;               // 级别 D C B A S
    int nameId;                     // 名称
    string alias;                   // 模型名称
    string imgLogo;                 // 标志图片
    string propertyType;            // 特性 SPD IMP CTR
    string imgPropertyType;         // 特性图片
    MotorAnimation.MotorHeight isHighMotor;     // 车手坐姿
    bool locked;
    int buyId;

    // 未改装时的性能
    float maxSpeedBase;
    float torqueBase;
    float controlBase;

    // 当前性能 (含改装)
    float maxSpeed;
    float torque;
    float controllability;

    float shiftTorque;
    float maxTurn;
    float maxSteerAngle;

    // 改装等级
    int maxSpeedLevel;
    int acceleLevel;
    int controlLevel;

    PaintInfo paintCurrent;
    bool withHeroYiFu;              // 车手穿玩家选择的衣服

    public MotorInfo()
    {
    }

    /// <summary>
    /// 复制一辆车的配置: 未改装的性能, 没有涂装和车手衣服 (比赛时随机)
    /// </summary>
    public MotorInfo(MotorInfo source)
    {
        this.id = source.id;
        this.classType = source.classType;
        this.nameId = source.nameId;
        this.alias = source.alias;
        this.imgLogo = source.imgLogo;
        this.propertyType = source.propertyType;
        this.imgPropertyType = source.imgPropertyType;
        this.isHighMotor = source.isHighMotor;
        this.locked = source.locked;
        this.buyId = source.buyId;
        this.maxSpeedBase = source.maxSpeedBase;
        this.torqueBase = source.torqueBase;
        this.controlBase = source.controlBase;
        // Current stats take the base values, not the source's upgraded ones. Upgrade levels stay
        // 0, paintCurrent stays null and withHeroYiFu stays false, so YiFuPaintCurrent returns
        // null on such a copy.
        this.maxSpeed = source.maxSpeedBase;
        this.torque = source.torqueBase;
        this.controllability = source.controlBase;
        this.shiftTorque = source.shiftTorque;
        this.maxTurn = source.maxTurn;
        this.maxSteerAngle = source.maxSteerAngle;
    }

    public MotorInfo(int id, string classType, int nameId, string alias, string imgLogo,
        string propertyType, string imgPropertyType, float maxSpeed, float torque, float controllability,
        float shiftTorque, float maxTurn, float maxSteerAngle, MotorAnimation.MotorHeight isHighMotor,
        bool locked, int? buyId)
    {
        this.id = id;
        this.classType = classType;
        this.nameId = nameId;
        this.alias = alias;
        this.imgLogo = imgLogo;
        this.propertyType = propertyType;
        this.imgPropertyType = imgPropertyType;
        // Base and current values both start from the table value; upgrades are applied later by
        // UpdateState.
        this.maxSpeedBase = this.maxSpeed = maxSpeed;
        this.torqueBase = this.torque = torque;
        this.controlBase = this.controllability = controllability;
        this.shiftTorque = shiftTorque;
        this.maxTurn = maxTurn;
        this.maxSteerAngle = maxSteerAngle;
        this.isHighMotor = isHighMotor;
        this.locked = locked;
        // A null buyId is stored as -1.
        this.buyId = buyId.HasValue ? buyId.Value : -1;
        // Cars built from the table dress the rider in the player's chosen outfit by default.
        this.withHeroYiFu = true;
    }

    /// <summary>
    /// 读取玩家的解锁、改装和涂装记录
    /// </summary>
    public void UpdateState()
    {
        // Each Update call reads its own saved level by id. The saved paint index is used directly
        // as an index into PaintArray, so it must fall inside this car's paint list.
        this.locked = GameSettings.GetCarLocked(this);
        UpdateMaxSpeed();
        UpdateAccele();
        UpdateControl();
        UpdatePaintCurrent(GameSettings.GetIndexCarPaint(this));
    }

    public static string GetNameObj2Show(int id)
    {
        // Looks the car up by id in MotorInfoModel and returns its model name.
        return MotorInfoModel.GetMotorInfo(id).Alias;
    }

    #region 基本信息

    public int Id
    {
        get { return this.id; }
    }

    public string ClassType
    {
        get { return this.classType; }
    }

    public int NameId
    {
        get { return this.nameId; }
    }

    public string Alias
    {
        get { return this.alias; }
    }

    public string ImgLogo
    {
        get { return this.imgLogo; }
    }

    public string PropertyType
    {
        get { return this.propertyType; }
    }

    public string ImgPropertyType
    {
        get { return this.imgPropertyType; }
    }

    public MotorAnimation.MotorHeight IsHighMotor
    {
        get { return this.isHighMotor; }
    }

    public bool Locked
    {
        get { return this.locked; }
        set { this.locked = value; }
    }

    public int BuyId
    {
        get { return this.buyId; }
    }

    /// <summary>
    /// 未改装的车 (试驾、新手关使用), 保留当前涂装和车手衣服
    /// </summary>
    public MotorInfo GetBaseCarInfo
    {
        get
        {
            // The copy constructor drops paint and outfit, so they are copied back here. The same
            // PaintInfo object is shared, not cloned, and a new MotorInfo is built on every get.
            MotorInfo info = new MotorInfo(this);
            info.paintCurrent = this.paintCurrent;
            info.withHeroYiFu = this.withHeroYiFu;
            return info;
        }
    }

    #endregion

    #region 性能

    public float MaxSpeed
    {
        get { return this.maxSpeed; }
        set { this.maxSpeed = value; }
    }

    public float Torque
    {
        get { return this.torque; }
        set { this.torque = value; }
    }

    public float Controllability
    {
        get { return this.controllability; }
        set { this.controllability = value; }
    }

    /// <summary>
    /// Read-only alias of Controllability, used for the performance score.
    /// </summary>
    public float Control
    {
        get { return this.controllability; }
    }

    public float ShiftTorque
    {
        get { return this.shiftTorque; }
        set { this.shiftTorque = value; }
    }

    public float MaxTurn
    {
        get { return this.maxTurn; }
        set { this.maxTurn = value; }
    }

    public float MaxSteerAngle
    {
        get { return this.maxSteerAngle; }
    }

    public int PerformanceScore
    {
        // Score of the current, upgraded stats. PerformanceScoreBase scores the unupgraded values
        // and PerformanceScoreFull the values at top level.
        get { return GameData.GetCarPerformanceScore(MaxSpeed, Torque, Control); }
    }

    public int PerformanceScoreBase
    {
        get { return GameData.GetCarPerformanceScore(maxSpeedBase, torqueBase, controlBase); }
    }

    public int PerformanceScoreFull
    {
        get { return GameData.GetCarPerformanceScore(MaxSpeedFull, AcceleFull, ControlFull); }
    }

    #endregion

    #region 改装

    /// <summary>
    /// 每一级改装: UpgradeArray[i] 为从 i 级升到 i+1 级
    /// </summary>
    public UpgradeInfo[] UpgradeArray
    {
        // A fresh lookup by id on each access; every level, price and full value below goes
        // through it.
        get { return UpgradeInfoModel.GetUpgradeArray(id); }
    }

    // 升到 level 级时各项性能的值
    private float GetMaxSpeed(int level)
    {
        // Adds the first level steps to the base, stopping at the array length. Level 0 returns
        // the base value, and any level past the array length returns the full value. With a base
        // of 200 and steps 5 and 8, level 2 gives 213.
        UpgradeInfo[] upgradeArray = UpgradeArray;
        float value = maxSpeedBase;
        for (int i = 0; i < level && i < upgradeArray.Length; i++)
        {
            value += upgradeArray[i].Step2MaxSpeed;
        }
        return value;
    }

    private float GetAccele(int level)
    {
        UpgradeInfo[] upgradeArray = UpgradeArray;
        // Acceleration upgrades add to torque, so every Accele value is a torque value.
        float value = torqueBase;
        for (int i = 0; i < level && i < upgradeArray.Length; i++)
        {
            value += upgradeArray[i].Step2Accele;
        }
        return value;
    }

    private float GetControl(int level)
    {
        UpgradeInfo[] upgradeArray = UpgradeArray;
        float value = controlBase;
        for (int i = 0; i < level && i < upgradeArray.Length; i++)
        {
            value += upgradeArray[i].Step2Control;
        }
        return value;
    }

    // 升到 level+1 级的购买编号, 满级为 -1
    private int GetUpgradeBuyId(int level)
    {
        // level is the step bought next. At level == length, the top level, nothing is left to buy
        // and the result is -1.
        UpgradeInfo[] upgradeArray = UpgradeArray;
        if (level < upgradeArray.Length)
        {
            return upgradeArray[level].BuyIdNormal;
        }
        return -1;
    }

    public int MaxspeedLevelCount
    {
        // Levels run from 0 to the array length, so a 4-step array gives 5 levels. All three stats
        // share the same array and therefore the same count.
        get { return UpgradeArray.Length + 1; }
    }

    public int AcceleLevelCount
    {
        get { return UpgradeArray.Length + 1; }
    }

    public int ControlLevelCount
    {
        get { return UpgradeArray.Length + 1; }
    }

    public int MaxSpeedLevel
    {
        get { return this.maxSpeedLevel; }
    }

    public int AcceleLevel
    {
        get { return this.acceleLevel; }
    }

    public int ControlLevel
    {
        get { return this.controlLevel; }
    }

    public float MaxSpeedNext
    {
        // At top level this asks for one past the last level, and the loop cap turns that into the
        // full value.
        get { return GetMaxSpeed(maxSpeedLevel + 1); }
    }

    public float AcceleNext
    {
        get { return GetAccele(acceleLevel + 1); }
    }

    public float ControlNext
    {
        get { return GetControl(controlLevel + 1); }
    }

    public float MaxSpeedFull
    {
        // Count minus one is the top level, which equals the array length.
        get { return GetMaxSpeed(MaxspeedLevelCount - 1); }
    }

    public float AcceleFull
    {
        get { return GetAccele(AcceleLevelCount - 1); }
    }

    public float ControlFull
    {
        get { return GetControl(ControlLevelCount - 1); }
    }

    public int MaxSpeedBuyId
    {
        get { return GetUpgradeBuyId(maxSpeedLevel); }
    }

    public int AcceleBuyId
    {
        get { return GetUpgradeBuyId(acceleLevel); }
    }

    public int ControlBuyId
    {
        get { return GetUpgradeBuyId(controlLevel); }
    }

    public bool IsAllFull
    {
        get
        {
            // True when every stat has reached its top level. With an empty array each count is 1,
            // so this is already true at level 0.
            return maxSpeedLevel >= MaxspeedLevelCount - 1
                && acceleLevel >= AcceleLevelCount - 1
                && controlLevel >= ControlLevelCount - 1;
        }
    }

    /// <summary>
    /// 一键改装: 剩余各级改装价格的总和
    /// </summary>
    public BuyInfo RemainUpgradeBuyInfo
    {
        get
        {
            // Adds the price of each step still to buy for all three stats, looked up through
            // BuyInfoModel by the step's normal buy id. For example, speed at level 2 of 4 adds
            // the prices of steps 2 and 3, while a fully upgraded stat adds nothing.
            int total = 0;
            for (int level = maxSpeedLevel; level < MaxspeedLevelCount - 1; level++)
            {
                total += BuyInfoModel.GetInfo(GetUpgradeBuyId(level)).Currency;
            }
            for (int level = acceleLevel; level < AcceleLevelCount - 1; level++)
            {
                total += BuyInfoModel.GetInfo(GetUpgradeBuyId(level)).Currency;
            }
            for (int level = controlLevel; level < ControlLevelCount - 1; level++)
            {
                total += BuyInfoModel.GetInfo(GetUpgradeBuyId(level)).Currency;
            }
            return new BuyInfo(-1, GameData.ItemTypeEnum.coin.ToString(), total,
                GameData.ItemTypeEnum.upgrade.ToString(), 1, null, StringData.STR_UPGRADE_ALL);
        }
    }

    public void UpdateMaxSpeed()
    {
        // Reads the saved level by id and rebuilds the value from the base, so calling it again
        // after a purchase refreshes the stat.
        maxSpeedLevel = GameSettings.GetLevelMaxspeed(id);
        maxSpeed = GetMaxSpeed(maxSpeedLevel);
    }

    public void UpdateAccele()
    {
        acceleLevel = GameSettings.GetLevelAccele(id);
        torque = GetAccele(acceleLevel);
    }

    public void UpdateControl()
    {
        controlLevel = GameSettings.GetLevelControl(id);
        controllability = GetControl(controlLevel);
    }

    #endregion

    #region 涂装

    public PaintInfo[] PaintArray
    {
        get { return PaintInfoModel.GetPaintList(id); }
    }

    public PaintInfo PaintCurrent
    {
        get { return this.paintCurrent; }
    }

    public void UpdatePaintCurrent(int index)
    {
        // The index is not checked and must fall inside PaintArray for this id.
        this.paintCurrent = PaintArray[index];
    }

    public YiFuPaintInfo YiFuPaintArray
    {
        get { return YiFuPaintInfoModel.GetPaintList(id); }
    }

    public YiFuPaintInfo YiFuPaintCurrent
    {
        get
        {
            // The outfit comes from the player's global YiFuPaint setting, not from this car. Cars
            // without the flag, such as copies made by the copy constructor, return null.
            if (withHeroYiFu)
            {
                return YiFuPaintInfoModel.GetPaintInfoByIndex(GameSettings.YiFuPaint);
            }
            return null;
        }
    }

    #endregion
}
