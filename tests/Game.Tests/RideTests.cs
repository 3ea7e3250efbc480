using System;
using UnityEngine;
using Xunit;

// The race itself: riding the road under the stand-in's physics, steering, laps, standings, and the five modes' rules.
public class RideTests : GameTest, IDisposable
{
    const string Hud = "_RaceUI(Clone)/";

    // the control way, and whether the device feels gravity, are kept by the game beside its saved values
    public void Dispose()
    {
        // xUnit disposes each test's instance after the test, so these settings are put back
        // before the next one.
        GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.DEFAULT;
        GameSettings.GravitySensorEnable = false;
    }

    // once past the start, the rider is a few metres before that waypoint, on the road's way (0: the finish line)
    static void RideFrom(RaceManager race, MotorControl rider, int waypoint)
    {
        // The test waits until the rider is past the start before moving him.
        RunUntil(() => rider.register.reachCounter == 0, 10f);
        Transform point = race.Way.GetWayPoint(waypoint).t;
        // The rider is placed 5 m behind the waypoint, along its forward, and turned to face its
        // way.
        rider.transform.position = point.position - point.forward * 5f;
        rider.transform.rotation = point.rotation;
        rider.SetupRaceWay(race.Way);
        World.Step();
    }

    static void RideAcrossTheLine(RaceManager race, MotorControl rider)
    {
        RideFrom(race, rider, 0);
        // Waypoint 0 is the finish line, so 5 m short of it the rider should cross within 2 s.
        RunUntil(() => rider.register.finished, 2f);
    }

    static float Heading(MotorControl rider)
    {
        return rider.transform.eulerAngles.y;
    }

    static RaceUI_Mode Mode(RaceManager race)
    {
        return ((RaceUI_NGUI)race.raceUI).raceModeUI;
    }

    // a level (its chapter and the levels before it open), picked on the level screens and chosen on its detail, with the
    // stocks a new player has, steered by keys; returns with the race on, the mode's intro skipped
    static RaceManager Choose(int levelId)
    {
        // Levels from 2 up to this one are unlocked; level 1 is not set here.
        for (int id = 2; id <= levelId; id++)
        {
            PlayerPrefs.SetInt(Constant.GetKeyLevelLocked(id), -1);
        }
        int tile = 0;
        foreach (LevelInfo[] chapter in LevelInfoData.datas)
        {
            foreach (LevelInfo level in chapter)
            {
                // Levels with a negative ChapterId open no chapter.
                if (level.Id <= levelId && level.ChapterId >= 0)
                {
                    PlayerPrefs.SetInt(Constant.GetKeyChapterLocked(level.ChapterId), -1);
                }
            }
        }
        // The levels are read again so the pages reflect the unlocking above.
        ReadLevelsAnew();
        for (int page = 0; page < LevelInfoModel.levelPageList.Count; page++)
        {
            int item = LevelInfoModel.levelPageList[page].FindIndex(level => level.Id == levelId);
            if (item >= 0)
            {
                GameSettings.IndexLevelPage = page;
                // The tile index counts from 1; the first tile has no index in its path, and the
                // third tile is "ItemLevel(Clone)[3]". A level not found leaves 0 and the first
                // tile, which the Id check below catches.
                tile = item + 1;
            }
        }
        LevelInfoModel.AppointedLevel = null;
        GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.KEY;
        GameSettings.CountSuper = 5;
        GameSettings.CountMagnet = 5;
        OpenGarage();
        Click("ViewCar(Clone)/PanelRoot/PanMain/BtnMain");
        Click("ViewLevel(Clone)/PanelRoot/PanMain/Scroll/ItemGrid/ItemChapter(Clone)/ItemLevel(Clone)" + (tile > 1 ? "[" + tile + "]" : ""));
        Click("ViewLevelDetail(Clone)/PanMain/BtnChoose");
        World.RunSeconds(1f);
        Click("RaceInfo(Clone)/BtnSkip");
        World.RunSeconds(3.5f);
        // The race must be on the level asked for, whichever tile was clicked.
        Assert.Equal(levelId, RaceManager.levelConfig.info.Id);
        Assert.Equal(RaceStatus.Racing, RaceManager.instance.Status);
        return RaceManager.instance;
    }

