/// <summary>
/// 比赛模式: 生涯赛 / 快速赛
/// </summary>
public class RacingModeType
{
    public const int CAREER = (int)GameData.RaceModeEnum.CAREER;
    public const int QUICK = (int)GameData.RaceModeEnum.QUICK;
}
