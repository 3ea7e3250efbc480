using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// Pause and the race result: the pause screen's four ways on, the result's standings, medals, coins,
// record, next level and tasks, and the rules the result rests on.
public class PauseResultTests : GameTest
{
    const string Pause = "ViewPause(Clone)/PanelRoot/";
    const string Result = "ViewResult(Clone)/PanelRoot/";
    /// <summary>
    /// The first row of the standings, which is the hero's when the hero wins.
    /// </summary>
    const string Hero = Result + "ViewScroll/ItemGrid/ItemPlayerResult(Clone)/";

    public PauseResultTests()
    {
        // the levels, tasks and counts as a start reads them from the (fresh) saved data, whatever an earlier test earned:
        // the game keeps them in statics, which outlive a test's fresh saved data
        ReadLevelsAnew();
        foreach (TaskInfo[] list in TaskInfoData.datas)
        {
            foreach (TaskInfo info in list)
            {
                GameSettings.ResetTask(info);
            }
        }
        GameSettings.CountMedal = 0;
        GameSettings.DailyCountMedal = 0;
        GameSettings.DailyPassLevel = 0;
        // A fixed starting balance, so coins credited by a race can be measured against it.
        GameSettings.CountCoin = 1500;
        LevelInfoModel.AppointedLevel = null;
    }

    // the race ended through the race manager, as a mode or the finish line ends it; waits for the result's coins
    static void Finish(RaceManager race)
    {
        race.Finished(0);
        RunUntil(() => OnScreen("ViewResult(Clone)"), 5f);
        // The extra five seconds let the coin count-up finish before the label is read; one test
        // checks it no longer changes.
        World.RunSeconds(5f);
    }

    // the medals left on the result
    static int Medals()
    {
        int count = 0;
        foreach (Transform child in Program.Find(Result + "PanMedal").transform)
        {
            // Only children named Medal count; the panel's coin label and other children do not.
            if (child.name.StartsWith("Medal"))
            {
                count++;
            }
        }
        return count;
    }

    static LevelInfo Level(int id)
    {
        foreach (LevelInfo[] chapter in LevelInfoData.datas)
        {
            foreach (LevelInfo level in chapter)
            {
                if (level.Id == id)
                {
                    return level;
                }
            }
        }
        // A null result means no level has that id.
        return null;
    }

