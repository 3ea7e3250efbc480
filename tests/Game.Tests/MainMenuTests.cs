/*
 * Checks the main menu's footer buttons and a new day's start. About, Help and Settings each open
 * a view found by its tag, and Back closes it. Exit asks first and sets World.QuitRequested only
 * on Confirm. Each test reaches the menu through StartGame and ends with NoErrors.
 */
using System;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void AboutShowsItsTextsAndBackClosesIt()
    {
        StartGame();
        Click("PanFoot/BtnAbout");

        // IsOpen needs the tagged view both present and active in the hierarchy.
        Assert.True(IsOpen("ViewAbout"));
        Assert.Equal(i18n.GetString(StringData.STR_ABOUT_TABLE1_1), Text("AboutScene(Clone)/PanMain/Lable1"));
        Click("AboutScene(Clone)/TitleBar/BtnBack");
        Assert.False(IsOpen("ViewAbout"));
        NoErrors();
    }

    [Fact]
    public void HelpShowsTheHelpTextsAndBackClosesIt()
    {
        StartGame();
        Click("PanFoot/BtnHelp");

        Assert.True(IsOpen("ViewHelp"));
        Assert.Equal(i18n.GetString(StringData.STR_HELP_TITLE), Text("helpScene(Clone)/TitleBar/Title"));
        Assert.Equal(i18n.GetString(StringData.STR_HELP_TABLE1), Text("helpScene(Clone)/PanMain/Label1"));
        Assert.Equal(i18n.GetString(StringData.STR_HELP_TABLE3_3), Text("helpScene(Clone)/PanMain/Label12"));
        Click("helpScene(Clone)/TitleBar/BtnBack");
        Assert.False(IsOpen("ViewHelp"));
        NoErrors();
    }

    [Fact]
    public void SettingsSwitchSaveAndTakeEffect()
    {
        // a race run earlier in the session leaves the flag on; the game clears it when the garage opens, on the way back
        SettingController.isRacing = false;
        StartGame();
        Click("PanFoot/BtnSteUp");
        Assert.True(IsOpen("ViewSetting"));
        // The background music's source, found by tag, so the test can see it stop and start.
        AudioSource music = GameObject.FindGameObjectWithTag("SoundBackground").audio;
        // The control way before the toggle: one click of BtnControl should save 1 minus this
        // value, e.g. 0 becomes 1.
        int controlWay = GameSettings.ControlWay;

        // Each switch is clicked once, turning music and sound off and flipping the control way.
        Click("BtnMusic");
        Click("BtnSound");
        Click("BtnControl");

        Assert.False(music.isPlaying);
        Assert.Equal(0f, NGUITools.soundVolume);
        // a sound effect, as the game plays one, is silent
        AudioSource effects = GameObject.FindGameObjectWithTag("SoundEffect").audio;
        // An effect played through AudioUtil should stay silent while sound is off; the new clip
        // is just something to play.
        AudioUtil.PlaySoundEffect(new AudioClip());
        Assert.False(effects.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("music_switch", -1));
        Assert.Equal(0, PlayerPrefs.GetInt("sound_switch", -1));
        Assert.Equal(1 - controlWay, PlayerPrefs.GetInt("control_way", -1));

        // Music and sound are turned back on, while the control way stays flipped.
        Click("BtnMusic");
        Click("BtnSound");
        Assert.True(music.isPlaying);
        Assert.Equal(1f, NGUITools.soundVolume);
        AudioUtil.PlaySoundEffect(new AudioClip());
        Assert.True(effects.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("music_switch", -1));
        Click("SettingScene(Clone)/TitleBar/BtnBack");
        Assert.False(IsOpen("ViewSetting"));
        NoErrors();
    }

    [Fact]
    public void ExitAsksFirstThenQuits()
    {
        StartGame();
        Click("PanFoot/BtnExit");
        Assert.Equal(i18n.GetString(StringData.STR_DIALOG_EXIT_GAME), Text("DialogCommon(Clone)/PanMain/Content"));
        // Cancel should close the dialog without asking the world to quit.
        Click("DialogCommon(Clone)/PanMain/BtnCancel");
        Assert.False(IsOpen("DialogCommon"));
        Assert.False(World.QuitRequested);

        Click("PanFoot/BtnExit");
        // Only the dialog's Confirm should set World.QuitRequested.
        Click("DialogCommon(Clone)/PanMain/BtnConfirm");
        Assert.True(World.QuitRequested);
        NoErrors();
    }

    [Fact]
    public void ANewDayResetsTheDailyCountersAndTheTestDrive()
    {
        GameSettings.LoadData();
        // Sets the launch time a day back, in the same seconds form the constructor of LevelTests
        // uses, so the start below sees a new day.
        GameSettings.LaunchTime = new TimeSpan(DateTime.Now.AddDays(-1).Ticks).TotalSeconds.ToString();
        GameSettings.DailyCountMedal = 3;
        GameSettings.CountTestChance = 2;
        GameSettings.HasTestChance = 0;
        TaskInfo daily = TaskInfoData.datas[0][0];
        // The first daily task is marked done, for the new day to clear.
        GameSettings.SetTaskCompleted(daily, true);

        StartGame();

        Assert.Equal(0, GameSettings.DailyCountMedal);
        Assert.Equal(0, GameSettings.CountTestChance);
        Assert.Equal(1, GameSettings.HasTestChance);
        Assert.False(GameSettings.GetTaskCompleted(daily));
        // new DateTime(0).AddSeconds undoes the ticks-to-seconds form, so the rewritten launch
        // time should fall on today.
        Assert.Equal(DateTime.Now.Date, new DateTime(0).AddSeconds(Convert.ToDouble(GameSettings.LaunchTime)).Date);

        // a second start the same day keeps the day's counters
        GameSettings.DailyCountMedal = 2;
        // World.Reset keeps the saved data, and since the launch time is now today, the count of 2
        // set after the first start should survive.
        World.Reset();
        StartGame();
        Assert.Equal(2, GameSettings.DailyCountMedal);
        NoErrors();
    }
}
