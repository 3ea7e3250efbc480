using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Store game settings.
/// </summary>
public class GameSettings
{
    #region Static field
    /// <summary>
    /// 消费了几颗砖石
    /// </summary>
    public static int subcountdiamond = 0;
    /// <summary>
    /// 消费了多少金币
    /// </summary>
    public static int subcountcoin = 0;
    /// <summary>
    /// 重力感应控制
    /// </summary>
    public static bool gravitySensorEnable = false;
    /// <summary>
    /// 完成新手引导
    /// </summary>
    static bool finishGuide = false;
    /// <summary>
    /// 只用按键完成新手引导
    /// </summary>
    static bool guideFinished4Key = false;
    /// <summary>
    /// 只用重力完成新手引导
    /// </summary>
    static bool guideFinished4Gravity = false;
    /// <summary>
    /// 完成新手引导一
    /// </summary>
    static int guideFinishedOne = -1;
    /// <summary>
    /// 完成新手引导二
    /// </summary>
    static int guideFinishedTwo = -1;
    /// <summary>
    /// 完成新手引导三
    /// </summary>
    static int guideFinishedThree = -1;
    /// <summary>
    /// 完成购车后的简易引导
    /// </summary>
    static int guideFinishedSimpleCar = -1;
    /// <summary>
    /// 完成购买装备后的简易引导
    /// </summary>
    static int guideFinishedSimpleCarEquip = -1;
    /// <summary>
    /// 完成主界面的简易引导
    /// </summary>
    static int guideFinishedSimpleMain = -1;
    /// <summary>
    /// 是否第一次玩游戏
    /// </summary>
    static int isFirstGame = 1;
    /// <summary>
    /// 玩家充钱
    /// </summary>
    static int isCharged = -1;
    /// <summary>
    /// 拥有试用车机会
    /// </summary>
    static int hasTestChance = 1;
    /// <summary>
    /// 试用车次数
    /// </summary>
    static int countTestChance = 0;
    /// <summary>
    /// 试用车Id
    /// </summary>
    static int testCarId = -1;
    /// <summary>
    /// 选择的主车Id
    /// </summary>
    static int mainCarId = 0;
    /// <summary>
    /// 驾驶车辆控制方式
    /// </summary>
    static int controlWay = 1;
    /// <summary>
    /// 驾驶视角方式
    /// </summary>
    static int driveView = 1;
    /// <summary>
    /// 音乐开关
    /// </summary>
    static int musicSwitch = 1;
    /// <summary>
    /// 声效开关
    /// </summary>
    static int soundSwitch = 1;
    /// <summary>
    /// 流畅模式开关
    /// </summary>
    static int fluencySwitch = 0;
    /// <summary>
    /// 金币数量
    /// </summary>
    static int countCoin;
    /// <summary>
    /// 磁铁数量
    /// </summary>
    static int countMagnet = 0;
    /// <summary>
    /// 子弹数量
    /// </summary>
    static int countBullet = 0;
    /// <summary>
    /// 无敌数量
    /// </summary>
    static int countSuper = 0;
    /// <summary>
    /// 钻石数量
    /// </summary>
    static int countDiamond;
    /// <summary>
    /// 氮气数量
    /// </summary>
    static int countN2O = 0;
    /// <summary>
    /// 氮气恢复时间
    /// </summary>
    static string gasRecoverTime = "-1";
    /// <summary>
    /// 汽油数量
    /// </summary>
    static int countGas;
    /// <summary>
    /// 氮气爆发数量
    /// </summary>
    static int countDash = 0;
    /// <summary>
    /// 英雄姓名
    /// </summary>
    static string heroName;
    /// <summary>
    /// 英雄头像
    /// </summary>
    static string heroHead;
    /// <summary>
    /// 第一次打开的时间
    /// </summary>
    static string firstLaunchTime;
    /// <summary>
    /// 打开的时间
    /// </summary>
    static string launchTime;
    /// <summary>
    /// 记录领取金币时间
    /// </summary>
    static string subCountDataTime;
    /// <summary>
    /// 记录签到时间
    /// </summary>
    static string signInDataTime;
    /// <summary>
    /// 签到次数
    /// </summary>
    static int countSignIn;
    /// <summary>
    /// 连续签到次数
    /// </summary>
    static int countSigninContinue;
    /// <summary>
    /// 奖章数量
    /// </summary>
    static int countMedal = 0;
    /// <summary>
    /// 每日获得奖章数量
    /// </summary>
    static int dailyCountMedal = 0;
    /// <summary>
    /// 每日通过关卡数量
    /// </summary>
    static int dailyPassLevel = 0;
    /// <summary>
    /// 每日氮气加速量
    /// </summary>
    static float n2oDist = 0;
    /// <summary>
    /// 每日领取系统金币的个数
    /// </summary>
    static int coinGet;
    /// <summary>
    /// 记录当前关卡页码
    /// </summary>
    static int indexLevelPage;
    /// <summary>
    /// 记录当前关卡序号
    /// </summary>
    static int indexLevelItem;
    /// <summary>
    /// 记录当前车辆类别序号
    /// </summary>
    static int indexCarClass;
    /// <summary>
    /// 记录当前车辆类别中车辆序号
    /// </summary>
    static int indexCarItem;

    /// <summary>
    /// 新章节id
    /// </summary>
    static string chapterNew;
    /// <summary>
    /// 衣服皮肤序号
    /// </summary>
    static int yifuPaint;



    #endregion

    #region Control way
    /// <summary>
    /// Control way type.
    /// </summary>
    public enum ControlWayEnum
    {
        /// <summary>
        /// DEFAULT is an alias of KEY and has the value 1. The value is stored as a plain int under
        /// "control_way".
        /// </summary>
        KEY = 1, GRAVITY = 0, DEFAULT = KEY
    }

    /// <summary>
    /// Control way.
    /// </summary>
    public static int ControlWay
    {
        get
        {
            return controlWay;
        }

        set
        {
            // Any int is accepted here. It does not have to match a ControlWayEnum value.
            controlWay = value;
            // PlayerPrefs.Set* updates Unity's cache. The value reaches disk when PlayerPrefs.Save
            // runs or the app quits.
            PlayerPrefs.SetInt("control_way", controlWay);
        }
    }

    #endregion

    #region Drive view
    /// <summary>
    /// Drive view type.
    /// </summary>
    public enum DriveViewEnum
    {
        /// <summary>
        /// DEFAULT is an alias of STANDARD and has the value 1.
        /// </summary>
        STANDARD = 1, OVERLOOK = 0, DEFAULT = STANDARD
    }

    /// <summary>
    /// Drive view.
    /// </summary>
    public static int DriveView
    {
        get
        {
            return driveView;
        }

        set
        {
            driveView = value;
            PlayerPrefs.SetInt("drive_view", driveView);
        }
    }
    #endregion

    #region Switch
    /// <summary>
    /// Switch type.
    /// </summary>
    public enum SwitchEnum
    {
        /// <summary>
        /// ON and OFF are used as 1 and 0 for the switch settings. The lock and new flags reuse ON
        /// but use -1, not OFF, for the cleared state.
        /// </summary>
        ON = 1, OFF = 0, DEFAULT = ON
    }
    #endregion

    // is load complete
    private static bool isLoaded = false;

    //重力控制是否可用
    public static bool GravitySensorEnable
    {
        get
        {
            return gravitySensorEnable;
        }

        set
        {
            gravitySensorEnable = value;
        }
    }
    public static void CheckGravitySensor()
    {
        // Once enabled, the sensor is not read again here.
        if (!GravitySensorEnable)
        {
            // A non-zero acceleration reading is taken as a working sensor. This method only ever
            // turns the flag on, so a later zero reading leaves it enabled.
            if (!Vector3.zero.Equals(Input.acceleration))
            {
                GravitySensorEnable = true;
            }
        }
    }

