/// <summary>
/// 比赛结算方式
/// </summary>
public class RewardAmountType
{
    /// <summary>
    /// Zero is also the default of an unset int field.
    /// </summary>
    public const int NEXT_LEVEL_UNLOCKED = 0;       // 过关后解锁下一关
}
