/// <summary>
/// 游戏配置数据的加载和查询
/// </summary>
public class MetaData
{
    private static bool isLoaded = false;

    /// <summary>
    /// 加载摩托车和关卡数据 (读取玩家的解锁、改装、涂装、奖章记录), 只加载一次
    /// </summary>
    public static void LoadDatas()
    {
        if (isLoaded)
        {
            return;
        }

        // 摩托车: 按级别分组, 以及各级别的展示车
        MotorInfoModel.Initialize();
        MotorInfoModel.Initialize(null);

        // 关卡: 按章节分页
        LevelInfoModel.Initalize();

        isLoaded = true;
    }

    /// <summary>
    /// 按比赛模式和序号查找关卡, 生涯赛之外没有关卡表
    /// </summary>
    public static LevelInfo QueryLevelInfo(int raceMode, int index)
    {
        if (RacingModeType.CAREER == raceMode)
        {
            return LevelInfoModel.QueryLevelInfo(LevelType.CAREER, index);
        }
        return null;
    }
}
