/*
 * PropCarInfo holds one prop-car setting: an id, spawn probabilities for six vehicle kinds and a
 * refresh time. PropCarInfoData names the setting ids and lists the settings, which are not in id
 * order. datas[1] has id TRAFFIC_NORMAL (2) and datas[2] has TRAFFIC_IMPACT (1), so a lookup by
 * position and one by id find different rows.
 */
using UnityEngine;

// 道具车表

public class PropCarInfo
{
    private int id;                    // 道具车编号
    private float rateTaxi;             // 出现出租车的概率
    private float rateFamilyCar;          // 出现轿车的概率
    private float rateSchoolBus;        // 出现校车的概率
    private float rateBus;              // 出现公交车的概率
    private float rateTrack;            // 出现货车的概率
    /// <summary>
    /// Exposed through the RateCashTruck property.
    /// </summary>
    private float rateCashTrunk;
    private int refreshTime;            // 道具车刷新时间      # 1 5

    /// <summary>
    /// Leaves every field zero, the same values as the TRAFFIC_NONE row.
    /// </summary>
    public PropCarInfo() { }

    public PropCarInfo(int id,
        float rateTaxi, float rateFamilyCar, float rateSchoolBus, float rateBus, float rateTrack, float rateCashTrunk,
        int refreshTime)
    {
        this.id = id;
        this.rateTaxi = rateTaxi;
        this.rateFamilyCar = rateFamilyCar;
        this.rateSchoolBus = rateSchoolBus;
        this.rateBus = rateBus;
        this.rateTrack = rateTrack;
        this.rateCashTrunk = rateCashTrunk;
        this.refreshTime = refreshTime;
    }

    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public float RateTaxi
    {
        get
        {
            return rateTaxi;
        }
        set
        {
            rateTaxi = value;
        }
    }

    public float RateFamilyCar
    {
        get
        {
            return rateFamilyCar;
        }
        set
        {
            rateFamilyCar = value;
        }
    }

    public float RateSchoolBus
    {
        get
        {
            return rateSchoolBus;
        }
        set
        {
            rateSchoolBus = value;
        }
    }

    public float RateBus
    {
        get
        {
            return rateBus;
        }
        set
        {
            rateBus = value;
        }
    }

    public float RateTrack
    {
        get
        {
            return rateTrack;
        }
        set
        {
            rateTrack = value;
        }
    }

    public float RateCashTruck
    {
        get
        {
            return rateCashTrunk;
        }
        set
        {
            rateCashTrunk = value;
        }
    }

    public int RefreshTime
    {
        get
        {
            return refreshTime;
        }
        set
        {
            refreshTime = value;
        }
    }
}

public class PropCarInfoData
{
    public const int TRAFFIC_NONE = 0;
    public const int TRAFFIC_IMPACT = 1;
    public const int TRAFFIC_NORMAL = 2;
    public const int _ID_MAX = 9;

    /// <summary>
    /// In both non-zero rows the six rates add up to 1: 0.3 + 0.2 + 0.2 + 0.1 + 0.1 + 0.1 and 0.4 +
    /// 0.4 + 4 × 0.05.
    /// </summary>
    public static readonly PropCarInfo[] datas = new PropCarInfo[]{
        new PropCarInfo(TRAFFIC_NONE, 0, 0, 0, 0, 0, 0, 0), //关闭表示关闭道具车
        new PropCarInfo(TRAFFIC_NORMAL, 0.3f, 0.2f, 0.2f, 0.1f, 0.1f, 0.1f, 1), // 5s
        new PropCarInfo(TRAFFIC_IMPACT, 0.4f, 0.4f, 0.05f, 0.05f, 0.05f, 0.05f, 1)//5s
    };
}
