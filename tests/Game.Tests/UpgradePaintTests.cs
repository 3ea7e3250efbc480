/*
 * Tests that drive the garage's upgrade and paint views by clicks, then check coins, diamonds,
 * saved PlayerPrefs values, labels and the textures shown on the bike and rider. The constructor
 * loads settings and resets the selected bike, and Dispose resets it again, so each test starts
 * from the same levels, paint and locks. OpenFromTheGarage opens a view, Lit reads a row's level
 * from its sprites, and Garage reaches the widget that renders the bike.
 */
using System;
using UnityEngine;
using Xunit;

public class UpgradePaintTests : GameTest, IDisposable
{
    /// <summary>
    /// Path prefixes of the instantiated views; every lookup below joins one of them to a child
    /// path.
    /// </summary>
    const string UPGRADE = "ViewCarUpgrade(Clone)/";
    const string PAINT = "ViewCarPaint(Clone)/";

    public UpgradePaintTests()
    {
        // Settings are loaded before the reset, because the reset writes through GameSettings.
        GameSettings.LoadData();
        AsOnAFirstStart();
    }

    public void Dispose()
    {
        // Resetting after the test keeps its purchases from leaking into the next one.
        AsOnAFirstStart();
    }

    // the first bike without upgrades, in its first paint, its second paint and the second outfit locked:
    // the game keeps these in memory from one test to the next, as in one session
    static void AsOnAFirstStart()
    {
        MotorInfo bike = MotorInfoModel.GetSelected();
        GameSettings.UpgradeLevelMaxspeed(bike, 0);
        GameSettings.UpgradeLevelAccele(bike, 0);
        GameSettings.UpgradeLevelControl(bike, 0);
        GameSettings.SetIndexCarPaint(bike, 0);
        GameSettings.SetPaintLocked(bike.PaintArray[1], true);
        GameSettings.SetYiFuPaintLocked(YiFuPaintInfoModel.GetPaintInfo(1), true);
    }

    // the main menu's Start, then that button of the garage
    static void OpenFromTheGarage(string button)
    {
        OpenGarage();
        Click("PanMain/" + button);
    }

    // a row's level: its lit segments, one more than the upgrades bought
    static int Lit(string row)
    {
        int lit = 0;
        // Walks only the direct children of Progress, one per level segment.
        foreach (Transform segment in Program.Find(UPGRADE + row + "/Progress").transform)
        {
            // Any segment showing another sprite counts as unlit.
            if (segment.GetComponent<UISprite>().spriteName == "upgrade_level_fore")
            {
                lit++;
            }
        }
        return lit;
    }

    static CarShowWidget Garage()
    {
        // The garage's bike display is found by its tag rather than by a path.
        return GameObject.FindGameObjectWithTag("CameraBG").GetComponent<CarShowWidget>();
    }

    [Fact]
    public void UpgradingPaysRaisesTheLevelAndTheGaragesStatsAndMaxAllBuysTheRest()
    {
        MotorInfo bike = MotorInfoModel.GetSelected();
        // 20000 covers the 500 single upgrade plus the 14500 for the rest, 15000 in all.
        GameSettings.AddCountCoin(20000);
        // Read after the top-up, so the checks below compare against this balance.
        int coins = GameSettings.CountCoin;
        OpenFromTheGarage("BtnUpgrade");

        Assert.Equal("120", Text(UPGRADE + "ItemMaxspeed/LabelValueCurrent"));
        Assert.Equal("125", Text(UPGRADE + "ItemMaxspeed/LabelValueNext"));
        Assert.Equal("500", Text(UPGRADE + "ItemMaxspeed/BtnUpgrade/Label"));
        Assert.Equal(1, Lit("ItemMaxspeed"));
        Click(UPGRADE + "ItemMaxspeed/BtnUpgrade");

        Assert.Equal(coins - 500, GameSettings.CountCoin);
        Assert.Equal(1, PlayerPrefs.GetInt(Constant.GetKeyLevelMaxspeed(bike.Id)));
        Assert.Equal("125", Text(UPGRADE + "ItemMaxspeed/LabelValueCurrent"));
        Assert.Equal("1000", Text(UPGRADE + "ItemMaxspeed/BtnUpgrade/Label"));
        Assert.Equal(2, Lit("ItemMaxspeed"));
        // The garage panel behind the view already shows the new speed.
        Assert.Equal("125", Text("PanMain/ProgressMaxspeed/LabelValue"));

        // the rest: 1000 + 1500 + 2000 for the speed, 500 + 1000 + 1500 + 2000 each for acceleration and handling
        Assert.Equal("14500", Text(UPGRADE + "BtnUpgradeMax/MAX"));
        Click(UPGRADE + "BtnUpgradeMax");

        // 20000 added, 500 and 14500 spent, so the balance ends 15000 below the baseline.
        Assert.Equal(coins - 500 - 14500, GameSettings.CountCoin);
        // Level 4 on every row is the top: the control row then lights 5 segments.
        Assert.Equal(4, PlayerPrefs.GetInt(Constant.GetKeyLevelMaxspeed(bike.Id)));
        Assert.Equal(4, PlayerPrefs.GetInt(Constant.GetKeyLevelAccele(bike.Id)));
        Assert.Equal(4, PlayerPrefs.GetInt(Constant.GetKeyLevelControl(bike.Id)));
        Assert.Equal(i18n.GetString(StringData.STR_UPGRADE_MAX), Text(UPGRADE + "ItemControl/BtnUpgrade/Label"));
        Assert.Equal(5, Lit("ItemControl"));
        // With nothing left to buy, the max button is hidden.
        Assert.False(OnScreen(UPGRADE + "BtnUpgradeMax"));
        Assert.Equal("140", Text("PanMain/ProgressMaxspeed/LabelValue"));
        Assert.Equal("62.5", Text("PanMain/ProgressControl/LabelValue"));
        NoErrors();
    }

