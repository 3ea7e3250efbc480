/*
 * Starting a race from a level: the loading screen and the road, the mode's intro and countdown
 * before racing, the intro's don't-show-again, the hero's outfit, and every road the levels name.
 * The tests pick a level through the saved page and item indexes. They build its race config and
 * hand it, with a vehicle for the hero, to RaceManager.StartLevel. Then they step the world and
 * read the screens by path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RaceStartTests : GameTest
{
    // the level detail's Choose: the selected level on the selected bike
    static RaceConfig ChooseLevel(int page, int item)
    {
        StartGame();
        GameSettings.IndexLevelPage = page;
        GameSettings.IndexLevelItem = item;
        return Start(RaceConfig.GetLevelConfig(LevelInfoModel.GetSelected()));
    }

    static RaceConfig Start(RaceConfig config)
    {
        // the hero's vehicle: his name, head and the selected bike; the count passed is the
        // level's other riders, and the race holds one more, the hero
        VehicleInfo player = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, MotorInfoModel.GetSelected());
        RaceManager.StartLevel(config, player, config.info.PlayerArray.Length);
        return config;
    }

    /// <summary>
    /// the sprite name a UISprite shows, as the countdown light and the speed digits are read
    /// </summary>
    static string Sprite(string path)
    {
        return Program.Find(path).GetComponent<UISprite>().spriteName;
    }

    [Fact]
    public void ChoosingALevelShowsTheLoadingThenItsRoad()
    {
        RaceConfig config = ChooseLevel(0, 0);

        // one frame on, the loading scene at 0% with one of the tips; one more frame and the
        // level's road is the loaded scene
        World.Step();
        Assert.Equal("LoadingScene", Application.loadedLevelName);
        Assert.Contains(Text("LoadingScene/LabelTip"), Array.ConvertAll(TipInfoData.datas, tip => i18n.GetString(tip.TipId)));
        Assert.Equal("0%", Text("LoadingScene/LabelProgress"));
        World.Step();
        Assert.Equal("M01_A", config.roadName);
        Assert.Equal("M01_A", Application.loadedLevelName);
        NoErrors();
    }

    [Fact]
    public void TheRaceStartsAfterTheModesIntroAndTheCountdownWithItsHud()
    {
        ChooseLevel(0, 0);
        World.RunSeconds(1f);

        // the circuit's intro waits for Skip
        Assert.Equal(RaceStatus.Idle, RaceManager.instance.Status);
        Assert.Equal(i18n.GetString(StringData.STR_GAME_MODE_RANK), Text("RaceInfo(Clone)/RootPanel/Title/Label"));
        // five seconds more and still idle: the intro does not end by itself
        World.RunSeconds(5f);
        Assert.Equal(RaceStatus.Idle, RaceManager.instance.Status);
        Click("RaceInfo(Clone)/BtnSkip");
        World.RunSeconds(1f);
        Assert.Equal(RaceStatus.Ready, RaceManager.instance.Status);
        Assert.False(OnScreen("RaceInfo(Clone)"));
        Assert.StartsWith("ico_light_", Sprite("_RaceUI(Clone)/CountDown/Light"));
        // enough for the countdown's lights, after which the race is on
        World.RunSeconds(3.5f);

        Assert.Equal(RaceStatus.Racing, RaceManager.instance.Status);
        Assert.Equal(MotorInfoModel.GetSelected().Alias + "(Clone)", RaceManager.instance.racer.name);
        int riders = RaceManager.instance.PlayerCount;
        Assert.Equal(LevelInfoModel.GetSelected().PlayerArray.Length + 1, riders);
        // the hero starts at the back of the grid, so his position is the rider count
        Assert.Equal(riders.ToString(), Text("_RaceUI(Clone)/Condition/Rank/Position"));
        Assert.Equal("/" + riders, Text("_RaceUI(Clone)/Condition/Rank/Total"));
        Assert.Equal("1", Text("_RaceUI(Clone)/InfoPanel/Lap"));
        Assert.NotEqual("00:00.00", Text("_RaceUI(Clone)/InfoPanel/Time"));
        // three digit sprites joined, e.g. "num_speed_0num_speed_8num_speed_5", with the prefix
        // removed give "085", so 85
        string speed = Sprite("Speed/Num1") + Sprite("Speed/Num2") + Sprite("Speed/Num3");
        Assert.InRange(int.Parse(speed.Replace("num_speed_", "")), 1, 300);
        NoErrors();
    }

    [Fact]
    public void DontShowAgainSkipsTheModesIntroFromThenOn()
    {
        ChooseLevel(0, 0);
        World.RunSeconds(1f);
        Click("RaceInfo(Clone)/BtnHide");
        // the choice is saved under the key for mode 0
        Assert.Equal(1, PlayerPrefs.GetInt(Constant.GetKeySkipModeIntroduce(0), 0));

        ChooseLevel(0, 0);
        // chosen again, the race goes straight to its countdown, Ready within two seconds
        World.RunSeconds(2f);
        Assert.False(OnScreen("RaceInfo(Clone)"));
        Assert.Equal(RaceStatus.Ready, RaceManager.instance.Status);
        NoErrors();
    }

    [Fact]
    public void TheHerosRiderWearsTheChosenOutfitAmongTheAiRiders()
    {
        // outfit 9 only while the race builds the hero, then set back for the tests after
        GameSettings.YiFuPaint = 9;
        MotorControl hero = Race(1, false).racer;
        GameSettings.YiFuPaint = 0;

        // the body wears the outfit's MatImg, the head its MatImg1
        Assert.Equal(YiFuPaintInfoData.datas[9].MatImg, hero.playerBody.renderer.material.mainTexture.name);
        Assert.Equal(YiFuPaintInfoData.datas[9].MatImg1, hero.playerHead.renderer.material.mainTexture.name);
        NoErrors();
    }

    [Fact]
    public void EveryRoadALevelNamesLoadsItsRaceWithoutErrors()
    {
        StartGame();
        // each road once, in order, however many levels share it
        SortedSet<string> roads = new SortedSet<string>();
        foreach (LevelInfo[] chapter in LevelInfoData.datas)
        {
            foreach (LevelInfo level in chapter)
            {
                roads.Add(level.MapId);
            }
        }
        foreach (string road in roads)
        {
            // the first level's race on each road
            RaceConfig config = RaceConfig.GetLevelConfig(LevelInfoModel.GetSelected());
            // the selected level's config with only its road swapped
            config.roadName = road;
            Start(config);
            World.RunSeconds(1f);
            Assert.Equal(road, Application.loadedLevelName);
            // each road loads to its intro, the race not yet on
            Assert.Equal(RaceStatus.Idle, RaceManager.instance.Status);
        }
        NoErrors();
    }
}