    public static bool FinishGuide
    {
        get
        {
            return true;
        }

        set
        {
            finishGuide = value;

            if (finishGuide)
            {
                PlayerPrefs.SetInt("guide_finished", 1);
            }
            else
            {
                PlayerPrefs.SetInt("guide_finished", 0);
            }
        }
    }

    /// <summary>
    /// 标志是否完成按键引导
    /// </summary>
    public static bool GuideFinished4Key
    {
        get
        {
            return true;
        }
        set
        {
            guideFinished4Key = value;

            if (guideFinished4Key)
            {
                PlayerPrefs.SetInt("guide_finished4key", 1);
            }
            else
            {
                PlayerPrefs.SetInt("guide_finished4key", 0);
            }
        }
    }

    /// <summary>
    /// 标志是否完成重力引导
    /// </summary>
    public static bool GuideFinished4Gravity
    {
        get
        {
            return true;
        }
        set
        {
            guideFinished4Gravity = value;

            if (guideFinished4Gravity)
            {
                PlayerPrefs.SetInt("guide_finished4gravity", 1);
            }
            else
            {
                PlayerPrefs.SetInt("guide_finished4gravity", 0);
            }
        }
    }

    /// <summary>
    /// Loads the data.
    /// </summary>
    public static void LoadData()
    {
        // Repeated calls do nothing once loading has finished. The flag is set only at the end, so
        // a call that throws part-way leaves it false and the next call loads again.
        if (isLoaded)
        {
            return;
        }

        #region 加载数据

        // 只用按键完成新手引导
        guideFinished4Key = PlayerPrefs.GetInt("guide_finished4key", 0) > 0 ? true : false;
        // 第一次新手引导
        guideFinishedOne = PlayerPrefs.GetInt("guide_finished_one", -1);
        // 第二次新手引导
        guideFinishedTwo = PlayerPrefs.GetInt("guide_finished_two", -1);
        // 第三次新手引导
        guideFinishedThree = PlayerPrefs.GetInt("guide_finished_three", -1);
        // 第一次简易设置新手引导（购买完车后）
        guideFinishedSimpleCar = PlayerPrefs.GetInt("guide_finished_simple_car", -1);
        // 第一次简易设置新手引导（购买完装备。购买完改装之后）
        guideFinishedSimpleCarEquip = PlayerPrefs.GetInt("guide_finished_simple_car_equip", -1);
        // 第一次简易设置新手引导（主界面完成所有引导）
        guideFinishedSimpleMain = PlayerPrefs.GetInt("guide_finished_simple_main", -1);
        // 是否第一次玩游戏
        isFirstGame = PlayerPrefs.GetInt("is_first_game", 1);
        // 玩家充钱
        isCharged = PlayerPrefs.GetInt("is_charged", -1);
        // 拥有试用车机会
        hasTestChance = PlayerPrefs.GetInt("has_test_chance", 1);
        // 试用车Id
        testCarId = PlayerPrefs.GetInt("test_car_id", -1);
        // 选择的主车Id
        mainCarId = PlayerPrefs.GetInt("main_car_id", 0);
        // 车量控制
        controlWay = PlayerPrefs.GetInt("control_way", (int)ControlWayEnum.DEFAULT);
        // 车量视角
        driveView = PlayerPrefs.GetInt("drive_view", (int)DriveViewEnum.DEFAULT);
        // 音乐开关
        musicSwitch = PlayerPrefs.GetInt("music_switch", (int)SwitchEnum.DEFAULT);
        // 声效开关
        soundSwitch = PlayerPrefs.GetInt("sound_switch", (int)SwitchEnum.DEFAULT);
        // 流畅模式开关
        fluencySwitch = PlayerPrefs.GetInt("fluency_switch", (int)SwitchEnum.OFF);
        // 英雄姓名
        heroName = PlayerPrefs.GetString("hero_name", PlatformUtil.GetDefaultHeroName());
        // 英雄头像
        heroHead = PlayerPrefs.GetString("hero_head", "userHead01");
        // 金币数量
        countCoin = PlayerPrefs.GetInt("count_coin", GameData.VAL_INIT_COIN);
        // 试用车次数
        countTestChance = PlayerPrefs.GetInt("count_chance", 0);
        // 钻石数量
        countDiamond = PlayerPrefs.GetInt("count_diamond", GameData.VAL_INIT_DIAMOND);
        // 氮气数量
        countN2O = PlayerPrefs.GetInt("count_n2o", 0);
        // 加速数量
        countDash = PlayerPrefs.GetInt("count_dash", 0);
        // 子弹数量
        countBullet = PlayerPrefs.GetInt("count_bullet", 5);
        // 磁铁数量
        countMagnet = PlayerPrefs.GetInt("count_magnet", 5);
        // 无敌数量
        countSuper = PlayerPrefs.GetInt("count_super", 5);
        // 第一次打开的时间
        firstLaunchTime = PlayerPrefs.GetString("first_launch_time", null);
        // 打开的时间
        launchTime = PlayerPrefs.GetString("launch_time", "0");
        // 记录签到时间
        signInDataTime = PlayerPrefs.GetString("signin_date_time", "0");
        // 记录领取金币时间
        subCountDataTime = PlayerPrefs.GetString("sub_countdate_time", "0");
        // 签到次数
        countSignIn = PlayerPrefs.GetInt("count_signin", 0);
        // 连续签到次数
        countSigninContinue = PlayerPrefs.GetInt("count_signin_continue", 0);
        // 奖章数量
        countMedal = PlayerPrefs.GetInt("count_medal", 0);
        // 记录当前关卡页码
        indexLevelPage = PlayerPrefs.GetInt("index_level_page", 0);
        // 记录当前关卡序号
        indexLevelItem = PlayerPrefs.GetInt("index_level_item", 0);
        // 新章节id
        chapterNew = PlayerPrefs.GetString("chapter_new", null);
        // 记录当前车辆类别序号
        indexCarClass = PlayerPrefs.GetInt("index_car_class", 0);
        // 记录当前车辆类别中车辆序号
        indexCarItem = PlayerPrefs.GetInt("index_car_item", 0);
        // 衣服皮肤序号
        yifuPaint = PlayerPrefs.GetInt("index_yifu_item", 0);
        // 常用数据
        coinGet = PlayerPrefs.GetInt("daily_count_coinGet", 0);
        // Daily counters are loaded like the rest. Nothing here resets them for a new day.
        dailyCountMedal = PlayerPrefs.GetInt("daily_count_medal", 0);
        dailyPassLevel = PlayerPrefs.GetInt("daily_count_level", 0);
        n2oDist = PlayerPrefs.GetFloat("dist_n2o", 0);

        // 初始化数据
        MetaData.LoadDatas();

        #endregion

        // 开启第一关
        UnlockLevel(LevelInfoModel.FirstLevelInfo);

        // UnlockLevel runs on every first load, not only on first launch. An already unlocked
        // first level is not written again, because SetLevelLocked skips matching states.
        isLoaded = true;

    }

    /// <summary>
    /// Saves the data.
    /// </summary>
    private void SaveData()
    {

    }

    #region 游戏引导

    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> game guide on.
    /// </summary>
    /// <value><c>true</c> if game guide on; otherwise, <c>false</c>.</value>
    public static int GuideFinishedOne
    {
        get
        {
            return guideFinishedOne;
        }
        set
        {
            guideFinishedOne = value;
            PlayerPrefs.SetInt("guide_finished_one", guideFinishedOne);
        }
    }

    /// <summary>
    /// Finishes the guide.
    /// </summary>
    public static void FinishGuideOne()
    {
        // 1 marks the guide as finished, and the initial value -1 means not finished.
        GuideFinishedOne = 1;
    }


    public static int GuideFinishedTwo
    {
        get
        {
            return guideFinishedTwo;
        }
        set
        {
            guideFinishedTwo = value;
            PlayerPrefs.SetInt("guide_finished_two", guideFinishedTwo);
        }
    }

    public static void FinishGuideTwo()
    {
        GuideFinishedTwo = 1;
    }

