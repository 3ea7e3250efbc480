/*
 * Holds shared race constants: road direction and prop enums, the design resolution, mode ids
 * taken from ModeInfoData, Unity layer numbers, tag strings, cooldowns and timers, sprite and icon
 * names, and lookup tables. It also has two helpers that read the currently selected level.
 */
using UnityEngine;
using System;

public class RaceConst
{    
    /// <summary>
    /// POSITIVE is an alias with the same value as Positive.
    /// </summary>
    public enum RoadDirection
    {
        Positive = 1,
        Reverse = -1,
        POSITIVE = Positive,
    }
    
    /// <summary>
    /// Equals the four non-negative members of RandomProperty; NONE (-1) is not counted.
    /// </summary>
    public const int PROP_COUNT = 4;
    
    public enum RandomProperty
    {
        /// <summary>
        /// None and Magnet are aliases of NONE and MANGENT.
        /// </summary>
        NONE = -1,
        MANGENT = 0,
        SHADOW = 1,
        NITRO = 2,
        POWER = 3,
        None = NONE,
        Magnet = MANGENT,
    }

    /// <summary>
    /// The design resolution has a 16:9 aspect ratio.
    /// </summary>
    public const float DESIGN_SCREEN_WIDTH = 960.0f;
    public const float DESIGN_SCREEN_HEIGHT = 540.0f;    
    
    public const int MODE_CIRCUIT_SINGLE_PLAYER = ModeInfoData.MODE_TIME;     // 独自跑圈: 计时赛
    public const int MODE_CIRCUIT_MULTI_PLAYER = ModeInfoData.MODE_RANK;      // 与电脑车跑圈: 排名赛

    public const int MAX_PLAYERS = 6;
    public const int MAX_CIRCLES = 3;
    public const int CRASH_POWER_LEVEL1 = 0;
    public const int CRASH_POWER_LEVEL2 = 1;
    public const int CRASH_POWER_LEVEL3 = 2;
    public const int CRASH_POWER_LEVEL4 = 3;
    
    public const float RADAR_DETECT_DISTANCE = 40.0f;
    public const float PROP_TIME_SUPER = 5.0f;
    public const float PROP_TIME_SHADOW = 5.0f;
    public const float PROP_TIME_MAGNET = 10.0f;

    public const float TRAFFIC_AGRESSIVE_FACTOR_MOST = 0.1f;
    public const float TRAFFIC_AGRESSIVE_FACTOR_NORMAL_ROAD = 0.2f;
    public const float TRAFFIC_AGRESSIVE_FACTOR_MOUTAIN_ROAD = 0.4f;
    
    public const float BARRICADE_DISAPPEAR_TIME = 0.5f;
    /// <summary>
    /// Unity layer indices in the range 0–31. SoundController.PlayCrash compares a hit layer
    /// against LAYER_Barricade.
    /// </summary>
    public const int LAYER_DEFAULT = 0;
    public const int LAYER_NOCOLLIDER = 4;
    public const int LAYER_3DLAYER = 8;
    public const int LAYER_2DLAYER = 9;    
    public const int LAYER_GROUND = 10;
    public const int LAYER_PLATFORM = 11;
    public const int LAYER_PROP = 12;
    public const int LAYER_COIN = 13;
    public const int LAYER_CAR = 14;
    public const int LAYER_CARLIGHT = 15;
    public const int LAYER_TRAFFICCAR = 16;
    public const int LAYER_TREE = 17;
    public const int LAYER_BILLBOARD = 18;
    public const int LAYER_ROCK = 19;
    public const int LAYER_BUILDING = 20;
    public const int LAYER_ROADSIDE = 21;
    public const int LAYER_POWER4 = 26;
    public const int LAYER_Barricade = 27;
    public const int LAYER_CHECKPOINT = 28;
    public const int LAYER_CRASHBOX = 30;
    public const int LAYER_GHOST = 31;
    
    public const string TAG_PROPNITRO = "PropNitro";
    public const string TAG_PROPBULLET = "PropBullet";
    public const string TAG_PROPMAGNET = "PropMagnet";
    public const string TAG_PROPDASH = "PropDash";
    public const string TAG_FIRE_BARRI = "FireBarri";
    
    public const float PROP_NITRO_CD = 5.0f;
    public const int PROP_BULLET_CD = 2;
    public const int PROP_SUPER_CD = 5;
    public const int PROP_MAGNET_CD = 15;
    
    public const int BUTTON_PRESS_DAMPING = 3;
    