    // the keys' axis turned toward the nearest thing ahead on that layer, as a player steers at what he sees; how far ahead it is
    static float SteerAt(MotorControl rider, int layer)
    {
        // With nothing seen, the point stays straight ahead at 100 m, so the axis is 0 and 100 is
        // returned.
        Vector3 nearest = new Vector3(0f, 0f, 100f);
        foreach (Collider seen in Physics.OverlapSphere(rider.transform.position, 80f, 1 << layer))
        {
            Vector3 local = rider.transform.InverseTransformPoint(seen.transform.position);
            // Only things more than 2 m ahead are taken, so one beside the rider or passed is
            // ignored.
            if (local.z > 2f && local.z < nearest.z)
            {
                nearest = local;
            }
        }
        // A thing 2 m to the right and 20 m ahead gives 2/20×4 = 0.4; 5 m to the right gives 1, a
        // full right turn.
        Input.SetAxis("Horizontal", Mathf.Clamp(nearest.x / nearest.z * 4f, -1f, 1f));
        return nearest.z;
    }

    // the race ridden to its end within the level's time, the player doing this at each frame
    static void RideToTheEnd(RaceManager race, Action play)
    {
        // The limit is 30 frames for each second of the level's time, so 90 s gives 2700 frames;
        // the loop stops early once the race leaves Racing.
        for (int frame = 0; frame < RaceManager.levelConfig.timeLimitation * 30 && race.Status == RaceStatus.Racing; frame++)
        {
            play();
            World.Step();
        }
    }