    [Fact]
    public void AnUpgradeAtItsTopLevelTakesNoMoreAndPaysNothing()
    {
        MotorInfo bike = MotorInfoModel.GetSelected();
        // Count minus one is the top level, which the checks below put at 4.
        GameSettings.UpgradeLevelMaxspeed(bike, bike.MaxspeedLevelCount - 1);
        int coins = GameSettings.CountCoin;
        OpenFromTheGarage("BtnUpgrade");

        Assert.Equal(i18n.GetString(StringData.STR_UPGRADE_MAX), Text(UPGRADE + "ItemMaxspeed/BtnUpgrade/Label"));
        Click(UPGRADE + "ItemMaxspeed/BtnUpgrade");

        // A click at the top level takes no coins and leaves the level at 4.
        Assert.Equal(coins, GameSettings.CountCoin);
        Assert.Equal(4, PlayerPrefs.GetInt(Constant.GetKeyLevelMaxspeed(bike.Id)));
        Assert.Equal("140", Text(UPGRADE + "ItemMaxspeed/LabelValueCurrent"));
        NoErrors();
    }

    [Fact]
    public void ALockedPaintOrOutfitIsBoughtFirstThenSavedAndShownOnTheBike()
    {
        MotorInfo bike = MotorInfoModel.GetSelected();
        PaintInfo paint = bike.PaintArray[1];
        GameSettings.AddCountCoin(2000);
        int coins = GameSettings.CountCoin;
        int diamonds = GameSettings.CountDiamond;
        OpenFromTheGarage("BtnChangePaint");

        // The second list item is PaintArray[1]; clicking it only previews the paint on the bike.
        Click(PAINT + "HuanQi/PanPaintList/ItemPaint(Clone)[2]");
        Assert.Equal(paint.MatImg, Garage().carCube.transform.Find("Body/Motor").renderer.material.mainTexture.name);
        // Defaulting to -1 tells a missing key from a saved 0; the saved paint is still the first.
        Assert.Equal(0, PlayerPrefs.GetInt(Constant.GetKeyCarPaintIndex(bike.Id), -1));
        Assert.Equal("2000", Text(PAINT + "BtnBuyPaint/Label"));
        Click(PAINT + "BtnBuyPaint");

        Assert.Equal(coins - 2000, GameSettings.CountCoin);
        // After buying, the paint's lock key holds -1 and the bought paint becomes the saved one.
        Assert.Equal(-1, PlayerPrefs.GetInt(Constant.GetKeyCarPaintLocked(paint.Id)));
        Assert.Equal(1, PlayerPrefs.GetInt(Constant.GetKeyCarPaintIndex(bike.Id)));
        // The coin counter on screen follows the new balance.
        Assert.Equal((coins - 2000).ToString(), Text("LabelCountCoin"));

        // Switches to the outfit list, whose prices are in diamonds.
        Click(PAINT + "BtnHuangZhuang");
        Click(PAINT + "HuanZhuang/PanPaintYiFuList/ItemPaintYiFu(Clone)[2]");
        Assert.Equal("10", Text(PAINT + "BtnBuyPaintYiFu/Label"));
        Click(PAINT + "BtnBuyPaintYiFu");

        Assert.Equal(diamonds - 10, GameSettings.CountDiamond);
        // Buying the second outfit also saves it as the worn one, index 1.
        Assert.Equal(1, PlayerPrefs.GetInt("index_yifu_item"));
        Assert.Equal("MA_A_2", Garage().PlayerBody.transform.Find("MA_003").renderer.sharedMaterial.mainTexture.name);

        // back in the garage the bike keeps its new paint
        Click("TitleBar/BtnBack");
        // Back closes the paint view but keeps the bought paint on the bike.
        Assert.False(OnScreen("ViewCarPaint(Clone)"));
        Assert.Equal(paint.MatImg, Garage().carCube.transform.Find("Body/Motor").renderer.material.mainTexture.name);
        NoErrors();
    }
}