    [Fact]
    public void PauseStopsTheRaceWhichResumesWhereItStoppedRestartsOrQuitsToTheGarage()
    {
        // Sound on, or the engine would be silent before the pause and the check below would prove
        // nothing.
        GameSettings.SoundSwitch = 1;
        RaceManager race = Race(1);
        World.RunSeconds(2f);
        // The engine source is a private field, so it is read by reflection.
        AudioSource engine = (AudioSource)typeof(SoundController).GetField("engineAudio", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(race.sound);
        Assert.True(engine.isPlaying);

        // the HUD's pause button: the pause screen over a stopped race, the engine silent
        Click("_RaceUI(Clone)/BtnPause");
        Assert.Equal(RaceStatus.Paused, race.Status);
        Assert.False(engine.isPlaying);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(OnScreen("_RaceUI(Clone)/BtnPause"));
        Assert.Equal(i18n.GetString(StringData.STR_BTN_RESUME), Text(Pause + "BtnResume/Label"));
        Assert.Equal(i18n.GetString(StringData.STR_BTN_QUIT), Text(Pause + "BtnQuit/Label"));
        float clock = race.racer.register.timeRecords[0];
        Vector3 place = race.racer.transform.position;
        // Three seconds pass while paused; neither the clock nor the position may move.
        World.RunSeconds(3f);
        Assert.Equal(clock, race.racer.register.timeRecords[0]);
        Assert.Equal(place, race.racer.transform.position);

        // the race's settings open over the pause, and back returns to it
        Click(Pause + "BtnSetting");
        Assert.Equal(i18n.GetString(StringData.STR_SETTING_BGM), Text("ViewPause(Clone)/SettingScene(Clone)/PanMain/BtnMusic/Label"));
        Click("SettingScene(Clone)/TitleBar/BtnBack");
        Assert.False(OnScreen("SettingScene(Clone)"));
        Assert.True(OnScreen(Pause + "BtnResume"));

        // resume: the race goes on from where it stopped, the engine heard again
        Click(Pause + "BtnResume");
        Assert.False(OnScreen("ViewPause(Clone)"));
        Assert.Equal(RaceStatus.Racing, race.Status);
        Assert.True(engine.isPlaying);
        // The clock advanced from where it stopped, by at least 0.1 s and under 1 s. It was not
        // reset and did not count the 3 paused seconds.
        Assert.InRange(race.racer.register.timeRecords[0], clock + 0.1f, clock + 1f);

        // Escape pauses too; restart starts the level again
        Key(KeyCode.Escape);
        Assert.Equal(RaceStatus.Paused, race.Status);
        Click(Pause + "BtnRestart");
        World.RunSeconds(1f);
        Assert.Equal("M01_A", Application.loadedLevelName);
        Assert.NotSame(race, RaceManager.instance);
        Assert.Equal(RaceStatus.Idle, RaceManager.instance.Status);
        // Restart starts a new race with its clock at 0.
        Assert.Equal(0f, RaceManager.instance.racer.register.timeRecords[0]);

        // quit: back to the garage
        Click("_RaceUI(Clone)/BtnPause");
        Click(Pause + "BtnQuit");
        Assert.Equal("PrimaryScene", Application.loadedLevelName);
        Assert.True(OnScreen("ViewCar(Clone)/PanelRoot/PanMain/BtnMain"));
        // Quitting from the pause must restore the time scale, or the garage would stay frozen.
        Assert.Equal(1f, Time.timeScale);
        NoErrors();
    }

    [Fact]
    public void AtTheFinishTheResultShowsStandingsMedalsCoinsRecordAndTasksAndNextGoesOnToTheNextLevel()
    {
        RaceManager race = Race(1);
        int coins = GameSettings.CountCoin;

        // with no steering the hero rides round to the finish first
        RunUntil(() => OnScreen("ViewResult(Clone)"), 150f);
        World.RunSeconds(5f);
        Assert.Equal(i18n.GetString(StringData.STR_RESULT_HINT) + string.Format(i18n.GetString(StringData.STR_RESULT_RANK), 1), Text(Result + "LabelResult"));
        Assert.Equal(race.PlayerCount, Program.Find(Result + "ViewScroll/ItemGrid").transform.childCount);
        Assert.Equal("1.", Text(Hero + "LabelOrder"));
        Assert.Equal(GameSettings.HeroName, Text(Hero + "LabelName"));

        // first place is worth the level's three medals
        Assert.Equal(3, Medals());
        Assert.Equal(3, PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(1), 0));
        Assert.Equal(3, PlayerPrefs.GetInt("count_medal", 0));

        // the coins counted up are credited and saved; the hero's time is the level's record
        int earned = int.Parse(Text(Result + "PanMedal/LabelCoin"));
        Assert.True(earned >= 400);
        Assert.Equal(coins + earned, PlayerPrefs.GetInt("count_coin", 0));
        Assert.Equal(Text(Hero + "LabelTime"), Utils.convertTime2String(GameSettings.GetLevelRecord(1)));

        // the next level is unlocked and chosen; the day's counts and the single-race medal task advanced
        Assert.False(GameSettings.GetLevelLocked(Level(2)));
        Assert.Equal(2, LevelInfoModel.GetSelected().Id);
        Assert.Equal(1, PlayerPrefs.GetInt(Constant.KEY_COUNT_DAILY_LEVEL, 0));
        Assert.Equal(3, PlayerPrefs.GetInt(Constant.KEY_COUNT_DAILY_MEDAL, 0));
        Assert.True(GameSettings.GetTaskCompleted(TaskInfoModel.GetTaskInfo(TaskInfoData.MISSION_10)));

        // Next: the level screen with the next level's detail
        Assert.Equal(i18n.GetString(StringData.STR_BTN_GO_CONTINUE), Text(Result + "BtnRetry/Label"));
        Click(Result + "BtnRetry");
        Assert.Equal("PrimaryScene", Application.loadedLevelName);
        Assert.EndsWith(" 1-2", Text("ViewLevelDetail(Clone)/PanMain/LabelChapter"));
        NoErrors();
    }

