/*
 * RaceConfig carries the settings of one race, and GetLevelConfig builds it from a LevelInfo. It
 * separates the hero from the level's player list so AIs holds only computer vehicles, maps the
 * level's direction flag to a RoadDirection and picks the time limit by mode. The static raceMode
 * and settleWay are shared by every race rather than stored per config.
 */
using System.Collections.Generic;

public class RaceConfig
{
    public static int raceMode = RacingModeType.CAREER;             // 背下个背景  在初始是创建

    public static int settleWay = RewardAmountType.NEXT_LEVEL_UNLOCKED;        // 排名赛

    public int mode;            // 比赛类型：circuit time race  etc
    public int conditionPass;   // 通过该关卡的条件  排名赛（第几名）显示于Result右边。生涯模式选关：排名（第几名）
    public int timeLimitation;  // 限定时间（单位：秒）显示于Result右边。生涯模式选关：限时（秒）, 由TimeAttackMode, SurvivalMode使用
    public int circles;         // 比赛圈数  显示于Result右边。生涯模式选关：圈数

    public string roadName;     // 地图名
    public RaceConst.RoadDirection direction;       // 赛道的方向  显示于SetLevelUI

    public VehicleInfo[] AIs;       // 电脑车信息

    public int trafficId;           // 阻力车
    public int propId;               // 道具车
    public int coinId;                               // 金币

    public LevelInfo info;

    /// <summary>
    /// Parameters come as circles, timeLimit, pass, unlike the field order, so callers must keep
    /// that sequence.
    /// </summary>
    public RaceConfig(LevelInfo info, int mode, int circles,
        int timeLimit, int pass,
        string roadName,
        RaceConst.RoadDirection direction,
        VehicleInfo[] ais,
        int trafficId, int propId, int coinId)
    {
        this.info = info;
        this.mode = mode;
        this.timeLimitation = timeLimit;
        this.circles = circles;
        this.roadName = roadName;
        this.direction = direction;
        this.AIs = ais;
        this.trafficId = trafficId;
        this.conditionPass = pass;
        this.propId = propId;
        this.coinId = coinId;
    }

    /// <summary>
    /// Leaves timeLimitation, conditionPass, trafficId, propId and coinId at 0 and roadName null.
    /// </summary>
    public RaceConfig(LevelInfo info, int circles, int mode = RaceConst.MODE_CIRCUIT_SINGLE_PLAYER,
        RaceConst.RoadDirection direction = RaceConst.RoadDirection.POSITIVE, VehicleInfo[] ais = null)
    {
        this.info = info;
        this.mode = mode;
        this.direction = direction;
        this.circles = circles;
        this.AIs = ais;
    }

    /// <summary>
    /// Treats a null AIs array as no AI racers.
    /// </summary>
    public int GetAICount()
    {
        if (AIs == null)
            return 0;
        else
        {
            return AIs.Length;
        }
    }

    public static RaceConfig GetLevelConfig(LevelInfo info)
    {
        List<VehicleInfo> vehicles = info.PlayerList;
        var heroIndex = -1;
        for (int i = 0; i < vehicles.Count; ++i)
        {
            if (vehicles[i].isHero)
            {
                heroIndex = i;
                break;
            }
        }
        // Only the first vehicle flagged isHero is removed; with no hero every vehicle becomes an
        // AI.
        if (heroIndex >= 0)
            vehicles.RemoveAt(heroIndex);
        var aiArray = vehicles.ToArray();

        var direction = info.IsDirectionPositive ? RaceConst.RoadDirection.Positive : RaceConst.RoadDirection.Reverse;

        // Circuit modes pass ConditionPass as both time limit and pass condition, so a circuit
        // level with ConditionPass 3 gets timeLimitation 3, which Mode_Servival compares against
        // total time. Other modes take TimeLimit, and CoinQuantity goes into coinId.
        if (info.ModeId == RaceConst.MODE_CIRCUIT_SINGLE_PLAYER || info.ModeId == RaceConst.MODE_CIRCUIT_MULTI_PLAYER)
        {
            return new RaceConfig(info,
                info.ModeId,
                info.Round,
                info.ConditionPass,
                info.ConditionPass,
                info.MapId,
                direction,
                aiArray,
                info.TrafficId,
                info.PropId,
                info.CoinQuantity);
        }
        else
        {
            return new RaceConfig(info,
                info.ModeId,
                info.Round,
                info.TimeLimit,
                info.ConditionPass,
                info.MapId,
                direction,
                aiArray,
                info.TrafficId,
                info.PropId,
                info.CoinQuantity);
        }
    }
}