    // the race over, its result: won (Next), the mode's figure shown, and the three medals the level's figure earns saved
    static void WonWithThreeMedals(RaceManager race, int figure, int words)
    {
        LevelInfo level = RaceManager.levelConfig.info;
        Assert.Equal(0, race.finishedStatus);
        RunUntil(() => OnScreen("ViewResult(Clone)"), 5f);
        Assert.Equal(i18n.GetString(StringData.STR_BTN_GO_CONTINUE), Text("ViewResult(Clone)/PanelRoot/BtnRetry/Label"));
        // StripSymbols takes the markup symbols out of the expected text before it is compared
        // with the label.
        Assert.Equal(NGUIText.StripSymbols(i18n.GetString(StringData.STR_RESULT_HINT) + string.Format(i18n.GetString(words), figure)), Text("ViewResult(Clone)/PanelRoot/LabelResult"));
        Assert.True(figure >= level.ConditionThreeStar);
        Assert.Equal(3, PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(level.Id), 0));
        NoErrors();
    }

    [Fact]
    public void TheHeroRidesTheCircuitWithTheAiToTheFinishSteeredByKeysAndTouch()
    {
        RaceManager race = Race(1);
        MotorPlayer hero = race.racer;

        // the keys steer left, the right touch button steers right
        float heading = Heading(hero);
        Input.SetAxis("Horizontal", -1f);
        World.RunSeconds(0.3f);
        Input.SetAxis("Horizontal", 0f);
        Assert.True(Mathf.DeltaAngle(heading, Heading(hero)) < -1f);
        heading = Heading(hero);
        // A touch near the bottom-right corner presses the right turn button.
        Input.SetTouch(0, new Vector2(Screen.width - 50f, 50f), TouchPhase.Began);
        World.RunSeconds(0.5f);
        Input.SetTouch(0, new Vector2(Screen.width - 50f, 50f), TouchPhase.Ended);
        World.Step();
        Assert.True(Mathf.DeltaAngle(heading, Heading(hero)) > 1f);
        World.RunSeconds(2f);

        // speed on the HUD, the riders moving along the road, the nearby riders on the minimap
        Assert.True(hero.speed > 50f);
        // The speed is shown as three digits, so 87 reads "087".
        Assert.Equal(((int)hero.speed).ToString("000"), Program.Find(Hud + "Speed/Num1").GetComponent<UISprite>().spriteName.Replace("num_speed_", "")
            + Program.Find(Hud + "Speed/Num2").GetComponent<UISprite>().spriteName.Replace("num_speed_", "")
            + Program.Find(Hud + "Speed/Num3").GetComponent<UISprite>().spriteName.Replace("num_speed_", ""));
        foreach (MotorControl rider in race.motors)
        {
            Assert.True(rider.register.currentDistance > 10f);
        }
        Assert.True(OnScreen(Hud + "Map/MapPlane/AIPoint(Clone)"));

        // with no steering at all the hero follows the road round and crosses the finish first
        RunUntil(() => race.Status == RaceStatus.Stoped, 150f);
        Assert.Equal(0, race.finishedStatus);
        Assert.True(hero.register.finished);
        Assert.Equal(1, hero.register.currentLap);
        // registers[0] holds the leader.
        Assert.Same(hero.register, race.registers[0]);
        Assert.Equal(0, hero.register.standing);
        Assert.True(hero.register.totalTime < RaceManager.levelConfig.info.TimeLimit);
        NoErrors();
    }

    [Fact]
    public void ATurnButtonPutAwayWhileHeldIsLetGo()
    {
        GameSettings.GravitySensorEnable = true;
        Race(1);

        // the left button held while the controls are switched to the tilt and back: it shows let go
        Input.SetTouch(0, new Vector2(50f, 50f), TouchPhase.Began);
        World.RunSeconds(0.3f);
        // A held button shows at alpha 0.5, and a released one at 1.
        Assert.Equal(0.5f, Program.Find(Hud + "BtnTurnLeft").GetComponent<UISprite>().alpha);
        Click(Hud + "BtnSwitchInput");
        // The touch ends while the buttons are switched away, so on return the button must show it
        // let go.
        Input.SetTouch(0, new Vector2(50f, 50f), TouchPhase.Ended);
        Click(Hud + "BtnSwitchInput");
        Assert.Equal(1f, Program.Find(Hud + "BtnTurnLeft").GetComponent<UISprite>().alpha);
        NoErrors();
    }

    [Fact]
    public void WithGravityControlTheTiltSteersAndTheKeysDoNot()
    {
        GameSettings.ControlWay = (int)GameSettings.ControlWayEnum.GRAVITY;
        RaceManager race = Race(1);
        MotorPlayer hero = race.racer;
        World.RunSeconds(1f);

        float heading = Heading(hero);
        Input.SetAxis("Horizontal", 1f);
        World.RunSeconds(0.3f);
        Input.SetAxis("Horizontal", 0f);
        // The heading must stay the same to one decimal place, so the keys have no effect.
        Assert.Equal(heading, Heading(hero), 1);

        // A negative x tilt turns the rider left.
        Input.SetAcceleration(new Vector3(-0.8f, 0f, 0f));
        World.RunSeconds(0.3f);
        Input.SetAcceleration(Vector3.zero);
        Assert.True(Mathf.DeltaAngle(heading, Heading(hero)) < -1f);
        NoErrors();
    }

    [Fact]
    public void ALapCountsOnlyWhenTheLineIsCrossedOnTheRoadsWay()
    {
        RaceManager race = Race(1);
        MotorPlayer hero = race.racer;
        Transform line = race.Way.StartPoint;
        RunUntil(() => line.InverseTransformPoint(hero.transform.position).z > 20f, 10f);
        Assert.Equal(0, hero.register.reachCounter);

        // back across the line against the road's way, then on across it again
        hero.transform.rotation = line.rotation * Quaternion.Euler(0f, 180f, 0f);
        RunUntil(() => line.InverseTransformPoint(hero.transform.position).z < -20f, 10f);
        // Crossing the line backwards sets the counter to -1; crossing forward again only brings
        // it back to 0, with no lap counted.
        Assert.Equal(-1, hero.register.reachCounter);
        hero.transform.rotation = line.rotation;
        RunUntil(() => line.InverseTransformPoint(hero.transform.position).z > 20f, 10f);

        Assert.Equal(0, hero.register.reachCounter);
        Assert.Equal(0, hero.register.currentLap);
        Assert.Equal(RaceStatus.Racing, race.Status);
        Assert.Equal("1", Text(Hud + "InfoPanel/Lap"));
        NoErrors();
    }

    [Fact]
    public void StandingsPutFinishedRidersFirstByTimeThenTheOthersByTheRoadLeft()
    {
        RaceManager race = Race(1);
        RaceRegister[] riders = race.motors.ConvertAll(rider => rider.register).ToArray();
        for (int i = 0; i < riders.Length; i++)
        {
            // Road left is 1000, 1100, 1200 and so on; riders[5] is the hero, who is then set to
            // 1250.
            riders[i].leftDistance = 1000f + 100f * i;
        }
        RaceRegister hero = race.racer.register;
        hero.leftDistance = 1250f;
        riders[3].finished = true;
        riders[3].totalTime = 90f;
        riders[4].finished = true;
        riders[4].totalTime = 80f;
        // The finished riders rank first, 80 s before 90 s; the rest follow by the least road
        // left: 1000, 1100, 1200, then the hero at 1250.
        race.UpdateStandings(true);

        Assert.Equal(new[] { riders[4], riders[3], riders[0], riders[1], riders[2], hero }, race.registers);
        Assert.Equal(new[] { 2, 3, 4, 1, 0, 5 }, Array.ConvertAll(riders, rider => rider.standing));
        World.Step();
        Assert.Equal("6", Text(Hud + "Condition/Rank/Position"));
        // The position shows red when it is behind the rank to reach.
        Assert.Equal(Color.red, Program.Find(Hud + "Condition/Rank/Position").GetComponent<UILabel>().color);
        NoErrors();
    }

    static Color Colour(string path)
    {
        return Program.Find(Hud + path).GetComponent<UILabel>().color;
    }

    [Fact]
    public void TheCircuitIsWonWithinTheRankToReachAndLostBehindIt()
    {
        // first over the line
        RaceManager race = Race(1);
        Assert.Equal("/6", Text(Hud + "Condition/Rank/Total"));
        RideAcrossTheLine(race, race.racer);
        Assert.Equal(RaceStatus.Stoped, race.Status);
        Assert.Equal(0, race.finishedStatus);
        Assert.InRange(race.racer.register.standing + 1, 1, RaceManager.levelConfig.conditionPass);

        // three riders over the line before the hero: fourth, behind the third place to reach
        race = Race(1);
        // The hero is taken to waypoint 12, away from the line, while three AI riders are moved
        // across it.
        RideFrom(race, race.racer, 12);
        for (int i = 0; i < 3; i++)
        {
            RideAcrossTheLine(race, race.motors[i]);
        }
        World.RunSeconds(0.5f);
        Assert.Equal("4", Text(Hud + "Condition/Rank/Position"));
        Assert.Equal(Color.red, Colour("Condition/Rank/Position"));
        RideAcrossTheLine(race, race.racer);
        Assert.Equal(RaceStatus.Stoped, race.Status);
        // A standing of 3 is fourth place.
        Assert.Equal(3, race.racer.register.standing);
        NoErrors();
    }

    [Fact]
    public void TheTimedModesFailWhenTheLevelsTimeRunsOut()
    {
        // time attack, impact, coin, survival: the last ten seconds counted down on the HUD, then the race fails
        foreach (int levelId in new[] { 77, 4, 39, 6 })
        {
            RaceManager race = Race(levelId, false);
            World.RunSeconds(1f);
            Assert.Equal(RaceStatus.Racing, race.Status);
            race.racer.register.timeRecords[0] = RaceManager.levelConfig.timeLimitation - 9.5f;
            World.RunSeconds(1.5f);
            Assert.InRange(int.Parse(Text(Hud + "Label10Sec")), 9, 10);
            World.RunSeconds(9f);
            Assert.Equal(RaceStatus.Stoped, race.Status);
            Assert.Equal(GameConst.RACE_RESULT_FAIL, race.finishedStatus);
        }
        NoErrors();
    }

    [Fact]
    public void TimeAttackImpactAndCoinShowTheirGoalAndEndOnTheLineWithinTheTime()
    {
        // time attack: the level's time counts down
        RaceManager race = Race(77);
        LevelInfo level = RaceManager.levelConfig.info;
        Assert.Equal(level.ConditionPass + "s", Text(Hud + "Condition/Time/RedWords"));
        World.RunSeconds(2f);
        Assert.InRange(Mode(race).lastTime, level.ConditionPass - 10f, level.ConditionPass - 2f);
        // The time left is formatted in hundredths of a second.
        Assert.Equal(RaceUIBase.FormatSeconds(-1, (int)(Mode(race).lastTime * 100)), Text(Hud + "Condition/Time/Left"));
        RideAcrossTheLine(race, race.racer);
        Assert.Equal(0, race.finishedStatus);
        Assert.True(race.racer.register.totalTime < level.ConditionPass);

        // impact: the traffic cars struck against the number to strike
        race = Race(4, false);
        level = RaceManager.levelConfig.info;
        Assert.Equal("/ " + level.ConditionPass, Text(Hud + "Condition/Impact/Total"));
        // One car short shows red, and reaching the number shows yellow.
        race.racer.register.destoryCars = level.ConditionPass - 1;
        World.Step();
        Assert.Equal((level.ConditionPass - 1).ToString(), Text(Hud + "Condition/Impact/Now"));
        Assert.Equal(Color.red, Colour("Condition/Impact/Now"));
        race.racer.register.destoryCars = level.ConditionPass;
        World.Step();
        Assert.Equal(Color.yellow, Colour("Condition/Impact/Now"));
        RideAcrossTheLine(race, race.racer);
        Assert.Equal(0, race.finishedStatus);

        // coin: the coins gathered against the number to gather
        race = Race(39);
        level = RaceManager.levelConfig.info;
        Assert.Equal("/ " + level.ConditionPass, Text(Hud + "Condition/Coin/Total"));
        Assert.Equal(Color.red, Colour("Condition/Coin/Now"));
        race.racer.register.coins = level.ConditionPass;
        World.Step();
        Assert.Equal(level.ConditionPass.ToString(), Text(Hud + "Condition/Coin/Now"));
        Assert.Equal(Color.yellow, Colour("Condition/Coin/Now"));
        RideAcrossTheLine(race, race.racer);
        Assert.Equal(0, race.finishedStatus);
        NoErrors();
    }

    [Fact]
    public void ACoinLevelIsWonByTheCoinsGatheredSteeringIntoThemAndWithTheMagnet()
    {
        RaceManager race = Choose(9);
        MotorPlayer hero = race.racer;
        RideToTheEnd(race, () =>
        {
            SteerAt(hero, RaceConst.LAYER_COIN);
            // The magnet is used whenever none is active and one is left in stock.
            if (!hero.magnet && hero.stockMagnet.count > 0)
            {
                Key(KeyCode.M);
            }
        });
        WonWithThreeMedals(race, hero.register.coins, StringData.STR_RESULT_COIN);
    }

    [Fact]
    public void AnImpactLevelIsWonByTheTrafficCarsStruckSteeringIntoThemWithSuperAndNitro()
    {
        RaceManager race = Choose(4);
        MotorPlayer hero = race.racer;
        RideToTheEnd(race, () =>
        {
            float ahead = SteerAt(hero, RaceConst.LAYER_TRAFFICCAR);
            // The super is used for a car within 60 m when not already in effect; otherwise nitro
            // is used once the bar is full.
            if (ahead < 60f && hero.stockSuper.count > 0 && hero.crashPower != RaceConst.CRASH_POWER_LEVEL4)
            {
                Key(KeyCode.B);
            }
            else if (hero.powerShift >= 100f && !hero.shift)
            {
                Key(KeyCode.N);
            }
        });
        WonWithThreeMedals(race, hero.register.destoryCars, StringData.STR_RESULT_IMPACT);
    }

    [Fact]
    public void TheSnowfieldsTwoLapTimeAttackIsWonOnItsOwnShortRoadWithNitro()
    {
        // Iceland Snowfield (4-2): two laps of its own road of about 1.25 km within 80 s, on the first bike
        RaceManager race = Choose(31);
        MotorPlayer hero = race.racer;
        LevelInfo level = RaceManager.levelConfig.info;
        Assert.InRange(race.Way.RoadDistance, 1200f, 1400f);
        RideToTheEnd(race, () =>
        {
            if (hero.powerShift >= 100f && !hero.shift)
            {
                Key(KeyCode.N);
            }
        });
        Assert.Equal(0, race.finishedStatus);
        Assert.Equal(2, hero.register.currentLap);
        Assert.True(hero.register.totalTime < level.ConditionPass);
        RunUntil(() => OnScreen("ViewResult(Clone)"), 5f);
        Assert.Equal(i18n.GetString(StringData.STR_BTN_GO_CONTINUE), Text("ViewResult(Clone)/PanelRoot/BtnRetry/Label"));
        // This level's result may earn one to three medals, not necessarily all three.
        Assert.InRange(PlayerPrefs.GetInt(Constant.GetKeyLevelMedal(level.Id), 0), 1, 3);
        NoErrors();
    }

    [Fact]
    public void SurvivalDropsTheLastRiderInTurnAndFailsWhenItIsTheHero()
    {
        // the hero starts last: when the time runs out the hero is dropped
        RaceManager race = Race(6);
        Assert.Equal("/6", Text(Hud + "Condition/Survival/Total"));
        // The hero starts last, standing 5 of 6.
        Assert.Equal(5, race.racer.register.standing);
        ((Mode_Servival)Mode(race)).curTime = 0f;
        World.RunSeconds(0.2f);
        Assert.Equal(5, race.PlayerCount);
        Assert.DoesNotContain(race.racer, race.motors);
        Assert.Equal(RaceStatus.Stoped, race.Status);
        Assert.Equal(GameConst.RACE_RESULT_FAIL, race.finishedStatus);

        // ahead, the hero sees the last riders dropped down to three, then rides on to the line
        race = Race(6);
        RideFrom(race, race.racer, 12);
        // Placed ahead of the others, the hero soon stands first.
        RunUntil(() => race.racer.register.standing == 0, 1f);
        for (int left = 5; left >= 3; left--)
        {
            // The last rider is found before the drop, since the drop takes him out of the race.
            MotorControl last = race.motors.Find(rider => rider.register.standing == left);
            ((Mode_Servival)Mode(race)).curTime = 0f;
            World.RunSeconds(2f);
            Assert.Equal(left, race.PlayerCount);
            Assert.False(last.gameObject.activeSelf);
            Assert.Equal("/ " + left, Text(Hud + "Condition/Survival/Total"));
        }
        // With three riders left, no more are dropped, and the time shows as endless.
        Assert.Equal("∞ s", Text(Hud + "Condition/Survival/RedWords"));
        RideAcrossTheLine(race, race.racer);
        Assert.Equal(0, race.finishedStatus);
        Assert.Equal(0, race.racer.register.standing);
        NoErrors();
    }
}
