/*
 * Walks the level screens, the level detail and the bike test drive through clicks, swipes and
 * taps, and checks the labels, locks and saved data they leave behind. The constructor resets the
 * level tables and the session's settings to those of a new player on a day already begun, and
 * records each level's CarId. Dispose, which xUnit runs after every test, puts the CarIds back and
 * clears the test-drive flags, because those statics outlive a test.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest, IDisposable
{
    /// <summary>
    /// Points at the first chapter item in the page grid; below it, ItemLevel(Clone) names the
    /// first tile and ItemLevel(Clone)[2] the second.
    /// </summary>
    const string Page = "ViewLevel(Clone)/PanelRoot/PanMain/Scroll/ItemGrid/ItemChapter(Clone)/";
    const string Detail = "ViewLevelDetail(Clone)/PanMain/";
    const string TestDrive = "ViewLevelHao(Clone)/PanMain/";

    // a test drive makes its level one for that bike; each test leaves the levels as it found them
    readonly List<KeyValuePair<LevelInfo, int>> carIds = new List<KeyValuePair<LevelInfo, int>>();

    /// <summary>
    /// Runs after GameTest's constructor, so the saved data is already empty when the tables are
    /// read from it.
    /// </summary>
    public LevelTests()
    {
        // the level tables as a start reads them from the (fresh) saved data, whatever an earlier test unlocked
        ReadLevelsAnew();
        foreach (LevelInfo[] chapter in LevelInfoData.datas)
        {
            foreach (LevelInfo level in chapter)
            {
                // Records each level's CarId as found, so Dispose can restore it after a test
                // drive changes it.
                carIds.Add(new KeyValuePair<LevelInfo, int>(level, level.CarId));
            }
        }
        // the settings are read once a session: set those these tests rest on as a new player has them, today begun
        GameSettings.LaunchTime = new TimeSpan(DateTime.Now.Ticks).TotalSeconds.ToString();
        // One test-drive chance left and none used today.
        GameSettings.HasTestChance = 1;
        GameSettings.CountTestChance = 0;
        // 10 diamonds is half of the 20 that the chapter 2 lock asks, so buying that chapter is
        // refused unless a test gives more.
        GameSettings.CountDiamond = 10;
        GameSettings.CountMedal = 0;
        GameSettings.IndexLevelPage = 0;
        GameSettings.IndexLevelItem = 0;
        // Cleared so that each test sees only the level and scene its own tap sets.
        LevelInfoModel.AppointedLevel = null;
        Constant.SceneName2Load = null;
    }

    public void Dispose()
    {
        // Gives each level back the CarId a test drive may have changed and lifts its bike limit;
        // xUnit runs this even after a failed assert.
        foreach (KeyValuePair<LevelInfo, int> pair in carIds)
        {
            pair.Key.IsCarLimit = false;
            pair.Key.CarId = pair.Value;
        }
        LevelInfoModel.AppointedLevel = null;
        // These flags are turned on by the test-drive tests, and while on they change how the
        // garage opens in later tests.
        CarController.TestMotor = false;
        CarController.showAfterWinTest = false;
    }

    static void OpenLevels()
    {
        // BtnMain in the garage opens the level screens at the saved page.
        OpenGarage();
        Click("ViewCar(Clone)/PanelRoot/PanMain/BtnMain");
    }

    // a finger swipes across the page, as LevelController reads the mouse
    static void Swipe(float dx)
    {
        // Presses at the screen's centre for one frame, moves by dx with the button still down for
        // one frame, then releases; a dx of -400 turns to the next page.
        Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        Input.SetMouseButton(0, true);
        World.Step();
        Input.mousePosition += new Vector3(dx, 0f, 0f);
        World.Step();
        Input.SetMouseButton(0, false);
        // The half second lets the page settle before it is read.
        World.RunSeconds(0.5f);
    }

    // a tap that leaves the game no time to load the race's scenes
    static void Tap(string path)
    {
        // Unlike Click, no frames run afterwards, so the chosen scene is named in
        // Constant.SceneName2Load but not loaded before the asserts.
        Program.Find(path).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    static bool Clickable(string path)
    {
        // A button takes a tap only while its listener has an onClick handler; a button with no
        // listener counts as not clickable.
        UIEventListener listener = Program.Find(path).GetComponent<UIEventListener>();
        return listener != null && listener.onClick != null;
    }

    [Fact]
    public void ContinueOpensTheLevelsAPageAtATimeWithMedalsAndLocksAndBackReturnsToTheGarage()
    {
        // Level 1 gets two medals, so its tile should show the second medal filled and the third
        // empty, and the title bar should read 2 of 264.
        GameSettings.SetLevelMedal(LevelInfoModel.GetLevelInfoById(1), 2);
        OpenLevels();

        Assert.Equal(i18n.GetString(StringData.STR_CHAPTER_1), Text("PanMain/LabelChapter"));
        Assert.Equal("1-1 " + i18n.GetString(StringData.STR_NAMELEVELMAP_1), Text(Page + "ItemLevel(Clone)/LabelSerialNum"));
        Assert.True(OnScreen(Page + "ItemLevel(Clone)/PanMedal/Medal2/ImgMedal"));
        Assert.True(OnScreen(Page + "ItemLevel(Clone)/PanMedal/Medal3/Background"));
        // Level 1 is expected to be open, with level 2 still behind its mask.
        Assert.False(OnScreen(Page + "ItemLevel(Clone)/PanMask"));
        Assert.True(OnScreen(Page + "ItemLevel(Clone)[2]/PanMask"));
        Assert.Equal("02 / 264", Text("TitleBar/PanHero/LabelMedal"));

        // The second page is expected to start at level 1-7.
        Swipe(-400f);
        Assert.Equal("1-7 " + i18n.GetString(StringData.STR_NAMELEVELMAP_4), Text(Page + "ItemLevel(Clone)/LabelSerialNum"));
        // The third page is the first page of chapter 2; its index is saved at once, and its lock
        // should name 22 medals or 20 diamonds.
        Swipe(-400f);
        Assert.Equal(i18n.GetString(StringData.STR_CHAPTER_2), Text("PanMain/LabelChapter"));
        Assert.Equal(2, PlayerPrefs.GetInt("index_level_page", -1));
        Assert.Equal(NGUIText.StripSymbols(string.Format(i18n.GetString(StringData.STR_CHAPTER_UNLOCK_DESC), 22)), Text(Page + "PanLock/LabelDesc"));
        Assert.Equal("20", Text(Page + "PanLock/BtnBuyChapter/Label"));

        // Back should return to the garage and remove the level view.
        Click("TitleBar/BtnBack");
        Assert.True(OnScreen("ViewCar(Clone)/PanelRoot/PanMain/BtnMain"));
        Assert.False(OnScreen("ViewLevel(Clone)"));
        NoErrors();
    }

    [Fact]
    public void ALevelTileShowsItsDetailBackReturnsAndChooseStartsItsRace()
    {
        OpenLevels();
        // Clicking an open tile should hide the page and open the detail for level 1.
        Click(Page + "ItemLevel(Clone)");

        LevelInfo level = LevelInfoModel.GetLevelInfoById(1);
        Assert.False(OnScreen(Page + "ItemLevel(Clone)"));
        Assert.Equal(i18n.GetString(StringData.STR_CHAPTER_1) + " 1-1", Text(Detail + "LabelChapter"));
        Assert.Equal(i18n.GetString(level.NameMapId), Text(Detail + "LabelMap"));
        // Level 1 is expected to run forward over one lap.
        Assert.Equal(i18n.GetString(StringData.STR_MAP_FORWARD) + " " + string.Format(i18n.GetString(StringData.STR_MAP_LAP), 1), Text(Detail + "LabelDirectionAndRound"));
        Assert.Equal(i18n.GetString(level.ModeInfo.NameId), Text(Detail + "LabelMode"));
        // The pass condition is shown between the current language's bracket strings.
        Assert.Equal(i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_LEFT) + level.GetConditionPassShow() + i18n.GetString(StringData.STR_COMMON_SEPARATOR_BRACKET_RIGHT), Text(Detail + "LabelModeDesc"));

        Click("TitleBar/BtnBack");
        Assert.False(OnScreen("ViewLevelDetail(Clone)"));
        Assert.True(OnScreen(Page + "ItemLevel(Clone)"));
        Assert.True(OnScreen("ViewLevel(Clone)"));

        // The detail is opened again, and errors are checked before the tap, since no frames run
        // after it.
        Click(Page + "ItemLevel(Clone)");
        NoErrors();
        Tap(Detail + "BtnChoose");
        // M01_A is expected as the scene to load for level 1.
        Assert.Equal("M01_A", Constant.SceneName2Load);
        // The selected level should be the very same LevelInfo object.
        Assert.Same(level, LevelInfoModel.GetSelected());
    }

    [Fact]
    public void ALockedLevelOpensNothingAndALockedChapterAsksForDiamondsItHasNot()
    {
        OpenLevels();
        // The second tile is locked, so clicking it should open no detail.
        Click(Page + "ItemLevel(Clone)[2]");
        Assert.False(OnScreen("ViewLevelDetail(Clone)"));

        // Two swipes reach chapter 2, whose first tile is also expected to be locked until the
        // chapter is bought.
        Swipe(-400f);
        Swipe(-400f);
        Click(Page + "ItemLevel(Clone)");
        Assert.False(OnScreen("ViewLevelDetail(Clone)"));
        // Clicking the chapter lock with only 10 diamonds should bring up the no-diamond notice
        // naming chapter 2, and take no diamonds.
        Click(Page + "PanLock");

        Assert.True(IsOpen("DialogCommon"));
        Assert.Equal(NGUIText.StripSymbols(string.Format(i18n.GetString(StringData.STR_DIALOG_NO_ENOUGH_DIAMOND), 10, i18n.GetString(StringData.STR_CHAPTER_2))), Text("DialogCommon(Clone)/PanMain/Content"));
        Assert.Equal(10, GameSettings.CountDiamond);
        Assert.True(OnScreen(Page + "PanLock"));
        // With the assert's default of 1, an unset key passes as well as a saved 1.
        Assert.Equal(1, PlayerPrefs.GetInt(Constant.GetKeyChapterLocked(80), 1));
        NoErrors();
    }

    [Fact]
    public void ABoughtChapterOpensItsFirstLevel()
    {
        // 30 diamonds on saved page 2: buying the chapter at 20 should leave 10, both shown and
        // saved.
        GameSettings.CountDiamond = 30;
        GameSettings.IndexLevelPage = 2;
        OpenLevels();
        Click(Page + "PanLock");

        Assert.False(OnScreen(Page + "PanLock"));
        Assert.False(OnScreen(Page + "ItemLevel(Clone)/PanMask"));
        Assert.True(OnScreen(Page + "ItemLevel(Clone)[2]/PanMask"));
        Assert.Equal("10", Text("TitleBar/PanDiamond/LabelCountDiamond"));
        Assert.Equal(10, PlayerPrefs.GetInt("count_diamond", -1));
        // The locks of chapter 80 and level 10 should both be saved as -1; the default 1 makes a
        // missing key fail.
        Assert.Equal(-1, PlayerPrefs.GetInt(Constant.GetKeyChapterLocked(80), 1));
        Assert.Equal(-1, PlayerPrefs.GetInt(Constant.GetKeyLevelLocked(10), 1));

        // The now-open first level should lead to the detail of 2-1.
        Click(Page + "ItemLevel(Clone)");
        Assert.Equal(i18n.GetString(StringData.STR_CHAPTER_2) + " 2-1", Text(Detail + "LabelChapter"));
        NoErrors();
    }

    [Fact]
    public void EnoughStarsOpenTheNextChapter()
    {
        // 22 is the medal count that the chapter's unlock text names.
        GameSettings.CountMedal = 22;
        // what a race won in the first chapter does
        LevelInfoModel.UnlockNextLevel();
        // With no diamonds spent, page 2 should show the chapter open, with its lock saved as -1.
        GameSettings.IndexLevelPage = 2;
        OpenLevels();

        Assert.False(OnScreen(Page + "PanLock"));
        Assert.False(OnScreen(Page + "ItemLevel(Clone)/PanMask"));
        Assert.Equal(-1, PlayerPrefs.GetInt(Constant.GetKeyChapterLocked(80), 1));
        NoErrors();
    }

    [Fact]
    public void TheTestDriveShowsALevelForALockedBikeAndChooseRacesIt()
    {
        OpenGarage();
        // The test-drive button should select a level limited to a locked bike and leave the
        // garage for the test-drive view.
        Click("ViewCar(Clone)/PanelRoot/PanMain/BtnTestDrive");

        LevelInfo level = LevelInfoModel.GetSelected();
        Assert.True(level.IsCarLimit);
        Assert.True(level.MotorInfo.Locked);
        Assert.False(OnScreen("ViewCar(Clone)/PanelRoot/PanMain"));
        Assert.Equal(i18n.GetString(level.NameMapId), Text(TestDrive + "LabelMap"));
        Assert.Equal(i18n.GetString(level.ModeInfo.NameId), Text(TestDrive + "LabelMode"));
        NoErrors();

        // Choose should name the level's map as the scene, give the test drive's vehicle the
        // level's bike and turn TestMotor on.
        Tap(TestDrive + "BtnChoose");
        Assert.Equal(level.MapId, Constant.SceneName2Load);
        Assert.Equal(level.CarId, TestDrivecontroller.vehicleinfo.motorInfo.Id);
        Assert.True(CarController.TestMotor);
        // The day's count should go from 0 to 1 and be saved, while one chance still stands.
        Assert.Equal(1, PlayerPrefs.GetInt("count_chance", -1));
        Assert.Equal(1, GameSettings.HasTestChance);
    }

    [Fact]
    public void TheDaysSecondTestDriveUsesTheChancesUp()
    {
        // one test drive earlier today
        GameSettings.CountTestChance = 1;
        // With one drive already counted, this second drive should save has_test_chance as -1.
        OpenGarage();
        Click("ViewCar(Clone)/PanelRoot/PanMain/BtnTestDrive");
        Tap(TestDrive + "BtnChoose");
        Assert.Equal(-1, PlayerPrefs.GetInt("has_test_chance", 0));

        // back in the garage the same day: the button takes no tap
        World.Reset();
        // A fresh world reads that value back from the saved data, so the button should have no
        // onClick handler.
        OpenGarage();
        Assert.False(Clickable("ViewCar(Clone)/PanelRoot/PanMain/BtnTestDrive"));
        NoErrors();
    }

    [Fact]
    public void WithNoChanceLeftTheTestDriveButtonHidesAndSaysSo()
    {
        OpenGarage();
        // The chance is used after the garage opens, so the button is still there to click.
        GameSettings.UseTestChance();
        Click("ViewCar(Clone)/PanelRoot/PanMain/BtnTestDrive");

        // The click should hide the button and show the used-up notice instead of the test-drive
        // view.
        Assert.False(OnScreen("ViewCar(Clone)/PanelRoot/PanMain/BtnTestDrive"));
        Assert.Equal(NGUIText.StripSymbols(i18n.GetString(StringData.STR_TEST_DRIVE_USED)), Text("DialogCommon(Clone)/PanMain/Content"));
        Assert.False(OnScreen("ViewLevelHao(Clone)"));
        NoErrors();
    }

    [Fact]
    public void BackFromATestDrivesResultWithNoChanceLeftChooseOnlySaysSo()
    {
        // Two drives counted and the chance used, as after the day's second drive.
        GameSettings.CountTestChance = 2;
        GameSettings.UseTestChance();
        // the garage opening again after a test drive's result
        CarController.showAfterWinTest = true;
        StartGame();
        // With showAfterWinTest on, Start should lead straight to the test-drive view, whose
        // Choose is clicked at once.
        Click("BtnStart");
        Click(TestDrive + "BtnChoose");

        // Choose should only show the used-up notice: no scene is named and the saved count stays
        // 2.
        Assert.Equal(NGUIText.StripSymbols(i18n.GetString(StringData.STR_TEST_DRIVE_USED)), Text("DialogCommon(Clone)/PanMain/Content"));
        Assert.Null(Constant.SceneName2Load);
        Assert.Equal(2, PlayerPrefs.GetInt("count_chance", -1));
        NoErrors();
    }
}
