/// <summary>
/// 关卡中电脑车手的配置信息 (PlayerInfoData 的一行)
/// </summary>
public class PlayerInfo
{
    int levelId;            // 所在关卡
    int motorId;            // 驾驶的摩托车
    int nameId;             // 车手名字
    string imgHead;         // 车手头像
    float intelligent;      // 智能
    float maxSpeed;         // 最高速度
    float maxTurn;          // 最大转向速度
    float shiftTorque;      // 氮气扭矩
    float torque;           // 扭矩

    /// <summary>
    /// Cache behind MotorInfo; null until that property is first read.
    /// </summary>
    MotorInfo motorInfo;

    public PlayerInfo(int levelId, int index, int motorId, int nameId, string imgHead,
        float intelligent, float maxSpeed, float maxTurn, float shiftTorque, float torque)
    {
        this.levelId = levelId;
        this.motorId = motorId;
        this.nameId = nameId;
        this.imgHead = imgHead;
        this.intelligent = intelligent;
        this.maxSpeed = maxSpeed;
        this.maxTurn = maxTurn;
        this.shiftTorque = shiftTorque;
        this.torque = torque;
    }

    public int LevelId
    {
        get
        {
            return this.levelId;
        }
    }

    public int MotorId
    {
        get
        {
            return this.motorId;
        }
    }

    public int NameId
    {
        get
        {
            return this.nameId;
        }
    }

    public string ImgHead
    {
        get
        {
            return this.imgHead;
        }
    }

    public float Intelligent
    {
        get
        {
            return this.intelligent;
        }
    }

    /// <summary>
    /// 车手驾驶的摩托车: 该车的副本, 性能换成本关车手的数值 (不带涂装, 比赛时随机)
    /// </summary>
    public MotorInfo MotorInfo
    {
        get
        {
            // Built only on the first read; every later read returns the same object, so changes
            // made to it persist for this driver.
            if (motorInfo == null)
            {
                motorInfo = new MotorInfo(MotorInfoModel.GetMotorInfo(motorId));
                // Only these four values are replaced; everything else in the copy comes from the
                // motorcycle with motorId, and intelligent stays on this class rather than the
                // copy.
                motorInfo.MaxSpeed = maxSpeed;
                motorInfo.MaxTurn = maxTurn;
                motorInfo.ShiftTorque = shiftTorque;
                motorInfo.Torque = torque;
            }
            return motorInfo;
        }
    }
}
