using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// Each test starts on a fresh world and fresh saved data; the game's own statics carry over, as in one session.
public abstract class GameTest
{
    // this run's own saved data, apart from any other run of the tests on the machine
    static readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "motoracing-tests", Environment.ProcessId + ".json");

    protected GameTest()
    {
        // The path is set before DeleteAll, so the clearing hits this run's file and not one left
        // by another process.
        PlayerPrefs.FilePath = PrefsFile;
        PlayerPrefs.DeleteAll();
        World.Reset();
    }

    // starts the game as the player does and waits for the main menu
    protected static void StartGame()
    {
        World.LoadScene(Program.FirstScene);
        World.RunSeconds(2f);
    }

    // the main menu's Start, the day's sign-in closed first
    protected static void OpenGarage()
    {
        StartGame();
        // The sign-in may or may not be open on a start. Click throws when BtnExit is not found,
        // so it is closed only when open.
        if (IsOpen("ViewSignIn"))
        {
            Click("ViewSignIn(Clone)/PanMain/BtnExit");
        }
        Click("BtnStart");
        Assert.True(OnScreen("ViewCar(Clone)/PanelRoot/PanMain"));
    }

    protected static void Click(string path)
    {
        // DontRequireReceiver lets a path without an OnClick handler pass silently. The half
        // second after the click gives the opened view time to appear.
        Program.Find(path).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        World.RunSeconds(0.5f);
    }

    protected static string Text(string path)
    {
        return NGUIText.StripSymbols(Program.Find(path).GetComponent<UILabel>().text);
    }

    protected static bool OnScreen(string path)
    {
        // Program.Find throws ArgumentException for a path it cannot find. Only that exception
        // means "not on screen"; any other one still fails the test.
        try
        {
            Program.Find(path);
            return true;
        }
        catch (ArgumentException)
        {
            return false;
        }
    }

    protected static bool IsOpen(string tag)
    {
        GameObject view = GameObject.FindGameObjectWithTag(tag);
        // A tagged view that exists but is inactive counts as closed.
        return view != null && view.activeInHierarchy;
    }

    protected static void NoErrors()
    {
        Assert.Empty(World.Errors);
    }

    // the level of that id picked on the level screens and started as the level detail's Choose starts it
    // (without its traffic where a test wants none); the mode's intro skipped, returns with the race on
    protected static RaceManager Race(int levelId, bool traffic = true)
    {
        StartGame();
        // The search does not stop at a match, so a duplicate id leaves the last match selected.
        // An id that is not found keeps the earlier selection, and the assertion below then fails.
        for (int page = 0; page < LevelInfoModel.levelPageList.Count; page++)
        {
            for (int item = 0; item < LevelInfoModel.levelPageList[page].Count; item++)
            {
                if (LevelInfoModel.levelPageList[page][item].Id == levelId)
                {
                    GameSettings.IndexLevelPage = page;
                    GameSettings.IndexLevelItem = item;
                }
            }
        }
        RaceConfig config = RaceConfig.GetLevelConfig(LevelInfoModel.GetSelected());
        Assert.Equal(levelId, config.info.Id);
        if (!traffic)
        {
            // Setting trafficId to 0 is how this helper asks for a race without traffic.
            config.trafficId = 0;
        }
        VehicleInfo player = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, MotorInfoModel.GetSelected());
        RaceManager.StartLevel(config, player, config.info.PlayerArray.Length);
        World.RunSeconds(1f);
        Click("RaceInfo(Clone)/BtnSkip");
        // After the skip, 3.5 more seconds pass before the status must read Racing.
        World.RunSeconds(3.5f);
        Assert.Equal(RaceStatus.Racing, RaceManager.instance.Status);
        return RaceManager.instance;
    }

    // runs the game frame by frame until the condition holds, for at most that long
    protected static void RunUntil(Func<bool> done, float seconds)
    {
        // The game is assumed to run at 30 frames a second, so 2 seconds gives 60 steps. The
        // condition is checked before each step, and the last assertion fails the test if it never
        // held.
        for (int frames = (int)(seconds * 30); frames > 0 && !done(); frames--)
        {
            World.Step();
        }
        Assert.True(done());
    }

    // a key pressed and released, as the player's key command does
    protected static void Key(KeyCode key)
    {
        // The key is held for exactly one step, then released before the half-second wait.
        Input.SetKey(key, true);
        World.Step();
        Input.SetKey(key, false);
        World.RunSeconds(0.5f);
    }

    // the chapters and levels locked and unlocked as a start reads them from the (fresh) saved data, whatever an earlier
    // test unlocked: the game keeps them in statics, which outlive a test's saved data
    protected static void ReadLevelsAnew()
    {
        // The data is loaded first, so the locks set below come from this test's fresh saved data.
        GameSettings.LoadData();
        foreach (ChapterInfo chapter in ChapterInfoData.datas)
        {
            chapter.Locked = GameSettings.GetChapterLocked(chapter);
        }
        foreach (LevelInfo[] chapter in LevelInfoData.datas)
        {
            foreach (LevelInfo level in chapter)
            {
                level.UpdateState(null, false);
            }
        }
    }

    // a second start of the game reads its saved data anew
    protected static void StartAgain()
    {
        // Reflection is needed because isLoaded is private and static. If the field is renamed,
        // GetField gives null and SetValue throws a NullReferenceException.
        typeof(GameSettings).GetField("isLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        GameSettings.LoadData();
    }
}