    public const float NOCRASH_TIME = 1.0f;
    public const float NEEDRESET_SPEED = 20.0f;
    public const float NEEDRESET_STARTTIME = 7.0f;
    public const float CRASH_SPEED_MIN = 60.0f;
    public const float STRIKE_SPEED_MIN = 100.0f;
    /// <summary>
    /// N2O is an alias of NITRO and shares its value 0.
    /// </summary>
    public enum PropItemType
    {
        NITRO = 0,
        BULLET = 1,
        MAGNET = 2,
        DASH = 3,
        N2O = NITRO
    };
    
    /// <summary>
    /// Index i gives the sprite name for digit i, so the valid range is 0 to 9.
    /// </summary>
    public static readonly String[] spriteNums={
        "num_speed_0",
        "num_speed_1",
        "num_speed_2",
        "num_speed_3",
        "num_speed_4",
        "num_speed_5",
        "num_speed_6",
        "num_speed_7",
        "num_speed_8",
        "num_speed_9"
    };
    
    public static readonly Vector3 VERY_BIG_SPEED = new Vector3(0.0f, 0.0f, 1000.0f);
    
    /// <summary>
    /// Five entries, in the same order as raceModeNames: rank, time, impact, coin, survivor.
    /// </summary>
    public static readonly String[] raceModeIcons = new String[]
    {
        "ico_mode_rank",
        "ico_mode_time",
        "ico_mode_impact",
        "ico_mode_coin",
        "ico_mode_survivor"
    };
    
    /// <summary>
    /// i18n string ids, resolved to text by GetRaceModeName.
    /// </summary>
    private static readonly int[] raceModeNames = new int[]
    {
        StringData.STR_GAME_MODE_RANK, StringData.STR_GAME_MODE_TIME, StringData.STR_GAME_MODE_IMPACT, StringData.STR_GAME_MODE_COIN, StringData.STR_GAME_MODE_SURVIVOR
    };

    /// <summary>
    /// Result codes for how a race ended, numbered 0 to 2.
    /// </summary>
    public const int RACE_FINISHED_SUCCESS = 0;
    public const int RACE_FINISHED_NOTIME = 1;
    public const int RACE_FINISHED_NOLIFE = 2;
    
    /// <summary>
    /// A test level overrides id entirely. Otherwise id indexes raceModeNames, so only 0 to 4 are
    /// valid and any other value throws IndexOutOfRangeException.
    /// </summary>
    public static string GetRaceModeName(int id)
    {
        //这里判断是不是测试关卡
        if (RaceManager.levelConfig.info.IsTestLevel)
        {
            return i18n.GetString(StringData.STR_GAME_MODE_TEST);
        }

        return i18n.GetString(raceModeNames[id]);
    }

    public static readonly Vector3 Strike_Speed_Ratio_Power4 = new Vector3(30.0f, 35.0f, 0.3f);
    public static readonly Vector3 Strike_Speed_Ratio_Power3 = new Vector3(10.0f, 10.0f, 0.3f);

    /// <summary>
    /// RGBA components in the 0–1 range Unity uses.
    /// </summary>
    public static readonly Color colorNitro = new Color(0.0f, 0.41568628f, 1.0f, 0.96862745f);
    public static readonly Color colorSuper = new Color(1.0f, 0.0f, 0.0f, 0.96862745f);

    public const int NEWER_GUIDE_PROP_COUNT = 1;
    public const int NEWER_GUIDE_LEVEL = 0;
    public const float NEWER_GUIDE_FIRST_SEG_TIME = 27.0f;
    
    /// <summary>
    /// True when the selected level's Id equals NEWER_GUIDE_LEVEL, which is 0.
    /// </summary>
    public static bool IsNewGuideLevel
    {
        get
        {
            return LevelInfoModel.GetSelected().Id == NEWER_GUIDE_LEVEL;
        }
    }
    
    /// <summary>
    /// Twelve rows of three floats each, read as headBoxPositions[row, column] with the column from
    /// 0 to 2.
    /// </summary>
    public static readonly float[,] headBoxPositions = new float[,]
    {
        {1.921964f, 0.8055465f, 2.171213f},
        {1.397166f, 0.7475798f, 2.532578f},
        {1.642258f, 0.6413496f, 2.584393f},
        {1.851788f, 0.7611399f, 2.549098f},
        {1.6875f, 0.7171135f, 2.346148f},
        {1.72589f, 0.7110484f, 2.197136f},
        {1.653566f, 0.6517985f, 2.257744f},
        {2.140279f, 0.7898235f, 2.323419f},
        {1.821807f, 0.7542629f, 2.288427f},
        {1.716494f, 0.6393237f, 2.456445f},
        {2.00499f, 0.662127f, 2.234135f},
        {1.397166f, 0.7475798f, 2.532578f}
    };        
}
