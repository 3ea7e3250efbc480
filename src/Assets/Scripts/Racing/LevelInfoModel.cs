/*
 * Builds and queries the level catalogue held in the static table LevelInfoData.datas. Each row of
 * that table is treated as one chapter, keyed by its first entry's ChapterId. Initalize walks
 * every level once: it numbers the level, derives its lock state from the level before it, adds to
 * the medal total, groups racing levels into pages and keeps a guide level apart. The current
 * selection is either AppointedLevel or the GameSettings IndexLevelPage and IndexLevelItem pair,
 * which GetSelected clamps and UnlockNextLevel advances. Id, chapter and type lookups scan the
 * table directly, while page-based calls need Initalize to have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelInfoModel
{
    /// <summary>
    /// When not null this overrides the index-based selection in GetSelected; PlayLevelGuide and
    /// Test assign it.
    /// </summary>
    private static LevelInfo appointedLevel = null;        // 逻辑上的记录的当前选择关卡
    /// <summary>
    /// Set by Initalize to the last level flagged IsGuideLevel but not IsRacingLevel; stays null
    /// when the table has none.
    /// </summary>
    private static LevelInfo guideLevel = null;            // 新手关卡

    public LevelInfoModel()
    {
    }

    /// <summary>
    /// Used as the page size: Initalize starts a new page once the current one holds this many
    /// entries, so a row with 8 racing levels gives pages of 6 and 2.
    /// </summary>
    public const int CHAPTER_CAPACITY = 6;              // 每个章节最多几关
    public const int COUNT_MEDAL_ONE_LEVEL = 3;         // 一个关卡最多产生几个勋章
    /// <summary>
    /// Filled only by Initalize, and only with racing levels. A page never spans two rows, because
    /// each row's leftover page is closed at the row's end, so page indices and row indices drift
    /// apart once any row has more than six racing levels or none.
    /// </summary>
    public static List<List<LevelInfo>> levelPageList = new List<List<LevelInfo>>();       // UI上的独立关卡
    private static List<LevelInfo> testLevelList = new List<LevelInfo>();                  // UI上的特殊关卡
    /// <summary>
    /// Holds one entry per table row, in row order, and entries can be negative. UnlockNextLevel
    /// and UnlockSpecialLevel use IndexOf on it to find a row position, and UnlockNextLevel also
    /// uses that position to index ChapterInfoData.datas, which therefore has to follow the same
    /// order.
    /// </summary>
    public static List<int> chapterIdList = new List<int>();
    public static List<int> chapterIdList1 = new List<int>();
    /// <summary>
    /// Read through CountMedalTotal; only Initalize adds to it.
    /// </summary>
    private static int countMedalTotal = 0;            // 游戏设计上，这里记录了生涯生涯模式里可能产生的XingXing勋章数量; 赛车关卡数 * 3

    /// <summary>
    /// Must run exactly once before any page-based call: it appends to levelPageList, chapterIdList
    /// and countMedalTotal without clearing them, so a second call duplicates every page and
    /// doubles the medal total.
    /// </summary>
    public static void Initalize()                     // 逻辑上（数据上）的初始化
    {
        // These seeds are what the very first level's UpdateState receives; afterwards each level
        // gets its predecessor's Belong and LockedLevel, and the chain runs on across row
        // boundaries.
        var prevBelongLevel = string.Empty;                  // 最后一个关卡属于career还是quick
        var prevLockedLevel = true;

        // Counts only rows whose first ChapterId is non-negative, so a row with a negative id
        // shares the previous row's number: ids -1, 5, 7 give serials 0, 1, 2.
        int chapterSerialNum = 0;
        for (int i = 0; i < LevelInfoData.datas.Length; ++i)
        {
            var levelsInPage = new List<LevelInfo>();
            chapterIdList.Add(LevelInfoData.datas[i][0].ChapterId);
            if (LevelInfoData.datas[i][0].ChapterId >= 0)
                chapterSerialNum++;
            for (int j = 0; j < LevelInfoData.datas[i].Length; ++j)
            {
                var levelInfo = LevelInfoData.datas[i][j];
                // The second number is the 1-based position in the row, counting non-racing levels
                // too, so it can differ from the position on the page.
                levelInfo.SetSerialNum(chapterSerialNum, j + 1);
                // UpdateState runs before prevBelongLevel and prevLockedLevel are overwritten, so
                // each level is judged on its predecessor and not on itself.
                levelInfo.UpdateState(prevBelongLevel, prevLockedLevel);
                prevBelongLevel = levelInfo.Belong;
                prevLockedLevel = levelInfo.LockedLevel;

                // The full check happens before the add, so a page is pushed only when another
                // level of the same row arrives; a full page at the row's end is pushed by the
                // check after the loop.
                if (levelsInPage.Count == CHAPTER_CAPACITY)
                {
                    levelPageList.Add(levelsInPage);
                    levelsInPage = new List<LevelInfo>();
                }

                // Only racing levels earn medals and get a page slot; guide and other levels are
                // reachable only through the table lookups.
                if (levelInfo.IsRacingLevel)
                {
                    countMedalTotal += COUNT_MEDAL_ONE_LEVEL;
                    levelsInPage.Add(levelInfo);
                }
                else if (levelInfo.IsGuideLevel)
                {
                    guideLevel = levelInfo;
                }
            }

            // Rows without racing levels add no page at all.
            if (levelsInPage.Count > 0)
                levelPageList.Add(levelsInPage);
        }
    }

    public static int CountMedalTotal
    {
        get
        {
            return countMedalTotal;
        }
    }

    public static int GetLevelPageCount()
    {
        return levelPageList.Count;
    }

    /// <summary>
    /// Matches only on each page's first level, so for a chapter split over pages its first page is
    /// returned; an unknown id also returns 0, indistinguishable from a match on page 0.
    /// </summary>
    public static int GetLevelPageIndexByChapterId(int chapterId)
    {
        for (int index = 0; index < levelPageList.Count; index++)
        {
            LevelInfo levelInfo = levelPageList[index][0];
            if (levelInfo.ChapterId == chapterId)
                return index;
        }
        return 0;
    }

    /// <summary>
    /// Linear scan of ChapterInfoData.datas by Id; null when no entry matches.
    /// </summary>
    public static ChapterInfo GetChapterInfoById(int chapterId)
    {
        foreach (ChapterInfo chapterInfo in ChapterInfoData.datas)
        {
            if (chapterInfo.Id == chapterId)
                return chapterInfo;
        }

        return null;
    }

    /// <summary>
    /// Scans every row in order, non-racing levels included, returning the first level with this Id
    /// or null.
    /// </summary>
    public static LevelInfo GetLevelInfoById(int levelId)
    {
        for (int i = 0, count = LevelInfoData.datas.Length; i < count; ++i)
        {
            for (int j = 0, count1 = LevelInfoData.datas[i].Length; j < count1; ++j)
            {
                LevelInfo levelInfo = LevelInfoData.datas[i][j];
                if (levelInfo.Id == levelId)
                    return levelInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// First racing level of the first page; with no pages the List indexer throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public static LevelInfo FirstLevelInfo
    {
        get
        {
            return levelPageList[0][0];
        }
    }

    /// <summary>
    /// index is 1-based over all pages in order: with pages of 6, index 1 is page 0 item 0 and
    /// index 7 is page 1 item 0; 0, negatives and values past the last level return null.
    /// </summary>
    public static LevelInfo GetRacingLevelInfoByIndex(int index)
    {
        int count = 0;
        for (int pageIndex = 0, pageCount = levelPageList.Count; pageIndex < pageCount; pageIndex++)
        {
            for (int itemIndex = 0, itemCount = levelPageList[pageIndex].Count; itemIndex < itemCount; itemIndex++)
            {
                count++;
                if (count == index)
                    return levelPageList[pageIndex][itemIndex];
            }
        }
        return null;
    }

    /// <summary>
    /// index is a page index, not a row index; the ChapterId of the page's first level is passed to
    /// i18n.GetString for the display name.
    /// </summary>
    public static string GetChapterName(int index)
    {
        return i18n.GetString(levelPageList[index][0].ChapterId);
    }

    /// <summary>
    /// Returns the stored row array itself, so writing into it changes the table; the empty array
    /// for an unknown id lets callers loop without a null check.
    /// </summary>
    public static LevelInfo[] GetChapterArray(int chapterId)
    {
        for (int i = 0, count = LevelInfoData.datas.Length; i < count; ++i)
        {
            if (LevelInfoData.datas[i][0].ChapterId == chapterId)
                return LevelInfoData.datas[i];
        }

        return new LevelInfo[0];
    }

    public static List<LevelInfo> GetLevelPageList(int index)
    {
        return levelPageList[index];
    }

    /// <summary>
    /// Prefers AppointedLevel. Otherwise it clamps the GameSettings indices into range and writes
    /// the clamped values back, so merely reading the selection can change settings. Example:
    /// IndexLevelPage 9 with 3 pages becomes 2, then IndexLevelItem is clamped against page 2's
    /// size. Needs at least one page.
    /// </summary>
    public static LevelInfo GetSelected()
    {
        if (AppointedLevel == null)
        {
            // The page is clamped first because the item bound depends on which page is chosen.
            if (GameSettings.IndexLevelPage > levelPageList.Count - 1)
            {
                GameSettings.IndexLevelPage = levelPageList.Count - 1;
            }
            else if (GameSettings.IndexLevelPage < 0)
            {
                GameSettings.IndexLevelPage = 0;
            }
            if (GameSettings.IndexLevelItem > levelPageList[GameSettings.IndexLevelPage].Count - 1)
            {
                GameSettings.IndexLevelItem = levelPageList[GameSettings.IndexLevelPage].Count - 1;
            }
            else if (GameSettings.IndexLevelItem < 0)
            {
                GameSettings.IndexLevelItem = 0;
            }
            return levelPageList[GameSettings.IndexLevelPage][GameSettings.IndexLevelItem];
        }
        else
            return AppointedLevel;
    }

    // 通过类型，和序列查找指定类型的关卡
    public static LevelInfo QueryLevelInfo(int type, int index)
    {
        Debug.Log("QueryLevelInfo:" + type + "," + index);
        // Tutorial reads row 0 and career row 1. A negative index becomes 0, and an index past the
        // row's end falls back to the row's first entry: index 7 on a five-level row gives
        // datas[0][0]. Any other type returns null.
        if (index < 0)
            index = 0;
        if (LevelType.TUTORIAL == type)
        {
            // 如果序列号超了就取第一个。
            return index < LevelInfoData.datas[0].Length ? LevelInfoData.datas[0][index] : LevelInfoData.datas[0][0];
        }
        else if (LevelType.CAREER == type)
        {
            return index < LevelInfoData.datas[1].Length ? LevelInfoData.datas[1][index] : LevelInfoData.datas[1][0];
        }
        else
        {
            return null;
        }
    }

    // 通过类型，和序列查找指定类型的关卡
    public static LevelInfo QueryLevelInfo(int type, string id)
    {
        // Ids are compared as text against each level's Id.ToString(), so "012" does not find Id
        // 12; tutorial searches row 0, career row 1, and no match or another type gives null.
        if (LevelType.TUTORIAL == type)
        {
            foreach (LevelInfo li in LevelInfoData.datas[0])
            {
                if (id.Equals(li.Id.ToString()))
                {
                    return li;
                }
            }
        }
        else if (LevelType.CAREER == type)
        {
            foreach (LevelInfo li in LevelInfoData.datas[1])
            {
                if (id.Equals(li.Id.ToString()))
                {
                    return li;
                }
            }
        }

        return null;
    }

    public static int QueryLevelCount(int type)
    {
        // Any type other than TUTORIAL counts row 1, including types QueryLevelInfo rejects.
        if (LevelType.TUTORIAL == type)
        {
            return LevelInfoData.datas[0].Length;
        }
        else
        {
            return LevelInfoData.datas[1].Length;
        }
    }

    /// <summary>
    /// Returns the numeric Id of the level at index in row 0 or row 1 without a range check, or -1
    /// for other types; UnlockLevel(type, index) turns this Id into a PlayerPrefs key.
    /// </summary>
    public static int QueryLevelName(int type, int index)
    {
        if (LevelType.TUTORIAL == type)
        {
            return LevelInfoData.datas[0][index].Id;
        }
        else if (LevelType.CAREER == type)
        {
            return LevelInfoData.datas[1][index].Id;
        }

        return -1;
    }

    /// <summary>
    /// Unlocks the following levels of the selected level's row along a chain of passed career
    /// levels. It may also unlock the first level of the next row when the medal count reaches the
    /// chapter's XingXingCount, and then moves the GameSettings selection one step forward.
    /// </summary>
    public static void UnlockNextLevel()      // 逐个解锁
    {
        Debug.Log(GameSettings.CountMedal);
        // When AppointedLevel is null this call also clamps the GameSettings indices that the
        // advance at the end relies on.
        var selectedLevel = GetSelected();
        var chaperArray = GetChapterArray(selectedLevel.ChapterId);
        var indexOfSelectedLevel = -1;

        var isSelectedLevelRaceMode = false;
        var isPass = true;
        for (int i = 0; i < chaperArray.Length; ++i)            // 里面使用的LevelInfo是书上定义的，而不是运行时变化的状态。
        {
            var level = chaperArray[i];
            // Nothing is unlocked up to and including the selected level. From the next entry on,
            // each level is unlocked when its predecessor is a passed career level, without
            // stopping at the first gap. Example: for row A (selected), B, C with B a passed
            // career level, C is unlocked, and B only if A is a passed career level.
            if (indexOfSelectedLevel < 0)
            {
                if (level.Id == selectedLevel.Id)
                {
                    indexOfSelectedLevel = i;
                }
            }
            else
            {
                var lastLevel = chaperArray[i - 1];
                if (lastLevel.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString()) && lastLevel.IsPass)
                {
                    GameSettings.UnlockLevel(level);
                }
            }

            if (level.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString()))
                isSelectedLevelRaceMode = level.IsPass;

            var isCouldUnlock = false;

            // 特殊对待
            if (selectedLevel.ChapterId != 339)
            {
                // Chapter 339 skips both medal tests; for other chapters the threshold is the
                // XingXingCount of the ChapterInfoData entry at this row's position in
                // chapterIdList.
                if (GameSettings.CountMedal >= ChapterInfoData.datas[chapterIdList.IndexOf(selectedLevel.ChapterId)].XingXingCount)
                    isCouldUnlock = true;

                // && binds before ||, so this is (isPass && level.IsPass) || isCouldUnlock: one
                // unpassed career level clears isPass unless the medal threshold is met.
                if (level.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString()))
                    isPass = isPass && level.IsPass || isCouldUnlock;
            }
        }
        // The medal test is repeated here, and whenever it holds, isCouldUnlock has kept isPass
        // true through the loop, so the next row opens exactly when the medal count reaches the
        // threshold.
        if (isPass && selectedLevel.ChapterId != 339)
        {
            if (GameSettings.CountMedal >= ChapterInfoData.datas[chapterIdList.IndexOf(selectedLevel.ChapterId)].XingXingCount)
            {
                int chapterId = -1;
                // IndexOf finds the first row with this chapter id. The next row's first level is
                // unlocked even if that row's chapter id is negative, and nothing happens for the
                // last row.
                var nextChapterIndex = chapterIdList.IndexOf(selectedLevel.ChapterId) + 1;
                if (nextChapterIndex < chapterIdList.Count)
                {
                    chapterId = chapterIdList[nextChapterIndex];

                    GameSettings.UnlockLevel(GetChapterArray(chapterId)[0]);
                }
            }
        }

        // The selection advances on the GameSettings indices even when AppointedLevel is set.
        var itemIdx = GameSettings.IndexLevelItem;
        var pageIdx = GameSettings.IndexLevelPage;

        itemIdx++;
        // Past the end of a page the selection moves to the next page's first item; on the last
        // page both decrements undo the step. Example: with 3 pages, page 2 item 5 of 6 becomes
        // item 6; page 3 is out of range, so it returns to page 2 item 5.
        if (itemIdx >= levelPageList[pageIdx].Count)
        {
            pageIdx++;
            if (pageIdx < GetLevelPageCount())
            {
                itemIdx = 0;
            }
            else
            {
                pageIdx--;
                itemIdx--;
            }
        }

        GameSettings.IndexLevelPage = pageIdx;
        GameSettings.IndexLevelItem = itemIdx;
    }

    public static void UnlockSpecialLevel(int chapterId)       // 批量解锁
    {
        var nextChapterId = -1;
        var nextChapterIndex = chapterIdList.IndexOf(chapterId) + 1;
        if (nextChapterIndex < chapterIdList.Count)
        {
            nextChapterId = chapterIdList[nextChapterIndex];
        }

        for (int j = 0; j < LevelInfoData.datas.Length; j++)
        {
            for (int k = 0; k < LevelInfoData.datas[j].Length; k++)
            {
                var level = LevelInfoData.datas[j][k];
            }
        }
    }

    public static void UnlockSpecialLevelByChapter(int chapterId)       // 批量解锁
    {
        var childArray = GetChapterArray(chapterId);
    }

    // 通过解锁关卡，确保某个关卡是用户可用状态
    public static void UnlockLevel(int type, int index)
    {
        // Marks the level at index in the tutorial or career row as unlocked in PlayerPrefs, under
        // the key Constant.GetKeyLevelLocked builds from its Id.
        PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(QueryLevelName(type, index)), (int)UnLOCKLevelEnum.Unlocked);
    }

    // 通过解锁所有关卡，确保所有关卡是用户可用状态
    public static void UnlockAllLevels()
    {
        // Marks every level of every row unlocked in PlayerPrefs, guide and non-racing levels
        // included.
        LevelInfo[] info;
        for (int j = 0; j < LevelInfoData.datas.Length; j++)
        {
            info = LevelInfoData.datas[j];
            for (int i = 0; i < info.Length; i++)
            {
                PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(info[i].Id),
                    (int)UnLOCKLevelEnum.Unlocked);
            }
        }
    }

    public static List<string> QueryLevels(int type)
    {
        // Returns the stored list itself, not a copy; any type other than CAREER gets the
        // quick-race list.
        if (RacingModeType.CAREER == type)
        {
            return levelShowList2Career;
        }
        else
        {
            return levelShowList2Quick;
        }
    }

    // 根据当前level的index, 求得下一个level的index
    public static int GetNextLevelIndex(int index, int raceMode)
    {
        // Steps forward and clamps to the last index of the mode's list: with 4 names, index 3
        // stays 3, and an empty list yields -1. Other modes return index unchanged.
        if (RacingModeType.CAREER == raceMode)
        {
            index++;
            if (index >= levelShowList2Career.Count)
                index = levelShowList2Career.Count - 1;
            return index;
        }
        else if (RacingModeType.QUICK == raceMode)
        {
            index++;
            if (index >= levelShowList2Quick.Count)
                index = levelShowList2Quick.Count - 1;
            return index;
        }
        else
        {
            return index;
        }
    }

    /// <summary>
    /// Static field initializers run before any static member is used, so these lists exist even
    /// though they are declared after the methods that read them.
    /// </summary>
    private static List<string> levelShowList2Career = new List<string>();  // 保存当前关卡列表索引-关卡名映射，以方便读取生涯模式中名
    private static List<string> levelShowList2Quick = new List<string>();   // 保存当前关卡列表索引-关卡名映射，以方便读取快速比赛模式中名

    /// <summary>
    /// Requires Initalize to have found a guide level. Appointing it makes later GetSelected calls
    /// return it. The hero vehicle uses the GameSettings name and head with the guide level's base
    /// car, the player count is the level's PlayerArray length, and RaceManager.StartLevel's string
    /// result is passed through.
    /// </summary>
    public static string PlayLevelGuide(bool isStartImmediately)
    {
        AppointedLevel = GuideLevel;            // 根据CSDN里的建议，这里只需要设置AppointLevel，不需要再手动设置模式:      考虑到Test还需要操作，保留之
        LevelInfo li = GuideLevel;

        VehicleInfo player = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, li.MotorInfo.GetBaseCarInfo);

        return RaceManager.StartLevel(RaceConfig.GetLevelConfig(li), player, li.PlayerArray.Length, isStartImmediately);
    }

    // 这里无法得到车种类，只能得到职业车了

    public static void Test(out MotorInfo info, out LevelInfo levelinfo)
    {
        // Call only when at least one car is locked, as PlayLevelTest checks. The car's ClassType
        // picks which table row's length sets the number of draws and the id range. Each draw
        // replaces levelinfo and AppointedLevel, so only the last draw remains. Unity's integer
        // Random.Range excludes its upper bound, so class A draws ids 0 to chapterIdList.Count -
        // 1.
        var mis = MotorInfoModel.GetLockedCarList();
        info = mis[Random.Range(0, mis.Count)];
        levelinfo = null;
        Debug.Log(info.ClassType);
        if (info.ClassType == "A")
        {
            for (int i = 0; i < LevelInfoData.datas[1].Length; i++)
            {
                levelinfo = GetLevelInfoById(Random.Range(0, chapterIdList.Count));
                levelinfo.SetTestCar(info.GetBaseCarInfo);
                AppointedLevel = levelinfo;
            }
        }
        else if (info.ClassType == "B")
        {
            for (int i = 0; i < LevelInfoData.datas[2].Length; i++)
            {
                levelinfo = GetLevelInfoById(Random.Range(LevelInfoData.datas[1].Length, chapterIdList.Count + LevelInfoData.datas[1].Length));
                levelinfo.SetTestCar(info.GetBaseCarInfo);
                AppointedLevel = levelinfo;
            }
        }
        else if (info.ClassType == "C")
        {
            for (int i = 0; i < LevelInfoData.datas[3].Length; i++)
            {
                levelinfo = GetLevelInfoById(Random.Range(LevelInfoData.datas[2].Length, chapterIdList.Count + LevelInfoData.datas[2].Length));
                levelinfo.SetTestCar(info.GetBaseCarInfo);
                AppointedLevel = levelinfo;
            }
        }
        else if (info.ClassType == "D")
        {
            for (int i = 0; i < LevelInfoData.datas[4].Length; i++)
            {
                levelinfo = GetLevelInfoById(Random.Range(LevelInfoData.datas[3].Length, chapterIdList.Count + LevelInfoData.datas[3].Length));
                levelinfo.SetTestCar(info.GetBaseCarInfo);
                AppointedLevel = levelinfo;
            }
        }
        else
        {
            for (int i = 0; i < LevelInfoData.datas[5].Length; i++)
            {
                levelinfo = GetLevelInfoById(Random.Range(LevelInfoData.datas[4].Length, chapterIdList.Count + LevelInfoData.datas[4].Length));
                levelinfo.SetTestCar(info.GetBaseCarInfo);
                AppointedLevel = levelinfo;
            }
        }
        Debug.Log(levelinfo);
        return;

    }
    public static bool PlayLevelTest()
    {
        // True only when at least one car is still locked and CountTestChance is at most 2.
        var mi = MotorInfoModel.GetLockedCarList();

        if (mi.Count > 0 && GameSettings.CountTestChance <= 2)
        {
            return true;
        }

        Debug.Log("All car is unlocked");
        return false;
    }

    public static bool IsAssistantGuideLevel(LevelInfo info)
    {
        // Compares by Id with the first racing level of the first page, not with GuideLevel.
        return (levelPageList[0][0].Id == info.Id);
    }


    public static LevelInfo GuideLevel
    {
        get
        {
            return guideLevel;
        }
    }

    /// <summary>
    /// Assign null to send GetSelected back to the index-based selection.
    /// </summary>
    public static LevelInfo AppointedLevel          // 逻辑上的记录的当前选择关卡
    {
        get
        {
            return appointedLevel;
        }
        set
        {
            appointedLevel = value;
        }
    }
}