    [Fact]
    public void ALostRaceEarnsNoMedalNoRecordUnlocksNothingAndRetryStartsTheSameLevelAgain()
    {
        RaceManager race = Race(1);

        // ended at the start, the hero at the back of the grid
        Finish(race);
        Assert.Equal(i18n.GetString(StringData.STR_RESULT_HINT) + string.Format(i18n.GetString(StringData.STR_RESULT_RANK), race.PlayerCount), Text(Result + "LabelResult"));
        Assert.Equal(0, Medals());
        Assert.Equal(0, PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(1), 0));
        // -1 means no record was set.
        Assert.Equal(-1f, GameSettings.GetLevelRecord(1));
        Assert.True(GameSettings.GetLevelLocked(Level(2)));
        Assert.Equal(1, LevelInfoModel.GetSelected().Id);
        Assert.Equal(0, PlayerPrefs.GetInt(Constant.KEY_COUNT_DAILY_LEVEL, 0));

        Assert.Equal(i18n.GetString(StringData.STR_BTN_GO_RETRY), Text(Result + "BtnRetry/Label"));
        Click(Result + "BtnRetry");
        World.RunSeconds(1f);
        Assert.Equal("M01_A", Application.loadedLevelName);
        Assert.Equal(RaceStatus.Idle, RaceManager.instance.Status);
        Assert.Equal(1, RaceManager.levelConfig.info.Id);
        NoErrors();
    }

    [Fact]
    public void MedalsFollowTheModesFigure()
    {
        // time attack: a time within the two-medal time but not the three-medal one
        RaceManager race = Race(2, false);
        // 135 s reads 02:15, so the result starts with "02:1".
        race.racer.register.timeRecords[0] = 135f;
        Finish(race);
        Assert.Equal(2, Medals());
        Assert.Equal(2, PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(2), 0));
        Assert.StartsWith(i18n.GetString(StringData.STR_RESULT_HINT) + "02:1", Text(Result + "LabelResult"));

        // impact: the cars wrecked, enough for one medal
        race = Race(4, false);
        race.racer.register.destoryCars = 12;
        Finish(race);
        Assert.Equal(1, Medals());
        Assert.Equal(1, PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(4), 0));
        Assert.Equal(i18n.GetString(StringData.STR_RESULT_HINT) + string.Format(i18n.GetString(StringData.STR_RESULT_IMPACT), 12), Text(Result + "LabelResult"));

        // Get award: the garage
        Click(Result + "BtnGetAward");
        Assert.True(OnScreen("ViewCar(Clone)/PanelRoot/PanMain/BtnMain"));
        NoErrors();
    }

    [Fact]
    public void TheCoinsEarnedAreCreditedOnce()
    {
        RaceManager race = Race(1);
        int before = GameSettings.CountCoin;
        // The label may exceed the 37 coins collected, so only a lower bound is asserted.
        race.racer.register.coins = 37;
        Finish(race);

        int earned = int.Parse(Text(Result + "PanMedal/LabelCoin"));
        Assert.True(earned >= 37);
        Assert.Equal(before + earned, PlayerPrefs.GetInt("count_coin", 0));
        World.RunSeconds(5f);
        // The label is unchanged five seconds later, so the count-up ended and nothing was
        // credited twice.
        Assert.Equal(earned.ToString(), Text(Result + "PanMedal/LabelCoin"));

        // Return: the level screen, its title bar showing the coins credited once
        Click(Result + "BtnReturn");
        Assert.True(OnScreen("ViewLevel(Clone)"));
        Assert.Equal((before + earned).ToString(), Text("ViewLevel(Clone)/PanelRoot/TitleBar/PanCoin/LabelCountCoin"));
        Assert.Equal(before + earned, PlayerPrefs.GetInt("count_coin", 0));
        NoErrors();
    }

    [Fact]
    public void NextAfterAChaptersLastLevelWithTooFewStarsAlertsOverTheResult()
    {
        // level 60 ends its chapter; the next chapter, 337, opens only with more stars
        RaceManager race = Race(60, false);
        race.racer.register.coins = 800;
        Finish(race);
        Assert.Equal(3, Medals());
        // The next level is selected even though its chapter stays locked.
        Assert.Equal(61, LevelInfoModel.GetSelected().Id);

        Click(Result + "BtnRetry");
        // The dialog is a child of the result view, so it opens over the result rather than the
        // level screen.
        Assert.Equal(i18n.GetString(StringData.STR_DIALOG_CHAPTER), Text("ViewResult(Clone)/DialogCommon(Clone)/PanMain/Content"));
        Click("DialogCommon(Clone)/PanMain/BtnConfirm");
        Assert.True(OnScreen("ViewLevel(Clone)"));
        NoErrors();
    }
}