    public static int GuideFinishedThree
    {
        get
        {
            return guideFinishedThree;
        }
        set
        {
            guideFinishedThree = value;
            PlayerPrefs.SetInt("guide_finished_three", guideFinishedThree);
        }
    }

    public static void FinishGuideThree()
    {
        GuideFinishedThree = 1;
    }

    /// <summary>
    /// 简易设置，购买完一辆车后提示：升级装备
    /// </summary>
    public static int GuideFinishedSimpleCar
    {
        get
        {
            return guideFinishedSimpleCar;
        }
        set
        {
            guideFinishedSimpleCar = value;
            PlayerPrefs.SetInt("guide_finished_simple_car", guideFinishedSimpleCar);
        }
    }

    public static void FinishGuideSimpleCar()
    {
        GuideFinishedSimpleCar = 1;
    }

    /// <summary>
    /// 简易设置，购买完一辆车的装备后，提示改装
    /// </summary>
    public static int GuideFinishedSimpleCarEquip
    {
        get
        {
            return guideFinishedSimpleCarEquip;
        }
        set
        {
            guideFinishedSimpleCarEquip = value;
            PlayerPrefs.SetInt("guide_finished_simple_car_equip", guideFinishedSimpleCarEquip);
        }
    }

    public static void FinishGuideSimpleCarEquip()
    {
        GuideFinishedSimpleCarEquip = 1;
    }

    /// <summary>
    /// 简易设置，返回主界面时，弹出提示窗口
    /// </summary>
    public static int GuideFinishedSimpleMain
    {
        get
        {
            return guideFinishedSimpleMain;
        }
        set
        {
            guideFinishedSimpleMain = value;
            PlayerPrefs.SetInt("guide_finished_simple_main", guideFinishedSimpleMain);
        }
    }

    public static void FinishGuideSimpleMain()
    {
        GuideFinishedSimpleMain = 1;
    }

    #endregion

    public static int IsFirstGame
    {
        get
        {
            return isFirstGame;
        }
        set
        {
            isFirstGame = value;
            PlayerPrefs.SetInt("is_first_game", isFirstGame);
        }
    }

    public static int IsCharged
    {
        get
        {
            return isCharged;
        }
        set
        {
            isCharged = value;
            PlayerPrefs.SetInt("is_charged", isCharged);
        }
    }

    /// <summary>
    /// 玩家进行充值
    /// </summary>
    public static void Charged()
    {
        // Only the initial -1 is turned into 1. Any other stored value, such as 0, is left
        // unchanged.
        if (isCharged == -1)
        {
            IsCharged = 1;
        }
    }

    #region 任务解锁

    /// <summary>
    /// 任务是否完成
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public static bool GetTaskCompleted(TaskInfo info)
    {
        // A missing key defaults to -1. Only an exact 1 counts as completed, and every other value
        // reads as not completed.
        int isCompleted = PlayerPrefs.GetInt(Constant.GetKeyTaskCompleted(info.Id), -1);

        if (isCompleted == 1)
        {
            return true;
        }
        else if (isCompleted == -1)
        {
            return false;
        }
        else
        {
            return false;
        }
    }

    public static void SetTaskCompleted(TaskInfo info, bool truth)
    {
        // The write is skipped when info already holds the requested state, so PlayerPrefs is
        // written only on a change seen in memory.
        if (info.IsCompleted != truth)
        {
            info.IsCompleted = truth;

            if (truth)
            {
                PlayerPrefs.SetInt(Constant.GetKeyTaskCompleted(info.Id), 1);
            }
            else
            {
                Debug.Log("resetTask");
                PlayerPrefs.SetInt(Constant.GetKeyTaskCompleted(info.Id), -1);
            }
        }
    }

    public static void CompletedTask(TaskInfo info)
    {
        SetTaskCompleted(info, true);
    }

    public static void ResetTask(TaskInfo info)
    {
        // A reset clears both completion and reward-taken, so the task can be completed and
        // claimed again.
        SetTaskCompleted(info, false);
        SetTaskGot(info, false);
    }

    // 任务是否领取奖励
    public static bool GetTaskGot(TaskInfo info)
    {
        // Only an exact 1 counts as claimed. A missing key or any other value reads as not
        // claimed.
        int isGot = PlayerPrefs.GetInt(Constant.GetKeyTaskGot(info.Id), -1);

        if (isGot == 1)
        {
            return true;
        }
        else if (isGot == -1)
        {
            return false;
        }
        else
        {
            return false;
        }
    }

    public static void SetTaskGot(TaskInfo info, bool truth)
    {
        // Writes only when the in-memory state changes, as in SetTaskCompleted.
        if (info.IsGot != truth)
        {
            info.IsGot = truth;

            if (truth)
            {
                PlayerPrefs.SetInt(Constant.GetKeyTaskGot(info.Id), 1);
            }
            else
            {
                PlayerPrefs.SetInt(Constant.GetKeyTaskGot(info.Id), -1);
            }
        }
    }

    public static void GotTask(TaskInfo info)
    {
        SetTaskGot(info, true);
    }

    #endregion

    #region 礼包

    public static bool GetGiftGot(GiftInfo info)
    {
        // Only an exact 1 counts as claimed. A missing key reads as not claimed.
        int isGot = PlayerPrefs.GetInt(Constant.GetKeyGiftGot(info.Id), -1);

        if (isGot == 1)
        {
            return true;
        }
        else if (isGot == -1)
        {
            return false;
        }
        else
        {
            return false;
        }
    }

    #endregion

    #region 试用车

    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> free.
    /// </summary>
    /// <value><c>true</c> if free; otherwise, <c>false</c>.</value>
    public static int HasTestChance
    {
        get
        {
            return hasTestChance;
        }
        set
        {
            hasTestChance = value;
            PlayerPrefs.SetInt("has_test_chance", hasTestChance);
        }
    }

    /// <summary>
    /// Recovers the test chance.
    /// </summary>
    public static void RecoverTestChance()
    {
        // The chance is restored even when no locked car exists. In that case TestCarId becomes
        // -1.
        HasTestChance = 1;

        List<MotorInfo> lockedMainCarList = MotorInfoModel.GetLockedCarList();

        if (lockedMainCarList.Count > 0)
        {
            // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
            // Count - 1 and every locked car can be chosen.
            TestCarId = lockedMainCarList [UnityEngine.Random.Range(0, lockedMainCarList.Count)].Id;
        }
        else
        {
            // With no locked car left, -1 is stored, the same value UseTestChance uses for no test
            // car.
            TestCarId = -1;
        }
    }

    /// <summary>
    /// Uses the test chance.
    /// </summary>
    public static void UseTestChance()
    {
        // -1 marks the chance as used. RecoverTestChance restores it to 1.
        HasTestChance = -1;
        TestCarId = -1;
    }

    /// <summary>
    /// 试用车辆的次数
    /// </summary>
    public static int CountTestChance
    {
        get
        {
            return countTestChance;
        }
        set
        {
            countTestChance = value;
            PlayerPrefs.SetInt("count_chance", countTestChance);
        }
    }

    /// <summary>
    /// 试用车辆的id
    /// </summary>
    public static int TestCarId
    {
        get
        {
            return testCarId;
        }
        set
        {
            testCarId = value;
            PlayerPrefs.SetInt("test_car_id", testCarId);
        }
    }

    #endregion

    /// <summary>
    /// Gets or sets the main car identifier.
    /// </summary>
    /// <value>The main car identifier.</value>
    public static int MainCarId
    {
        get
        {
            return mainCarId;
        }
        set
        {
            mainCarId = value;
            PlayerPrefs.SetInt("main_car_id", mainCarId);
        }
    }

    /// <summary>
    /// Gets or sets the music switch.
    /// </summary>
    /// <value>The music switch.</value>
    public static int MusicSwitch
    {
        get
        {
            return musicSwitch;
        }
        set
        {
            musicSwitch = value;
            PlayerPrefs.SetInt("music_switch", musicSwitch);
        }
    }

