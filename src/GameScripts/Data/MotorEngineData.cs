/// <summary>
/// 摩托车比赛时使用的引擎数据, 由 VehicleInfo 根据 MotorInfo 生成
/// </summary>
public class MotorEngineData
{
    //torque            扭矩, 决定加速能力
    //shiftTorque       氮气加速时的扭矩
    //maxTurn           最大转向速度
    //maxSpeed          最高速度
    //maxSteerAngle     最大倾斜(转向)角度
    //controllability   操控性
    //intelligent       电脑车手的智能
    //crashPower        撞击能力
    public float torque;
    public float shiftTorque;
    public float maxTurn;
    public float maxSpeed;
    public float maxSteerAngle;
    public float controllability;
    public float intelligent = 75;

    public int crashPower = 0;

    public MotorEngineData(float torque, float shiftTorque, float maxTurn, float maxSpeed, float maxSteerAngle, float controllability)
    {
        this.torque = torque;
        this.shiftTorque = shiftTorque;
        this.maxTurn = maxTurn;
        this.maxSpeed = maxSpeed;
        this.maxSteerAngle = maxSteerAngle;
        this.controllability = controllability;
    }
}
