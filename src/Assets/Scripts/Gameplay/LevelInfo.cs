/*
 * Holds one level's configuration and runtime state. The constructor copies table values, stores a
 * null chapter or motor id as -1, turns the coin-quantity string into a CoinQuantityEnum value,
 * and looks up the matching AwardInfo. UpdateState must run before the runtime members are read:
 * it fills the lock, medal and new flags from GameSettings, trims the player list, and resolves
 * the chapter, mode and motor info. PlayerList and GetConditionPassShow depend on that state. The
 * condition methods turn medal thresholds into localized text according to the level's mode.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// 关卡配置信息
/// </summary>
public class LevelInfo
{
    #region 枚举定义

    /// <summary>
    /// 巡物星级
    /// </summary>
    public enum StarRankEnum
    {
        one = 0,
        two = 1,
        three = 2
    }

    /// <summary>
    /// 关卡属于哪个模式
    /// </summary>
    public enum LevelModeEnum
    {
        guide = 0,
        career = 1,
        zombie = 2,
        test = 3
    }

    /// <summary>
    /// 金币数量等级
    /// </summary>
    public enum CoinQuantityEnum
    {
        /// <summary>
        /// The constructor uses UNKNOWN when the coin string matches none of the three names below.
        /// </summary>
        UNKNOWN = 0,
        COIN_NONE = 1,	//没有金币
        COIN_FEW = 2,	//金币少
        COIN_MUCH = 3	//金币多
    }

    #endregion

    int id;
    int chapterId;
    int nameLevelId;
    string belong;
    int nameMapId;
    string mapId;
    string mapImg;
    int difficulty;
    int modeId;
    /// <summary>
    /// The constructor fills these from its copper, silver and gold arguments, in that order.
    /// </summary>
    int conditionOneStar;
    int conditionTwoStar;
    int conditionThreeStar;
    int timeLimit;
    int propId;
    int trafficId;
    /// <summary>
    /// Holds the int value of a CoinQuantityEnum member.
    /// </summary>
    int coinQuantity;
    bool isDirectionPositive;
    int round;
    bool isCarLimit;
    int motorId;
    int countPlayer;
    float ratioAI;
    float ratioTime;

    AwardInfo awardInfo;
    ChapterInfo chapterInfo;
    ModeInfo modeInfo;
    MotorInfo motorInfo;

    /// <summary>
    /// UpdateState fills this array, which holds at most countPlayer entries.
    /// </summary>
    PlayerInfo[] playerArray;
    /// <summary>
    /// The PlayerList getter builds this list from playerArray on first read and then caches it, so
    /// later changes to playerArray do not reach it unless the list is reset to null.
    /// </summary>
    public List<VehicleInfo> playerList;

    public LevelInfo()
    {

    }

    public LevelInfo(int id, int? chapterId, int nameLevelId, string belong, int nameMapId, string mapId,
        string mapImg, int difficulty, int modeId, int conditionGold, int conditionSilver, int conditionCopper,
        int timeLimit, int propId, int trafficId, string coinQuantityStr, bool isDirectionPositive,
        int round, bool isCarLimit, int? motorId, int countPlayer, float ratioAI, float ratioTime)
    {
        this.id = id;
        // A chapter id of -1 means the level has no chapter, and SetSerialNum checks for this
        // case.
        this.chapterId = chapterId == null ? -1 : (int)chapterId;
        this.nameLevelId = nameLevelId;
        this.belong = belong;
        this.nameMapId = nameMapId;
        this.mapId = mapId;
        this.mapImg = mapImg;
        this.difficulty = difficulty;
        this.modeId = modeId;
        // Gold maps to three stars, silver to two and copper to one.
        this.conditionThreeStar = conditionGold;
        this.conditionTwoStar = conditionSilver;
        this.conditionOneStar = conditionCopper;
        this.timeLimit = timeLimit;
        this.propId = propId;
        this.trafficId = trafficId;

        // The match is exact and case-sensitive against the enum names, so "COIN_FEW" matches but
        // "coin_few" falls through to UNKNOWN.
        if (coinQuantityStr.Equals(CoinQuantityEnum.COIN_NONE.ToString())) //没有金币
        {
            this.coinQuantity = (int)CoinQuantityEnum.COIN_NONE;
        }
        else if (coinQuantityStr.Equals(CoinQuantityEnum.COIN_FEW.ToString())) //金币少
        {
            this.coinQuantity = (int)CoinQuantityEnum.COIN_FEW;
        }
        else if (coinQuantityStr.Equals(CoinQuantityEnum.COIN_MUCH.ToString())) //金币多
        {
            this.coinQuantity = (int)CoinQuantityEnum.COIN_MUCH;
        }
        else
        {
            this.coinQuantity = (int)CoinQuantityEnum.UNKNOWN;
        }

        this.isDirectionPositive = isDirectionPositive;
        this.round = round;
        this.isCarLimit = isCarLimit;
        this.motorId = motorId == null ? -1 : (int)motorId;
        this.countPlayer = countPlayer;
        this.ratioAI = ratioAI;
        this.ratioTime = ratioTime;

        //读取关卡关联的奖励信息
        foreach (AwardInfo i in AwardInfoData.datas)
        {
            if (i.LevelId == this.id)
            {
                this.awardInfo = i;
                break;
            }
        }
    }

    /// <summary>
    /// Recomputes all runtime state from saved settings and the data models. belongPre and
    /// isLockedPre are passed straight to GameSettings.GetLevelLocked.
    /// </summary>
    public void UpdateState(string belongPre, bool isLockedPre) {
        LockedLevel = GameSettings.GetLevelLocked(this, belongPre, isLockedPre);
        CountMedal = GameSettings.GetLevelMedal(id);
        IsNew = GameSettings.GetLevelNew(this);
        PlayerInfo[] players = PlayerInfoModel.GetPlayerList(id);
        // With 5 configured players and countPlayer 3, only the first three are kept. When
        // countPlayer is at least the array length, the returned array is used as it is.
        if (countPlayer >= players.Length)
        {
            playerArray = players;
        }
        else
        {
            playerArray = new PlayerInfo[countPlayer];
            for (int i = 0; i < countPlayer; i++)
            {
                playerArray[i] = players[i];
            }
        }
        chapterInfo = LevelInfoModel.GetChapterInfoById(chapterId);
        modeInfo = ModeInfoModel.GetModeInfo(ModeId);
        motorInfo = MotorInfoModel.GetMotorInfo(motorId);
        // When this level's chapter is found and unlocked, the first level of that chapter is
        // unlocked in GameSettings.
        if (chapterInfo != null && chapterInfo.Locked == false) {
            GameSettings.UnlockLevel(LevelInfoModel.GetChapterArray(chapterId)[0]);
        }
    }

    /// <summary>
    /// Forces a car limit for this level and sets both motorId and the resolved motorInfo, so a
    /// later UpdateState resolves the same motor again.
    /// </summary>
    public void SetTestCar(MotorInfo motorInfo)
    {
        this.isCarLimit = true;
        this.motorId = motorInfo.Id;
        this.motorInfo = motorInfo;
    }

    /// <summary>
    /// With indexes 2 and 5, a level in a chapter gets "2-5", while a level with chapterId -1 gets
    /// "0-5".
    /// </summary>
    public void SetSerialNum(int indexParent, int indexChild)
    {
        if (chapterId >= 0)
        {
            SerialNum = string.Format("{0}-{1}", indexParent, indexChild);
        }
        else
        {
            SerialNum = string.Format("{0}-{1}", 0, indexChild);
        }
    }
    string serialNum;
    public string SerialNum
    {
        get
        {
            return this.serialNum;
        }
        set
        {
            this.serialNum = value;
        }
    }

    bool isNew;
    public bool IsNew
    {
        get
        {
            return this.isNew;
        }
        set
        {
            this.isNew = value;
        }
    }

    /// <summary>
    /// A level counts as passed once at least one medal has been recorded.
    /// </summary>
    public bool IsPass
    {
        get
        {
            return CountMedal > 0;
        }
    }

    bool lockedLevel;
    public bool LockedLevel
    {
        get
        {
            return this.lockedLevel;
        }
        set
        {
            this.lockedLevel = value;
        }
    }

    int countStar;
    /// <summary>
    /// Backed by countStar and set from GameSettings.GetLevelMedal in UpdateState.
    /// </summary>
    public int CountMedal
    {
        get
        {
            return this.countStar;
        }
        set
        {
            this.countStar = value;
        }
    }

    /// <summary>
    /// Always returns an empty string.
    /// </summary>
    public string DirectionAndRound
    {
        get
        {
            return string.Empty;
        }
    }

    public PlayerInfo[] PlayerArray
    {
        get
        {
            return this.playerArray;
        }
        set
        {
            this.playerArray = value;
        }
    }

    /// <summary>
    /// playerArray must already be set by UpdateState, or the foreach throws on null.
    /// </summary>
    public List<VehicleInfo> PlayerList
    {
        get
        {
            if (playerList == null)
            {
                playerList = new List<VehicleInfo>();
                foreach (PlayerInfo playerInfo in playerArray)
                {
                    if (playerInfo.MotorInfo.PaintCurrent == null)
                    {
                        PaintInfo[] paintInfoArray = PaintInfoModel.GetPaintList(playerInfo.MotorInfo.Id);
                    }
                    // Each entry is built with the literal values false and "1", the player's
                    // localized name, motor and Intelligent value.
                    playerList.Add(new VehicleInfo(false, i18n.GetString(playerInfo.NameId), "1", playerInfo.MotorInfo, playerInfo.Intelligent));
                }
            }
            return this.playerList;
        }
    }

    public ChapterInfo ChapterInfo
    {
        get
        {
            return this.chapterInfo;
        }
        set
        {
            this.chapterInfo = value;
        }
    }

    public ModeInfo ModeInfo
    {
        get
        {
            return this.modeInfo;
        }
        set
        {
            this.modeInfo = value;
        }
    }

    public MotorInfo MotorInfo
    {
        get
        {
            return this.motorInfo;
        }
    }

    /// <summary>
    /// Formats the mode's localized description with ConditionPass, which is converted to time text
    /// in time mode. ModeInfo must have been resolved by UpdateState.
    /// </summary>
    public string GetConditionPassShow()
    {
        if (modeId == ModeInfoData.MODE_TIME)
            return string.Format(i18n.GetString(ModeInfo.DescId), Utils.convertTime2String(ConditionPass));
        else
            return string.Format(i18n.GetString(ModeInfo.DescId), ConditionPass);
    }

    /// <summary>
    /// A negative condition or an unlisted mode gives an empty string.
    /// </summary>
    public string GetConditionShow(int condition)
    {
        if (condition >= 0)
        {
            switch (modeId)
            {
                case ModeInfoData.MODE_RANK:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_RANK_CONDITION), condition);
                case ModeInfoData.MODE_TIME:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_TIME_CONDITION), Utils.convertTime2String(condition));
                case ModeInfoData.MODE_IMPACT:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_IMPACT_CONDITION), condition);
                case ModeInfoData.MODE_COIN:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_COIN_CONDITION), condition);
                case ModeInfoData.MODE_SURVIVOR:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_SURVIVOR_CONDITION), condition);
                case ModeInfoData.MODE_DRIFT:
                    return string.Format(i18n.GetString(StringData.STR_GAME_MODE_DRIFT_CONDITION), condition);
                default:
                    return string.Empty;
            }
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Index 2 selects the three-star condition, 1 the two-star and 0 the one-star; any other index
    /// passes -1 and yields an empty string.
    /// </summary>
    public string GetConditionShowByIndex(int medalIndex)
    {
        int condition = -1;
        switch (medalIndex) {
            case 2: 
                condition = ConditionThreeStar;
                break;
            case 1:
                condition = ConditionTwoStar;
                break;
            case 0:
                condition = ConditionOneStar;
                break;
            default:
                condition = -1;
                break;
        }
        return this.GetConditionShow(condition);
    }

    public string GetCarLimitShow()
    {
        return null;
    }
    
	/// <summary>
	/// Returns the first positive threshold, checked from one star to three: with one = 0, two = 30
	/// and three = 20 it returns 30. If none is positive it returns 0.
	/// </summary>
	public int ConditionPass {
		get { 
			if(ConditionOneStar > 0) {
				return ConditionOneStar;
			} else if(ConditionTwoStar > 0) {
				return ConditionTwoStar;
			} else if(ConditionThreeStar > 0) {
				return ConditionThreeStar;
			}
			return 0;
		}
	}
    public int Id
    {
        get
        {
            return this.id;
        }
        set
        {
            this.id = value;
        }
    }

    public int NameLevelId
    {
        get
        {
            return this.nameLevelId;
        }
        set
        {
            this.nameLevelId = value;
        }
    }

    public int ChapterId
    {
        get
        {
            return this.chapterId;
        }
        set
        {
            this.chapterId = value;
        }
    }

    public string Belong
    {
        get
        {
            return this.belong;
        }
        set
        {
            this.belong = value;
        }
    }

    /// <summary>
    /// Compares Belong with the enum names "career" and "zombie", so Belong must not be null here.
    /// </summary>
    public bool IsRacingLevel
    {
        get
        {
            return this.Belong.Equals(LevelModeEnum.career.ToString()) || this.Belong.Equals(LevelModeEnum.zombie.ToString());
        }
    }

    public bool IsGuideLevel
    {
        get
        {
            return this.Belong.Equals(LevelModeEnum.guide.ToString());
        }
    }

    public int NameMapId
    {
        get
        {
            return this.nameMapId;
        }
        set
        {
            this.nameMapId = value;
        }
    }
    public string MapId
    {
        get
        {
            return this.mapId;
        }
        set
        {
            this.mapId = value;
        }
    }
    public string MapImg
    {
        get
        {
            return this.mapImg;
        }
        set
        {
            this.mapImg = value;
        }
    }

    public int Difficulty
    {
        get
        {
            return this.difficulty;
        }
        set
        {
            this.difficulty = value;
        }
    }

    public int ModeId
    {
        get
        {
            return this.modeId;
        }
        set
        {
            this.modeId = value;
        }
    }

    public int ConditionOneStar
    {
        get
        {
            return this.conditionOneStar;
        }
        set
        {
            this.conditionOneStar = value;
        }
    }
    public int ConditionTwoStar
    {
        get
        {
            return this.conditionTwoStar;
        }
        set
        {
            this.conditionTwoStar = value;
        }
    }
    public int ConditionThreeStar
    {
        get
        {
            return this.conditionThreeStar;
        }
        set
        {
            this.conditionThreeStar = value;
        }
    }

    public int TimeLimit
    {
        get
        {
            return this.timeLimit;
        }
        set
        {
            this.timeLimit = value;
        }
    }
    public int PropId
    {
        get
        {
            return this.propId;
        }
        set
        {
            this.propId = value;
        }
    }
    public int TrafficId
    {
        get
        {
            return this.trafficId;
        }
        set
        {
            this.trafficId = value;
        }
    }
    public int CoinQuantity
    {
        get
        {
            return this.coinQuantity;
        }
        set
        {
            this.coinQuantity = value;
        }
    }

    public bool IsDirectionPositive
    {
        get
        {
            return this.isDirectionPositive;
        }
        set
        {
            this.isDirectionPositive = value;
        }
    }

    public int Round
    {
        get
        {
            return this.round;
        }
        set
        {
            this.round = value;
        }
    }

    public bool IsCarLimit
    {
        get
        {
            return this.isCarLimit;
        }
        set
        {
            this.isCarLimit = value;
        }
    }

    /// <summary>
    /// Exposes motorId, which is -1 when the level has no motor configured.
    /// </summary>
    public int CarId
    {
        get
        {
            return this.motorId;
        }
        set
        {
            this.motorId = value;
        }
    }

    public int CountPlayer
    {
        get
        {
            return this.countPlayer;
        }
        set
        {
            this.countPlayer = value;
        }
    }

    public float RatioAI
    {
        get
        {
            return this.ratioAI;
        }
        set
        {
            this.ratioAI = value;
        }
    }
    public float RatioTime
    {
        get
        {
            return this.ratioTime;
        }
        set
        {
            this.ratioTime = value;
        }
    }

    /// <summary>
    /// Null when no entry in AwardInfoData matched this level's id.
    /// </summary>
    public AwardInfo AwardInfo
    {
        get
        {
            return this.awardInfo;
        }
    }

    public bool IsTestLevel
    {
        get
        {
            // Belong must not be null here, just as in IsRacingLevel.
            return this.Belong.Equals(LevelModeEnum.test.ToString());
        }
    }

}
