/// <summary>
/// 比赛结果 (RaceManager.Finished 的参数)
/// </summary>
public class GameConst
{
    /// <summary>
    /// MotorPlayer.CheckFinish passes 0 on a finish, not this value.
    /// </summary>
    public const int RACE_RESULT_FAIL = 1;      // 比赛失败: 超时或生命耗尽
}
