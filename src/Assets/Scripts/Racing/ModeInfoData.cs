/*
 * ModeInfo describes one race mode: text ids for its name and description, two icon names, and two
 * values worked out once in the constructor. Those two values are whether the race checks the
 * destination and a background image name. ModeInfoData names the six mode ids and lists one
 * ModeInfo per mode in id order, so datas[MODE_TIME] is the time-trial entry and _ID_MAX equals
 * the table length.
 */
using UnityEngine;

// 模式表

public class ModeInfo
{
    private int id;                                         // 模式ID      #  1 2 3 4 5
    private int nameId;                                     // 模式名称ID  #  1 2 3 4 5
    private string img;                                     // 图标ID      #  1 2 3 4 5
    private string img1;                                     // 图标ID      #  1 2 3 4 5
    private int descId;                                     // 模式描述ID  #  1 2 3 4 5
    /// <summary>
    /// Fixed in the constructor from the id; changing Id later does not recompute it.
    /// </summary>
    private bool isNeedCheckDestination;                    // 是否触发目的地
    /// <summary>
    /// Also fixed at construction; assigning Img afterwards leaves this value as it was.
    /// </summary>
    private string imgLevelBG;                                // 背景

    public ModeInfo(int id, int nameId, string img, string img1, int descId)
    {
        this.id = id;
        this.nameId = nameId;
        this.img = img;
        this.img1 = img1;
        this.descId = descId;

        // Rank, time and survivor races check the destination; impact, coin, drift and any unknown
        // id do not.
        switch (id)
        {
            case ModeInfoData.MODE_RANK:     //排名赛
                isNeedCheckDestination = true;
                break;
            case ModeInfoData.MODE_TIME:     //计时赛
                isNeedCheckDestination = true;
                break;
            case ModeInfoData.MODE_IMPACT:     //撞击模式
                isNeedCheckDestination = false;
                break;
            case ModeInfoData.MODE_COIN:     //收藏模式
                isNeedCheckDestination = false;
                break;
            case ModeInfoData.MODE_SURVIVOR:     //生存模式
                isNeedCheckDestination = true;
                break;
            case ModeInfoData.MODE_DRIFT:     //漂移模式
                isNeedCheckDestination = false;
                break;

            default:
                isNeedCheckDestination = false;
                break;
        }

        // String.Replace is case-sensitive and replaces every match: "img_Map_Icon_2" contains
        // "Ico" but no "ico", so it is kept unchanged.
        imgLevelBG = img.Replace("ico", "img");
    }

    public bool IsNeedCheckDestination
    {
        get
        {
            return isNeedCheckDestination;
        }
    }

    public string ImgLevelBG
    {
        get
        {
            return imgLevelBG;
        }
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

    public int NameId
    {
        get
        {
            return nameId;
        }
        set
        {
            nameId = value;
        }
    }

    public string Img
    {
        get
        {
            return img;
        }
        set
        {
            img = value;
        }
    }

    public string Img1
    {
        get
        {
            return img1;
        }
        set
        {
            img1 = value;
        }
    }

    public int DescId
    {
        get
        {
            return descId;
        }
        set
        {
            descId = value;
        }
    }
}

public class ModeInfoData
{
    public const int MODE_RANK = 0;
    public const int MODE_TIME = 1;
    public const int MODE_IMPACT = 2;
    public const int MODE_COIN = 3;
    public const int MODE_SURVIVOR = 4;
    public const int MODE_DRIFT = 5;
    public const int _ID_MAX = 6;

    /// <summary>
    /// Entries sit at the index equal to their id; drift reuses the rank entry's two icon names.
    /// </summary>
    public static readonly ModeInfo[] datas = new ModeInfo[]{
        new ModeInfo(MODE_RANK, 87, "img_Map_Icon_2", "Motor_Ico_Level01", 95),         //  排名赛        ico_mode_01    mode_icon_01      111
        new ModeInfo(MODE_TIME, 88, "img_Map_Icon_5", "Motor_Ico_Level02", 96),         //  计时赛        ico_mode_02    mode_icon_02      112     
        new ModeInfo(MODE_IMPACT, 89, "img_Map_Icon_3", "Motor_Ico_Level05", 97),       //  碰撞赛        ico_mode_03    mode_icon_03      113
        new ModeInfo(MODE_COIN, 90, "img_Map_Icon_1", "Motor_Ico_Level03", 98),         //  集金币        ico_mode_04    mode_icon_04      114
        new ModeInfo(MODE_SURVIVOR, 91, "img_Map_Icon_4", "Motor_Ico_Level04", 99),     //  淘汰赛        ico_mode_05    mode_icon_05      115
        new ModeInfo(MODE_DRIFT, 92, "img_Map_Icon_2", "Motor_Ico_Level01", 100)        //  漂移赛        ico_mode_06    mode_icon_06      116
    };

}