    /// <summary>
    /// Gets or sets the sound switch.
    /// </summary>
    /// <value>The sound switch.</value>
    public static int SoundSwitch
    {
        get
        {
            return soundSwitch;
        }
        set
        {
            soundSwitch = value;
            PlayerPrefs.SetInt("sound_switch", soundSwitch);
        }
    }

    /// <summary>
    /// Gets or sets the fluency switch.
    /// </summary>
    /// <value>The fluencys switch.</value>
    public static int FluencySwitch
    {
        get
        {
            return fluencySwitch;
        }
        set
        {
            fluencySwitch = value;
            PlayerPrefs.SetInt("fluency_switch", fluencySwitch);
        }
    }

    #region 游戏资产

    /// <summary>
    /// 金币数量
    /// </summary>
    /// <value>The count coin.</value>
    public static int CountCoin
    {
        get
        {
            return countCoin;
        }

        set
        {
            countCoin = value;
            PlayerPrefs.SetInt("count_coin", countCoin);
        }
    }

    /// <summary>
    /// Adds the count coin.
    /// </summary>
    /// <param name="count">Count.</param>
    public static void AddCountCoin(int count)
    {
        // The backing field is changed first, then written through the property so the new value
        // reaches PlayerPrefs. int addition here is unchecked, so a total past int.MaxValue wraps
        // around.
        countCoin += count;
        CountCoin = countCoin;
    }

