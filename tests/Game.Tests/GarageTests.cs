/*
 * Drives the garage through its buttons as a player would, and checks its labels and the saved
 * data: browsing bikes and class tabs, buying a locked bike with enough coins and with too few,
 * and renaming the hero. Each test sets the settings it rests on before OpenGarage, so the garage
 * shows them when it opens. Each test ends with NoErrors, so an error logged anywhere on the way
 * fails it.
 */
using System;
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
    /// <summary>
    /// Path prefix of the garage view's panels; "(Clone)" is the name Unity gives a spawned prefab.
    /// </summary>
    const string Garage = "ViewCar(Clone)/PanelRoot/";

    // the second bike of the first class, locked, shown after Next from the first
    static MotorInfo LockedSecondBike()
    {
        // Settings are read once a session, so they are loaded first here; a later start then
        // keeps the values set below instead of reading over them.
        GameSettings.LoadData();
        // With the first bike of the first class selected, Next from it should land on the bike
        // fetched below (class 0, item 1).
        GameSettings.IndexCarClass = 0;
        GameSettings.IndexCarItem = 0;
        MotorInfo bike = MotorInfoModel.GetMotorInfo(0, 1);
        // Locked here whatever an earlier test bought, since the game's statics carry over between
        // tests.
        GameSettings.SetCarLocked(bike, true);
        return bike;
    }

    [Fact]
    public void TheGarageBrowsesTheBikesAndBackReturnsToTheMainMenu()
    {
        // These values are set before the garage opens and are looked for in its title bar below.
        MotorInfo second = LockedSecondBike();
        GameSettings.HeroName = "Rider";
        GameSettings.CountCoin = 1234;
        GameSettings.CountDiamond = 56;
        OpenGarage();

        MotorInfo first = MotorInfoModel.GetMotorInfo(0, 0);
        Assert.Equal(i18n.GetString(first.NameId), Text(Garage + "PanSymbol/LabelCarName"));
        Assert.Equal(first.MaxSpeed.ToString(), Text(Garage + "PanMain/ProgressMaxspeed/LabelValue"));
        Assert.Equal("Rider", Text(Garage + "TitleBar/PanHero/LabelHeroName"));
        Assert.Equal("1234", Text(Garage + "TitleBar/PanCoin/LabelCountCoin"));
        Assert.Equal("56", Text(Garage + "TitleBar/PanDiamond/LabelCountDiamond"));
        // Both medal counts are padded to two digits by D2, e.g. 2 and 264 give "02 / 264".
        Assert.Equal(string.Format("{0:D2} / {1:D2}", GameSettings.CountMedal, LevelInfoModel.CountMedalTotal), Text(Garage + "TitleBar/PanHero/LabelMedal"));
        // An unlocked bike is expected to have no buy button on screen.
        Assert.False(OnScreen(Garage + "PanLock/BtnBuyCar"));

        // Next: the locked second bike with its price, standing in the garage
        Click("BtnNext");
        Assert.Equal(i18n.GetString(second.NameId), Text(Garage + "PanSymbol/LabelCarName"));
        // Colour codes are stripped on both sides, so only the text is compared.
        Assert.Equal(NGUIText.StripSymbols(string.Format(i18n.GetString(StringData.STR_PERFORMANCE), second.PerformanceScore, second.PerformanceScoreFull)), Text(Garage + "LabelPerformanceScore"));
        // The buy button is expected to carry the price of the bike's BuyInfo as a bare number.
        Assert.Equal(BuyInfoModel.GetInfo(second.BuyId).Currency.ToString(), Text(Garage + "PanLock/BtnBuyCar/Label"));
        // Only the shown bike's model should stand in the scene: after Next, the first bike's
        // clone is gone.
        Assert.NotNull(GameObject.Find(second.Alias + "(Clone)"));
        Assert.Null(GameObject.Find(first.Alias + "(Clone)"));

        // the third class tab shows that class's first bike; Prev goes back to the class before
        UIToggle[] tabs = Program.Find(Garage + "PanMain/PanClassTab").GetComponentsInChildren<UIToggle>();
        // The tab is picked by its order among the class tabs, so index 2 is the third class; the
        // wait after it matches what Click does.
        tabs[2].gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        World.RunSeconds(0.5f);
        MotorInfo third = MotorInfoModel.GetMotorInfo(2, 0);
        Assert.Equal(i18n.GetString(third.NameId), Text(Garage + "PanSymbol/LabelCarName"));
        // The tabs act as one group: the picked tab is on and the first tab is off.
        Assert.True(tabs[2].value);
        Assert.False(tabs[0].value);
        // Prev from the first bike of class 2 is expected to cross back into class 1, with item
        // index 1 already saved.
        Click("BtnPrev");
        Assert.Equal(1, GameSettings.IndexCarClass);
        Assert.Equal(1, PlayerPrefs.GetInt("index_car_item", -1));
        Assert.True(tabs[1].value);

        // Back should close the whole garage view and bring the main menu's footer back.
        Click(Garage + "TitleBar/BtnBack");
        Assert.False(OnScreen("ViewCar(Clone)"));
        Assert.True(OnScreen("PanFoot/BtnExit"));
        NoErrors();
    }

    [Fact]
    public void BuyingALockedBikePaysUnlocksAndKeepsIt()
    {
        MotorInfo bike = LockedSecondBike();
        BuyInfo price = BuyInfoModel.GetInfo(bike.BuyId);
        // One hundred coins over the price, whatever the price is, so a paid purchase leaves
        // exactly 100.
        GameSettings.CountCoin = price.Currency + 100;
        OpenGarage();
        Click("BtnNext");

        // Buy asks first: the dialog should name both the price and the bike, and only its Confirm
        // pays.
        Click(Garage + "PanLock/BtnBuyCar");
        string question = Text("DialogCommon(Clone)/PanMain/Content");
        Assert.Contains(price.Currency.ToString(), question);
        Assert.Contains(i18n.GetString(bike.NameId), question);
        Click("DialogCommon(Clone)/PanMain/BtnConfirm");

        // The coins left should be saved at once and shown in the title bar.
        Assert.Equal(100, PlayerPrefs.GetInt("count_coin", -1));
        Assert.Equal("100", Text(Garage + "TitleBar/PanCoin/LabelCountCoin"));
        Assert.False(OnScreen(Garage + "PanLock/BtnBuyCar"));
        // A bike's saved lock key holds -1 once the bike is unlocked; the default 0 makes a
        // missing key fail the check.
        Assert.Equal(-1, PlayerPrefs.GetInt(Constant.GetKeyCarLocked(bike.Id), 0));

        // a second start still has it
        World.Reset();
        // A new world keeps this test's saved data, so the garage that opens reads both the unlock
        // and the selected index from it.
        OpenGarage();
        Assert.Equal(i18n.GetString(bike.NameId), Text(Garage + "PanSymbol/LabelCarName"));
        Assert.False(OnScreen(Garage + "PanLock/BtnBuyCar"));
        NoErrors();
    }

    [Fact]
    public void APurchaseRefusedForWantOfCoinsChangesNothingAndItsOkOpensTheStore()
    {
        MotorInfo bike = LockedSecondBike();
        // One coin short of the price.
        GameSettings.CountCoin = BuyInfoModel.GetInfo(bike.BuyId).Currency - 1;
        int diamonds = GameSettings.CountDiamond;
        OpenGarage();
        Click("BtnNext");

        Click(Garage + "PanLock/BtnBuyCar");
        // The first Confirm answers the purchase question; with too few coins, the dialog should
        // turn into the no-coin notice instead of paying.
        Click("DialogCommon(Clone)/PanMain/BtnConfirm");

        Assert.Equal(i18n.GetString(StringData.STR_DIALOG_NO_ENOUGH_COIN), Text("DialogCommon(Clone)/PanMain/Content"));
        // Coins, diamonds and the bike's lock should all stay as they were, both in memory and in
        // the saved data.
        Assert.Equal(BuyInfoModel.GetInfo(bike.BuyId).Currency - 1, PlayerPrefs.GetInt("count_coin", -1));
        Assert.Equal(diamonds, GameSettings.CountDiamond);
        Assert.True(bike.Locked);
        // The key should still differ from the -1 that an unlocked bike's key holds.
        Assert.NotEqual(-1, PlayerPrefs.GetInt(Constant.GetKeyCarLocked(bike.Id), 0));
        Assert.True(OnScreen(Garage + "PanLock/BtnBuyCar"));

        // OK goes to the store, and buys nothing by that
        Click("DialogCommon(Clone)/PanMain/BtnConfirm");
        // The notice's Confirm should close the dialog and open the store, with the coin count
        // left untouched.
        Assert.True(IsOpen("ViewStore"));
        Assert.False(IsOpen("DialogCommon"));
        Assert.Equal(BuyInfoModel.GetInfo(bike.BuyId).Currency - 1, PlayerPrefs.GetInt("count_coin", -1));
        Assert.True(bike.Locked);
        NoErrors();
    }

    // the profile from the title bar's hero; typing a name and pressing Enter submits it
    static void TypeHeroName(string name)
    {
        // Sets the text without any key events and submits it; the wait lets the profile take the
        // name before the next check.
        UIInput input = Program.Find("ItemProfile(Clone)/PanMain/InputName").GetComponent<UIInput>();
        input.value = name;
        input.Submit();
        World.RunSeconds(0.5f);
    }

    [Fact]
    public void TheProfileRenamesTheHero()
    {
        GameSettings.LoadData();
        GameSettings.HeroName = "Rider";
        OpenGarage();

        Click(Garage + "TitleBar/PanHero/BtnHero");
        // The input's label starts out showing the current name.
        Assert.Equal("Rider", Text("ItemProfile(Clone)/PanMain/InputName/Label"));
        TypeHeroName("Valentino");
        Click("ItemProfile(Clone)/PanMain/BtnBack");

        // at most 8 characters
        Assert.False(OnScreen("ItemProfile(Clone)"));
        // "Valentino" has nine characters, so it is cut to its first eight, "Valentin", both on
        // screen and in the saved data.
        Assert.Equal("Valentin", Text(Garage + "TitleBar/PanHero/LabelHeroName"));
        Assert.Equal("Valentin", PlayerPrefs.GetString("hero_name", ""));
        NoErrors();
    }

    [Fact]
    public void AnEmptyOrForbiddenNameIsRefused()
    {
        GameSettings.LoadData();
        GameSettings.HeroName = "Rider";
        OpenGarage();
        Click(Garage + "TitleBar/PanHero/BtnHero");

        // An empty name should leave the input showing the old name.
        TypeHeroName("");
        Assert.Equal("Rider", Text("ItemProfile(Clone)/PanMain/InputName/Label"));
        // "TheAdmin" has exactly eight characters and fits the length limit, so its refusal comes
        // from its content.
        TypeHeroName("TheAdmin");
        Assert.Equal("Rider", Text("ItemProfile(Clone)/PanMain/InputName/Label"));
        Click("ItemProfile(Clone)/PanMain/BtnBack");

        // After both refusals, closing the profile should keep the old name, both on screen and
        // saved.
        Assert.Equal("Rider", Text(Garage + "TitleBar/PanHero/LabelHeroName"));
        Assert.Equal("Rider", PlayerPrefs.GetString("hero_name", ""));
        NoErrors();
    }
}
