/// <summary>
/// 玩家的操作输入, 由比赛界面提供给玩家的摩托车 (MotorControl.userInput)
/// </summary>
public interface UserControlInput
{
	// 转向: 负数向左, 正数向右
	float MotorSteer { get; }
}
