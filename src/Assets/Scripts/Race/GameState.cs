/// <summary>
/// 车手所处的比赛阶段 (MotorControl.CurrentState)
/// </summary>
public enum GameState
{
	prepare,	// 预览、倒计时
	start,		// 比赛开始
	/// <summary>
	/// Set by MotorControl.OnRaceFinished; Reset goes back to prepare.
	/// </summary>
	over		// 比赛结束
}