    /// <summary>
    /// Subs the count coin.
    /// </summary>
    /// <returns><c>true</c> if this instance subtract coin count success; otherwise, <c>false</c>.</returns>
    /// <param name="count">Count.</param>
    public static bool SubCountCoin(int count)
    {
        // The check compares the balance with the request. When the balance is short nothing
        // changes, and false is returned.
        if (countCoin >= count)
        {
            // Coins spent are counted only through this method and kept in a static field that is
            // never written to PlayerPrefs. The count starts at 0 in each run.
            subcountcoin += count;
            countCoin -= count;
            CountCoin = countCoin;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Gets or sets the count magnet.
    /// </summary>
    /// <value>The count magnet.</value>
    public static int CountMagnet
    {
        get
        {
            return countMagnet;
        }

        set
        {
            countMagnet = value;
            PlayerPrefs.SetInt("count_magnet", countMagnet);
        }
    }

    /// <summary>
    /// Adds the count magnet.
    /// </summary>
    /// <param name="count">Count.</param>
    public static void AddCountMagnet(int count)
    {
        countMagnet += count;
        CountMagnet = countMagnet;
    }

    /// <summary>
    /// Subs the count magnet.
    /// </summary>
    /// <returns><c>true</c>, if count magnet was substracted, <c>false</c> otherwise.</returns>
    /// <param name="count">Count.</param>
    public static bool SubCountMagnet(int count)
    {
        // On a short count nothing changes, and false is returned.
        if (countMagnet >= count)
        {
            countMagnet -= count;
            CountMagnet = countMagnet;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the magnet.
    /// </summary>
    public static bool UseMagnet()
    {
        // Uses exactly one magnet. It returns false and leaves the count as it is when none are
        // left.
        return SubCountMagnet(1);
    }

    /// <summary>
    /// Gets or sets the count bullet.
    /// </summary>
    /// <value>The count bullet.</value>
    public static int CountBullet
    {
        get
        {
            return countBullet;
        }

        set
        {
            countBullet = value;
            PlayerPrefs.SetInt("count_bullet", countBullet);
        }
    }

    /// <summary>
    /// Adds the count bullet.
    /// </summary>
    /// <param name="count">Count.</param>
    public static void AddCountBullet(int count)
    {
        countBullet += count;
        CountBullet = countBullet;
    }

    /// <summary>
    /// Subs the count bullet.
    /// </summary>
    /// <returns><c>true</c>, if count bullet was substracted, <c>false</c> otherwise.</returns>
    /// <param name="count">Count.</param>
    public static bool SubCountBullet(int count)
    {
        if (countBullet >= count)
        {
            countBullet -= count;
            CountBullet = countBullet;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the bullet.
    /// </summary>
    public static bool UseBullet()
    {
        // Uses exactly one bullet. It returns false when none are left.
        return SubCountBullet(1);
    }

    /// <summary>
    /// Gets or sets the count super.
    /// </summary>
    /// <value>The count super.</value>
    public static int CountSuper
    {
        get
        {
            return countSuper;
        }

        set
        {
            countSuper = value;
            PlayerPrefs.SetInt("count_super", countSuper);
        }
    }

    /// <summary>
    /// Adds the count super.
    /// </summary>
    /// <param name="count">Count.</param>
    public static void AddCountSuper(int count)
    {
        countSuper += count;
        CountSuper = countSuper;
    }

    /// <summary>
    /// Subs the count super.
    /// </summary>
    /// <returns><c>true</c>, if count super was substracted, <c>false</c> otherwise.</returns>
    /// <param name="count">Count.</param>
    public static bool SubCountSuper(int count)
    {
        if (countSuper >= count)
        {
            countSuper -= count;
            CountSuper = countSuper;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the super.
    /// </summary>
    public static bool UseSuper()
    {
        // Uses exactly one super. It returns false when none are left.
        return SubCountSuper(1);
    }

    /// <summary>
    /// 钻石数量
    /// </summary>
    /// <value>The count diamond.</value>
    public static int CountDiamond
    {
        get
        {
            return countDiamond;
        }

        set
        {
            countDiamond = value;
            PlayerPrefs.SetInt("count_diamond", countDiamond);
        }
    }

    /// <summary>
    /// Adds the count diamond.
    /// </summary>
    /// <param name="count">Count.</param>
    public static void AddCountDiamond(int count)
    {
        countDiamond += count;
        CountDiamond = countDiamond;
    }

    /// <summary>
    /// Subs the count diamond.
    /// </summary>
    /// <returns><c>true</c> if this instance subtract diamond count success; otherwise, <c>false</c>.</returns>
    /// <param name="count">Count.</param>
    public static bool SubCountDiamond(int count)
    {
        if (countDiamond >= count)
        {
            // Diamonds spent are counted only through this method and kept in a static field that
            // is never written to PlayerPrefs.
            subcountdiamond += count;
            countDiamond -= count;
            CountDiamond = countDiamond;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Gets or sets the count n2o.
    /// </summary>
    /// <value>The count n2o.</value>
    public static int CountN2O
    {
        get
        {
            return countN2O;
        }

        set
        {
            countN2O = value;
            PlayerPrefs.SetInt("count_n2o", countN2O);
        }
    }

    /// <summary>
    /// Adds the count n20.
    /// </summary>
    /// <param name="count">Count.</param>
    public static void AddCountN2O(int count)
    {
        countN2O += count;
        CountN2O = countN2O;
    }

    /// <summary>
    /// Subs the count n2o.
    /// </summary>
    /// <returns><c>true</c> if this instance subtract count n2o success; otherwise, <c>false</c>.</returns>
    /// <param name="count">Count.</param>
    public static bool SubCountN2O(int count)
    {
        if (countN2O >= count)
        {
            countN2O -= count;
            CountN2O = countN2O;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the n2o.
    /// </summary>
    public static bool UseN2O()
    {
        // Uses exactly one N2O. It returns false when none are left.
        return SubCountN2O(1);
    }




    /// <summary>
    /// Gets or sets the gas recover time.
    /// </summary>
    /// <value>The gas recover time.</value>
    public static string GasRecoverTime
    {
        get
        {
            return gasRecoverTime;
        }

        set
        {
            gasRecoverTime = value;
        }
    }
    /// <summary>
    /// Gets or sets the count Gas.
    /// </summary>
    /// <value>The count Gas.</value>
    public static int CountGas
    {
        get
        {
            return countGas;
        }

        set
        {
            countGas = value;
        }
    }

    /// <summary>
    /// Adds the count Gas.
    /// </summary>
    /// <param name="count">Count.</param>
    public static void AddCountGas(int count)
    {
        countGas += count;
        CountGas = countGas;
    }

    /// <summary>
    /// Subs the count Gas.
    /// </summary>
    /// <returns><c>true</c> if this instance subtract count Gas success; otherwise, <c>false</c>.</returns>
    /// <param name="count">Count.</param>
    public static bool SubCountGas(int count)
    {
        if (countGas >= count)
        {
            // Recovery time is stamped only when the tank held at least GameData.VAL_COUNT_GAS_MAX
            // before this use. With a max of 5, using 1 from 5 stamps the time, and a second use
            // from 4 leaves that stamp in place.
            if (countGas >= GameData.VAL_COUNT_GAS_MAX)
            {
                // Stored as whole seconds since DateTime tick zero, as a string.
                // TimeSpan(ticks).TotalSeconds is ticks / 10,000,000, so 10,000,000 ticks gives
                // "1".
                GasRecoverTime = new TimeSpan(System.DateTime.Now.Ticks).TotalSeconds.ToString();
            }
            countGas -= count;
            CountGas = countGas;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the Gas.
    /// </summary>
    public static bool UseGas()
    {
        // Uses one unit of gas. When the tank was at or above max, the recovery time is stamped
        // first.
        return SubCountGas(1);
    }

    /// <summary>
    /// Gets or sets the count dash.
    /// </summary>
    /// <value>The count dash.</value>
    public static int CountDash
    {
        get { return countDash; }
        set
        {
            countDash = value;
            PlayerPrefs.SetInt("count_dash", countDash);
        }
    }

    /// <summary>
    /// Adds the count dash.
    /// </summary>
    /// <param name="count">Count.</param>
    public static void AddCountDash(int count)
    {
        countDash += count;
        CountDash = countDash;
    }

    /// <summary>
    /// Subs the count dash.
    /// </summary>
    /// <returns><c>true</c> if this instance subtract count dash success; otherwise, <c>false</c>.</returns>
    /// <param name="count">Count.</param>
    public static bool SubCountDash(int count)
    {
        if (countDash >= count)
        {
            countDash -= count;
            CountDash = countDash;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Uses the dash.
    /// </summary>
    public static bool UseDash()
    {
        // Uses exactly one dash. It returns false when none are left.
        return SubCountDash(1);
    }

    /// <summary>
    /// Gets or sets the name of the hero.
    /// </summary>
    /// <value>The name of the hero.</value>
    public static string HeroName
    {
        get
        {
            return heroName;
        }

        set
        {
            heroName = value;
            PlayerPrefs.SetString("hero_name", heroName);
        }
    }
    /// <summary>
    /// Gets or sets the head of the hero.
    /// </summary>
    /// <value>The head of the hero.</value>
    public static string HeroHead
    {
        get
        {
            return heroHead;
        }

        set
        {
            heroHead = value;
            PlayerPrefs.SetString("hero_head", heroHead);
        }
    }
    /// <summary>
    /// Gets or sets the first launch time.
    /// </summary>
    /// <value>The first launch time.</value>
    public static string FirstLaunchTime
    {
        get
        {
            return firstLaunchTime;
        }

        set
        {
            firstLaunchTime = value;
            PlayerPrefs.SetString("first_launch_time", firstLaunchTime);
        }
    }

    /// <summary>
    /// Gets or sets the launch time.
    /// </summary>
    /// <value>The launch time.</value>
    public static string LaunchTime
    {
        get
        {
            return launchTime;
        }

        set
        {
            launchTime = value;
            PlayerPrefs.SetString("launch_time", launchTime);
        }
    }

    /// <summary>
    /// 领取金币日期
    /// </summary>
    /// <value>领取金币日期.</value>
    public static string SubCountDataTime
    {
        get
        {
            return subCountDataTime;
        }

        set
        {
            subCountDataTime = value;
            PlayerPrefs.SetString("sub_countdate_time", subCountDataTime);
        }
    }

    /// <summary>
    /// 签到日期
    /// </summary>
    /// <value>签到日期.</value>
    public static string SignInDataTime
    {
        get
        {
            return signInDataTime;
        }

        set
        {
            signInDataTime = value;
            PlayerPrefs.SetString("signin_date_time", signInDataTime);
        }
    }

    /// <summary>
    /// Gets or sets the count of the sign in.
    /// </summary>
    /// <value>The count of the sign in.</value>
    public static int CountSignIn
    {
        get
        {
            return countSignIn;
        }

        set
        {
            countSignIn = value;
            PlayerPrefs.SetInt("count_signin", countSignIn);
        }
    }
    /// <summary>
    /// Gets or sets the count of the sign in continue.
    /// </summary>
    /// <value>The count of the sign in continue.</value>
    public static int CountSigninContinue
    {
        get
        {
            return countSigninContinue;
        }

        set
        {
            countSigninContinue = value;
            PlayerPrefs.SetInt("count_signin_continue", countSigninContinue);
        }
    }

    /// <summary>
    /// 计算金奖章总数
    /// </summary>
    /// <value>The COUNT medal.</value>
    public static int CountMedal
    {
        get
        {
            return countMedal;
        }

        set
        {
            countMedal = value;
            PlayerPrefs.SetInt("count_medal", countMedal);
        }
    }

    /// <summary>
    /// Adds the count medal.
    /// </summary>
    /// <param name="count">Count.</param>
    public static void AddCountMedal(int count)
    {
        // Each medal gain raises both the lifetime total and the daily total by the same amount.
        countMedal += count;
        CountMedal = countMedal;
        dailyCountMedal += count;
        DailyCountMedal = dailyCountMedal;
    }

    /// <summary>
    /// 计算当天获得奖章总数
    /// </summary>
    /// <value>The COUNT medal.</value>
    public static int DailyCountMedal
    {
        get
        {
            return dailyCountMedal;
        }

        set
        {
            dailyCountMedal = value;
            PlayerPrefs.SetInt("daily_count_medal", dailyCountMedal);
        }
    }

    /// <summary>
    /// 计算当天通过关卡数量
    /// </summary>
    /// <value>The daily pass level.</value>
    public static int DailyPassLevel
    {
        get
        {
            return dailyPassLevel;
        }

        set
        {
            dailyPassLevel = value;
            PlayerPrefs.SetInt("daily_count_level", dailyPassLevel);
        }
    }

    /// <summary>
    /// 计算当天氮气加速量
    /// </summary>
    /// <value>The n2o distance.</value>
    public static float N2oDist
    {
        get
        {
            return n2oDist;
        }

        set
        {
            n2oDist = value;
            // Stored as a float, so it uses GetFloat and SetFloat and not the int calls.
            PlayerPrefs.SetFloat("dist_n2o", n2oDist);
        }
    }

    /// <summary>
    /// 记录金币领取数量
    /// </summary>
    /// <value>The coin get.</value>
    public static int CoinGet
    {
        get
        {
            return coinGet;
        }

        set
        {
            coinGet = value;
            PlayerPrefs.SetInt("daily_count_coinGet", coinGet);
        }
    }

    #endregion

    #region 关卡信息数据

    /// <summary>
    /// Gets or sets the index level page.
    /// </summary>
    /// <value>The index level page.</value>
    public static int IndexLevelPage
    {
        get
        {
            return indexLevelPage;
        }

        set
        {
            indexLevelPage = value;
            PlayerPrefs.SetInt("index_level_page", indexLevelPage);
        }
    }

    /// <summary>
    /// 增加关卡页码
    /// </summary>
    public static void AddIndexLevelPage()
    {
        // Neither this method nor the setter bounds the page from above.
        indexLevelPage++;
        IndexLevelPage = indexLevelPage;
    }

    /// <summary>
    /// 减少关卡页码
    /// </summary>
    public static void SubIndexLevelPage()
    {
        // Neither this method nor the setter bounds the page, so repeated calls can take it below
        // zero.
        indexLevelPage--;
        IndexLevelPage = indexLevelPage;
    }


    /// <summary>
    /// Gets or sets the index level item.
    /// </summary>
    /// <value>The index level item.</value>
    public static int IndexLevelItem
    {
        get
        {
            return indexLevelItem;
        }

        set
        {
            indexLevelItem = value;
            PlayerPrefs.SetInt("index_level_item", indexLevelItem);
        }
    }

    #endregion

    #region 车辆信息

    /// <summary>
    /// Gets or sets  the index car class.  
    /// </summary>
    /// <value>The index car class.</value>
    /// 记录当前车辆类别序号
    public static int IndexCarClass
    {
        get
        {
            // The getter clamps as well, so a stored index beyond the current class count is read
            // back in range without rewriting the stored value.
            return Utils.LimitValue(indexCarClass, 0, MotorInfoModel.GetClassCount() - 1, false);
        }

        set
        {
            indexCarClass = Utils.LimitValue(value, 0, MotorInfoModel.GetClassCount() - 1, false);
            PlayerPrefs.SetInt("index_car_class", indexCarClass);
        }
    }

    /// <summary>
    /// Adds the index car class.
    /// </summary>
    public static void AddIndexCarClass()
    {
        indexCarClass++;
        // These calls pass true as the last LimitValue argument, where the property passes false.
        // The setter below then applies its own LimitValue call with false.
        indexCarClass = Utils.LimitValue(indexCarClass, 0, MotorInfoModel.GetClassCount() - 1, true);
        IndexCarClass = indexCarClass;
    }

    /// <summary>
    /// Subs the index car class.
    /// </summary>
    public static void SubIndexCarClass()
    {
        indexCarClass--;
        indexCarClass = Utils.LimitValue(indexCarClass, 0, MotorInfoModel.GetClassCount() - 1, true);
        IndexCarClass = indexCarClass;
    }

    /// <summary>
    /// Gets or sets the index car item.
    /// </summary>
    /// <value>The index car item.</value>
    public static int IndexCarItem
    {
        get
        {
            return indexCarItem;
        }

        set
        {
            indexCarItem = value;
            PlayerPrefs.SetInt("index_car_item", indexCarItem);
        }
    }

    #endregion

    #region 关卡解锁

    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> level new.
    /// </summary>
    /// <value><c>true</c> if level new; otherwise, <c>false</c>.</value>
    public static bool GetLevelNew(LevelInfo info)
    {
        // A level that already holds any medal is never new, whatever its stored flag says.
        if (info.CountMedal > 0)
        {
            return false;
        }

        int isNew = PlayerPrefs.GetInt(Constant.GetKeyLevelNew(info.Id), (int)SwitchEnum.ON);

        // A missing key defaults to ON, so a level is new until -1 is written. Any value other
        // than -1, including 0, also reads as new.
        if (isNew == (int)SwitchEnum.ON)
        {
            return true;
        }
        else if (isNew == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Sets  the level new.
    /// </summary>
    /// <param name="info">Level.</param>
    /// <param name="truth">If set to <c>true</c> level new.</param>
    public static void SetLevelNew(LevelInfo info, bool truth)
    {
        if (info.IsNew != truth)
        {
            info.IsNew = truth;

            if (truth)
            {
                // ON marks the level as new and -1 clears it. A stored 0 would still read as new.
                PlayerPrefs.SetInt(Constant.GetKeyLevelNew(info.Id), (int)SwitchEnum.ON);
            }
            else
            {
                PlayerPrefs.SetInt(Constant.GetKeyLevelNew(info.Id), -1);
            }
        }
    }

    /// <summary>
    /// Levels the played.
    /// </summary>
    /// <param name="info">Level.</param>
    public static void LevelPlayed(LevelInfo info)
    {
        // Playing a level clears its new flag. GetLevelNew also treats any level with medals as
        // not new.
        SetLevelNew(info, false);
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> level new unlock.
    /// </summary>
    /// <value><c>true</c> if level new unlock; otherwise, <c>false</c>.</value>
    public static bool GetLevelNewUnlock(LevelInfo info)
    {
        // A locked level is never reported as newly unlocked.
        if (info.LockedLevel)
        {
            return false;
        }

        int isNewUnlock = PlayerPrefs.GetInt(Constant.GetKeyLevelNewUnlock(info.Id), (int)SwitchEnum.ON);

        // A missing key reads as newly unlocked. Only a stored -1 clears it.
        if (isNewUnlock == (int)SwitchEnum.ON)
        {
            return true;
        }
        else if (isNewUnlock == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Sets the level new unlock.
    /// </summary>
    /// <param name="info">Level.</param>
    /// <param name="truth">If set to <c>true</c> level new.</param>
    public static void SetLevelNewUnlock(LevelInfo info, bool truth)
    {
        // There is no in-memory state to compare, so this writes on every call.
        if (truth)
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(info.Id), (int)SwitchEnum.ON);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(info.Id), -1);
        }
    }



    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> showed novice gift.
    /// </summary>
    /// <value><c>true</c> showed novice gift; otherwise, <c>false</c>.</value>
    public static bool GetLevelShowedNoviceGift(int levelId)
    {
        // A missing key defaults to -1, so the gift reads as not yet shown.
        int isShowedNoviceGift = PlayerPrefs.GetInt(Constant.GetKeyLevelShowedNoviceGift(levelId), -1);

        if (isShowedNoviceGift == (int)SwitchEnum.ON)
        {
            return true;
        }
        else if (isShowedNoviceGift == -1)
        {
            return false;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Sets the level showed novice gift.
    /// </summary>
    /// <param name="levelId">Level identifier.</param>
    /// <param name="truth">If set to <c>true</c> truth.</param>
    public static void SetLevelShowedNoviceGift(int levelId, bool truth)
    {
        // Writes on every call. ON marks the gift as shown and -1 clears it.
        if (truth)
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelShowedNoviceGift(levelId), (int)SwitchEnum.ON);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelShowedNoviceGift(levelId), -1);
        }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> locked level.
    /// </summary>
    /// <value><c>true</c> if locked level; otherwise, <c>false</c>.</value>
    public static bool GetLevelLocked(LevelInfo info, string belongPre = null, bool isLockedPre = false)
    {
        int isLocked = PlayerPrefs.GetInt(Constant.GetKeyLevelLocked(info.Id), (int)SwitchEnum.ON);

        // A missing key defaults to ON, so every level starts locked. Only a stored -1 reads as
        // unlocked, and any other value reads as locked.
        if (isLocked == (int)SwitchEnum.ON)
        {
            return true;
        }
        else if (isLocked == -1)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Sets the level locked.
    /// </summary>
    /// <param name="info">Level.</param>
    /// <param name="truth">If set to <c>true</c> locked level.</param>
    public static void SetLevelLocked(LevelInfo info, bool truth)
    {
        // The write happens only when the in-memory flag differs. If memory already matches,
        // PlayerPrefs is left as it was even when it disagrees.
        if (info.LockedLevel != truth)
        {
            // Memory is updated before the write, so later reads through info see the new state at
            // once.
            info.LockedLevel = truth;

            if (truth)
            {
                PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(info.Id), (int)SwitchEnum.ON);
            }
            else
            {
                PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(info.Id), -1);
            }
        }
    }

    /// <summary>
    /// Unlocks the level.
    /// 游戏解锁关卡
    /// </summary>
    /// <param name="info">Level.</param>
    public static void UnlockLevel(LevelInfo info)
    {
        // Unlocking a level also unlocks its chapter, but only when the chapter exists and is
        // locked in memory.
        SetLevelLocked(info, false);

        if (info.ChapterInfo != null && info.ChapterInfo.Locked)
        {
            UnlockChapter(info.ChapterInfo);
        }
    }

    #endregion

    #region 章节解锁

    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> chapter locked.
    /// </summary>
    /// <value><c>true</c> if chapter locked; otherwise, <c>false</c>.</value>
    public static bool GetChapterLocked(ChapterInfo info)
    {
        // A chapter with a negative BuyId is never reported locked, whatever its stored lock flag
        // says.
        if (info.BuyId < 0)
        {
            return false;
        }

        int isLocked = PlayerPrefs.GetInt(Constant.GetKeyChapterLocked(info.Id), (int)SwitchEnum.ON);

        // Lock flags use 1 for locked and -1 for unlocked. SwitchEnum.OFF (0) is not the unlocked
        // value, and a stored 0 reads as locked.
        if (isLocked == (int)SwitchEnum.ON)
        {
            return true;
        }
        else if (isLocked == -1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Sets the chapter locked.
    /// </summary>
    /// <param name="info">Chapter.</param>
    /// <param name="truth">If set to <c>true</c> chapter locked.</param>
    public static void SetChapterLocked(ChapterInfo info, bool truth)
    {
        // Like SetLevelLocked, this writes only when the in-memory flag changes. Repeated unlocks
        // therefore do not reset ChapterNew or unlock special levels again.
        if (info.Locked != truth)
        {
            info.Locked = truth;

            if (truth)
            {
                PlayerPrefs.SetInt(Constant.GetKeyChapterLocked(info.Id), (int)SwitchEnum.ON);
            }
            else
            {
                PlayerPrefs.SetInt(Constant.GetKeyChapterLocked(info.Id), -1);
                // Only the unlock path records the chapter id as the newest chapter. Locking never
                // changes ChapterNew.
                ChapterNew = info.Id.ToString();

                // Special levels tied to this chapter are unlocked in the same step, after the
                // chapter's own flag is written.
                LevelInfoModel.UnlockSpecialLevelByChapter(info.Id);
            }
        }
    }

    /// <summary>
    /// Unlocks the chapter.
    /// </summary>
    /// <param name="info">Chapter.</param>
    public static void UnlockChapter(ChapterInfo info)
    {
        SetChapterLocked(info, false);
    }

    /// <summary>
    /// Gets or sets the name of the mode new.
    /// </summary>
    /// <value>The name of the mode new.</value>
    public static string ChapterNew
    {
        get
        {
            return chapterNew;
        }

        set
        {
            chapterNew = value;
            // Stored as a string, so it must be compared with the chapter id's ToString form.
            PlayerPrefs.SetString("chapter_new", chapterNew);
        }
    }

    #endregion

    #region 皮肤购买设置

    /// <summary>
    /// Gets the index paint.
    /// </summary>
    /// <returns>The index paint.</returns>
    /// <param name="info">Car.</param>
    public static int GetIndexCarPaint(MotorInfo info)
    {
        // GetInt without a default returns 0 for a missing key, so a car that was never painted
        // reads index 0.
        return PlayerPrefs.GetInt(Constant.GetKeyCarPaintIndex(info.Id));
    }

    /// <summary>
    /// Sets  the index paint.
    /// </summary>
    /// <param name="info">Car.</param>
    /// <param name="index">Index.</param>
    public static void SetIndexCarPaint(MotorInfo info, int index)
    {
        PlayerPrefs.SetInt(Constant.GetKeyCarPaintIndex(info.Id), index);
        // The stored index is written before the car updates its current paint.
        info.UpdatePaintCurrent(index);
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> locked.
    /// </summary>
    /// <param name="info">Car.</param>
    /// <returns><c>true</c> if locked; otherwise, <c>false</c>.</returns>
    public static bool GetCarLocked(MotorInfo info)
    {
        // The stored flag is read only while the in-memory car is locked. An in-memory unlocked
        // car reads false regardless of PlayerPrefs.
        if (info.Locked)
        {
            int isLocked = PlayerPrefs.GetInt(Constant.GetKeyCarLocked(info.Id), (int)SwitchEnum.ON);

            if (isLocked == (int)SwitchEnum.ON)
            {
                return true;
            }
            else if (isLocked == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Sets a value of the car locked.
    /// </summary>
    /// <param name="info">Car.</param>
    /// <param name="truth">If set to <c>true</c> locked.</param>
    public static void SetCarLocked(MotorInfo info, bool truth)
    {
        // Unlike the level and chapter setters, this writes on every call, even when the state
        // does not change.
        info.Locked = truth;

        if (truth)
        {
            PlayerPrefs.SetInt(Constant.GetKeyCarLocked(info.Id), (int)SwitchEnum.ON);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyCarLocked(info.Id), -1);
        }
    }

    /// <summary>
    /// Unlocks the car.
    /// </summary>
    /// <param name="info">Car.</param>
    public static void UnlockCar(MotorInfo info)
    {
        SetCarLocked(info, false);
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> locked.
    /// </summary>
    /// <param name="info">Paint.</param>
    /// <returns><c>true</c> if locked; otherwise, <c>false</c>.</returns>
    public static bool GetPaintLocked(PaintInfo info)
    {
        // Same rule as cars: the stored flag matters only while the in-memory paint is locked.
        if (info.Locked)
        {
            int isLocked = PlayerPrefs.GetInt(Constant.GetKeyCarPaintLocked(info.Id), (int)SwitchEnum.ON);

            if (isLocked == (int)SwitchEnum.ON)
            {
                return true;
            }
            else if (isLocked == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Sets a value of the paint locked.
    /// </summary>
    /// <param name="info">paint.</param>
    /// <param name="truth">If set to <c>true</c> locked.</param>
    public static void SetPaintLocked(PaintInfo info, bool truth)
    {
        // Writes on every call, even when the state does not change.
        info.Locked = truth;

        if (truth)
        {
            PlayerPrefs.SetInt(Constant.GetKeyCarPaintLocked(info.Id), (int)SwitchEnum.ON);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyCarPaintLocked(info.Id), -1);
        }
    }

    /// <summary>
    /// Unlocks the Paint.
    /// </summary>
    /// <param name="info">paint.</param>
    public static void UnlockPaint(PaintInfo info)
    {
        SetPaintLocked(info, false);
    }

    #endregion


    #region 皮肤购买设置

    /// <summary>
    /// Gets the index paint.
    /// </summary>
    /// <returns>The index paint.</returns>
    /// <param name="info">Car.</param>
    public static int GetIndexCarYiFuPaint(YiFuPaintInfo info)
    {
        // A missing key reads as 0.
        return PlayerPrefs.GetInt(Constant.GetKeyCarYiFuPaintIndex(info.Id));
    }

    /// <summary>
    /// Sets  the index YiFuPaint.
    /// </summary>
    /// <param name="info">Car.</param>
    /// <param name="index">Index.</param>
    public static void SetIndexCarYiFuPaint(YiFuPaintInfo info, int index)
    {
        PlayerPrefs.SetInt(Constant.GetKeyCarYiFuPaintIndex(info.Id), index);
    }

    /// <summary>
    /// Gets or sets the index YiFuPaint.
    /// </summary>
    /// <value>The index YiFuPaint.</value>
    public static int YiFuPaint
    {
        get
        {
            return yifuPaint;
        }

        set
        {
            yifuPaint = value;
            PlayerPrefs.SetInt("index_yifu_item", yifuPaint);
        }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="GameSettings"/> locked.
    /// </summary>
    /// <param name="info">Paint.</param>
    /// <returns><c>true</c> if locked; otherwise, <c>false</c>.</returns>
    public static bool GetYiFuPaintLocked(YiFuPaintInfo info)
    {
        // Same rule as cars: the stored flag matters only while the in-memory paint is locked.
        if (info.Locked)
        {
            int isLocked = PlayerPrefs.GetInt(Constant.GetKeyCarYiFuPaintLocked(info.Id), (int)SwitchEnum.ON);

            if (isLocked == (int)SwitchEnum.ON)
            {
                return true;
            }
            else if (isLocked == -1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Sets a value of the paint locked.
    /// </summary>
    /// <param name="info">paint.</param>
    /// <param name="truth">If set to <c>true</c> locked.</param>
    public static void SetYiFuPaintLocked(YiFuPaintInfo info, bool truth)
    {
        // Writes on every call, even when the state does not change.
        info.Locked = truth;

        if (truth)
        {
            PlayerPrefs.SetInt(Constant.GetKeyCarYiFuPaintLocked(info.Id), (int)SwitchEnum.ON);
        }
        else
        {
            PlayerPrefs.SetInt(Constant.GetKeyCarYiFuPaintLocked(info.Id), -1);
        }
    }

    /// <summary>
    /// Unlocks the YiFuPaint.
    /// </summary>
    /// <param name="info">paint.</param>
    public static void UnlockYiFuPaint(YiFuPaintInfo info)
    {
        SetYiFuPaintLocked(info, false);
    }
    #endregion

    #region 关卡奖章记录

    /// <summary>
    /// 获取关卡奖章的数量
    /// </summary>
    /// <returns>奖章数量</returns>
    /// <param name="levelId">Level identifier.</param>
    public static int GetLevelMedal(int levelId)
    {
        // A missing key reads as 0 medals.
        return PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(levelId));
    }

    /// <summary>
    /// 设置某一关奖章数量
    /// </summary>
    /// <param name="info">Level.</param>
    /// <param name="count">Count.</param>
    public static void SetLevelMedal(LevelInfo info, int count)
    {
        int medalCount = info.CountMedal;

        // Only a higher medal count is kept. With 1 stored, a count of 3 stores 3 and adds 2 to
        // the total. A later count of 2 changes nothing.
        if (count > medalCount)
        {
            // The in-memory count is raised before the delta is added, so medalCount keeps the old
            // value for the subtraction.
            info.CountMedal = count;
            PlayerPrefs.SetInt(Constant.GetKeyLevelMedal(info.Id), count);

            // 如果是关卡新手赛，不记录金奖章
            if (!RaceConst.IsNewGuideLevel)
            {
                // On a new-guide level the per-level count is still stored and only the total is
                // skipped. A later normal run with the same count is then not higher, so it never
                // adds those medals to the total.
                AddCountMedal(count - medalCount);
            }

        }
    }

    #endregion

    #region 关卡赛车记录

    /// <summary>
    /// 获取关卡记录的数量
    /// </summary>
    /// <returns>记录数量.</returns>
    /// <param name="levelId">Level identifier.</param>
    public static float GetLevelRecord(int levelId)
    {
        // A missing key returns -1, which stands for no stored record.
        return PlayerPrefs.GetFloat(Constant.GetKeyLevelRecord(levelId), -1);
    }

    /// <summary>
    /// 设置某一关记录数量
    /// </summary>
    /// <param name="levelId">Level identifier.</param>
    /// <param name="record">Record.</param>
    public static void SetLevelRecord(int levelId, float record)
    {
        // The stored record is overwritten on every call. No comparison with the old value is made
        // here.
        PlayerPrefs.SetFloat(Constant.GetKeyLevelRecord(levelId), record);
    }

    #endregion

    #region 改装数据计算

    /// <summary>
    /// Gets the level of the max speed.
    /// </summary>
    /// <returns>The max speed.</returns>
    /// <param name="carId">Car identifier.</param>
    public static int GetLevelMaxspeed(int carId)
    {
        // A missing key reads as level 0 for a car that was never upgraded.
        return PlayerPrefs.GetInt(Constant.GetKeyLevelMaxspeed(carId));
    }

    /// <summary>
    /// Sets the level of the max speed.
    /// </summary>
    /// <param name="carId">Car identifier.</param>
    /// <param name="level">Level.</param>
    public static void SetLevelMaxspeed(int carId, int level)
    {
        PlayerPrefs.SetInt(Constant.GetKeyLevelMaxspeed(carId), level);
    }

    /// <summary>
    /// Upgrades the level of the max speed.
    /// </summary>
    /// <param name="info">Car.</param>
    /// <param name="level">Level.</param>
    public static void UpgradeLevelMaxspeed(MotorInfo info, int? level = null)
    {
        if (level == null)
        {
            // With no level given, the level goes up by one from the stored value, for example 0
            // to 1.
            SetLevelMaxspeed(info.Id, GetLevelMaxspeed(info.Id) + 1);
        }
        else
        {
            SetLevelMaxspeed(info.Id, level.Value);
        }

        // Runs after the stored level has changed.
        info.UpdateMaxSpeed();
    }

    /// <summary>
    /// Gets the level of the accele.
    /// </summary>
    /// <returns>The accele.</returns>
    /// <param name="carId">Car identifier.</param>
    public static int GetLevelAccele(int carId)
    {
        return PlayerPrefs.GetInt(Constant.GetKeyLevelAccele(carId));
    }

    /// <summary>
    /// Sets the level of the accele.
    /// </summary>
    /// <param name="carId">Car identifier.</param>
    /// <param name="level">Level.</param>
    public static void SetLevelAccele(int carId, int level)
    {
        PlayerPrefs.SetInt(Constant.GetKeyLevelAccele(carId), level);
    }

    /// <summary>
    /// Upgrades the level of the accele.
    /// </summary>
    /// <param name="info">Car.</param>
    /// <param name="level">Level.</param>
    public static void UpgradeLevelAccele(MotorInfo info, int? level = null)
    {
        if (level == null)
        {
            // With no level given, the level goes up by one from the stored value.
            SetLevelAccele(info.Id, GetLevelAccele(info.Id) + 1);
        }
        else
        {
            SetLevelAccele(info.Id, level.Value);
        }

        // Runs after the stored level has changed.
        info.UpdateAccele();
    }

    /// <summary>
    /// Gets the level of the control.
    /// </summary>
    /// <returns>The control.</returns>
    /// <param name="carId">Car identifier.</param>
    public static int GetLevelControl(int carId)
    {
        return PlayerPrefs.GetInt(Constant.GetKeyLevelControl(carId));
    }

    /// <summary>
    /// Sets the level of the control.
    /// </summary>
    /// <param name="carId">Car identifier.</param>
    /// <param name="level">Level.</param>
    public static void SetLevelControl(int carId, int level)
    {
        PlayerPrefs.SetInt(Constant.GetKeyLevelControl(carId), level);
    }

    /// <summary>
    /// Upgrades the level of the control.
    /// </summary>
    /// <param name="info">Car.</param>
    /// <param name="level">Level.</param>
    public static void UpgradeLevelControl(MotorInfo info, int? level = null)
    {
        if (level == null)
        {
            // With no level given, the level goes up by one from the stored value.
            SetLevelControl(info.Id, GetLevelControl(info.Id) + 1);
        }
        else
        {
            SetLevelControl(info.Id, level.Value);
        }

        // Runs after the stored level has changed.
        info.UpdateControl();
    }

    #endregion

    #region 赛车数据统计

    /// <summary>
    /// 是否跳过模式介绍
    /// </summary>
    /// <returns>是否跳过.</returns>
    /// <param name="mode">Mode.</param>
    public static bool GetSkipModeIntroduce(int mode)
    {
        // This flag uses 1 and 0, not the 1 and -1 of the lock flags. A missing key reads as not
        // skipped.
        return PlayerPrefs.GetInt(Constant.GetKeySkipModeIntroduce(mode), 0) == 1;
    }

    /// <summary>
    /// 设置是否跳过模式介绍
    /// </summary>
    /// <param name="mode">Mode.</param>
    /// <param name="skip">Skip.</param>
    public static void SetSkipModeIntroduce(int mode, bool skip)
    {
        PlayerPrefs.SetInt(Constant.GetKeySkipModeIntroduce(mode), skip ? 1 : 0);
    }

    /// <summary>
    /// 是否该模式的第一次比赛
    /// </summary>
    /// <returns>是否第一次.</returns>
    /// <param name="mode">Mode.</param>
    public static bool GetFirstRaceOfMode(int mode)
    {
        // A missing key defaults to 1, so every mode starts with its first race pending.
        return PlayerPrefs.GetInt(Constant.GetKeyFirstRaceOfMode(mode), 1) == 1;
    }

    /// <summary>
    /// 设置是否该模式的第一次比赛
    /// </summary>
    /// <param name="mode">Mode.</param>
    /// <param name="yes">Yes.</param>
    public static void SetFirstRaceOfMode(int mode, bool yes)
    {
        PlayerPrefs.SetInt(Constant.GetKeyFirstRaceOfMode(mode), yes ? 1 : 0);
    }

    #endregion

}
