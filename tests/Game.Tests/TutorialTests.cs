using System;
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest, IDisposable
{
    const string Help = "_RaceUI(Clone)/PanelRoot/Tutorial(Clone)/Camera/";

    public TutorialTests()
    {
        // the settings are read once a session
        GameSettings.LoadData();
        // Statics outlive a test, so any level appointed earlier in the session is cleared before
        // this test as well.
        LevelInfoModel.AppointedLevel = null;
    }

    public void Dispose()
    {
        // as the level screen does when it opens
        LevelInfoModel.AppointedLevel = null;
    }

    // the main menu, with the day's sign-in closed if it shows
    static void StartTheGame()
    {
        StartGame();
        if (IsOpen("ViewSignIn"))
        {
            Click("ViewSignIn(Clone)/PanMain/BtnExit");
        }
    }

    // the main menu's Settings, then its guide button
    static void GuideFromTheSettings()
    {
        StartTheGame();
        Click("BtnSteUp");
        Click("SettingScene(Clone)/PanMain/BtnGuide");
        World.RunSeconds(1f);
        // The guide plays in a scene of its own.
        Assert.Equal("M07_A1", Application.loadedLevelName);
    }

    // the next help step comes (at most twenty seconds on): it begins to say these words and asks for this
    static void Shows(int words, int ask)
    {
        // The loop stops at the first step where the request shows; if none shows within 600
        // steps, the asserts below fail.
        for (int i = 0; i < 600 && !OnScreen(Help + "Condition"); i++)
        {
            World.Step();
        }
        World.RunSeconds(0.5f);
        // The chat types its line out, so the text shown so far must be the start of the whole
        // stripped line.
        Assert.StartsWith(Text(Help + "Assistant/Chat"), NGUIText.StripSymbols(i18n.GetString(words)));
        Assert.Equal(i18n.GetString(ask), Text(Help + "Condition"));
    }

    [Fact]
    public void SkipEndsTheTutorialBackOnTheMainMenu()
    {
        GuideFromTheSettings();
        // Both numbers are string ids, for the words and for the request.
        Shows(282, 304);
        Click(Help + "Screen");
        // The race info before the start is skipped; four seconds let the race begin.
        Click("RaceInfo(Clone)/BtnSkip");
        World.RunSeconds(4f);
        Shows(288, 304);

        Click(Help + "BtnSkip");
        Assert.Equal(i18n.GetString(StringData.STR_DIALOG_SKIP_TIP), Text("DialogCommon(Clone)/PanMain/Content"));
        Click("DialogCommon(Clone)/PanMain/BtnConfirm");
        World.RunSeconds(1f);
        Assert.Equal("PrimaryScene", Application.loadedLevelName);
        Assert.True(OnScreen("PrimaryScene(Clone)/PanelRoot/PanMain/BtnStart"));
        Assert.Equal(1, PlayerPrefs.GetInt("guide_finished_one", -1));
        NoErrors();
    }

    [Fact]
    public void TheSettingsGuideButtonRidesTheTutorialToItsEndAndTheSprintStepSetsTheGuidesBarricadesUpAgain()
    {
        // A stock of 5 that the rider must carry into the guide's race.
        GameSettings.CountBullet = 5;
        GuideFromTheSettings();
        Shows(282, 304);
        Click(Help + "Screen");
        Click("RaceInfo(Clone)/BtnSkip");
        World.RunSeconds(4f);
        // the rider rides with the player's own stocks
        Assert.Equal(5, RaceManager.instance.racer.stockBullet.count);
        Shows(288, 304);
        Click(Help + "Screen");
        Shows(289, 305);
        Click(Help + "TurnRight");
        Shows(357, 358);
        Click(Help + "SelectorProp");
        Shows(359, 360);
        Click(Help + "SelectorProp");
        Shows(361, 362);
        Click(Help + "Screen");
        Shows(292, 309);
        Click(Help + "SelectorProp");

        // a barricade of the guide's road knocked down is put up again for the sprint
        MotorControl rider = RaceManager.instance.racer;
        Transform barricade = BarricadeManager.instance.barricades[0];
        Assert.Equal("GuideBarricades", barricade.parent.name);
        // Barricade 0 is struck as if by the rider, and is hidden a second later.
        BarricadeManager.instance.Strike(0, false, RaceManager.instance, rider);
        World.RunSeconds(1f);
        Assert.False(barricade.gameObject.activeSelf);
        // the magnet once the bike has ridden far enough
        Shows(293, 310);
        // The magnet step waits until the bike is past 780.
        Assert.True(rider.currentDistance > 780f);
        Click(Help + "SelectorProp");
        // The tap on this step puts the struck barricade up again.
        Assert.True(barricade.gameObject.activeSelf);
        Shows(294, 312);
        Click(Help + "SelectorProp");

        // the tutorial is over; the race goes on
        Assert.Null(UnityEngine.Object.FindObjectOfType(typeof(NewerTutorial)));
        Assert.False(OnScreen("_RaceUI(Clone)/PanelRoot/Tutorial(Clone)"));
        Assert.Equal(RaceStatus.Racing, RaceManager.instance.Status);
        NoErrors();
    }
}
