using System;
using UnityEngine;
using Xunit;

public class ShopTaskTests : GameTest, IDisposable
{
    const string Garage = "ViewCar(Clone)/PanelRoot/";
    const string Tasks = Garage + "ViewTask(Clone)/PanMain/";
    /// <summary>
    /// The shop hangs straight under the garage view, not under its PanelRoot as the task panel
    /// does.
    /// </summary>
    const string Shop = "ViewCar(Clone)/ViewGift(Clone)/";

    // the first bike selected and the second without upgrades, as a new player has them: the game keeps these in memory
    // from one test to the next
    public void Dispose()
    {
        GameSettings.IndexCarItem = 0;
        MotorInfo bike = MotorInfoModel.GetMotorInfo(0, 1);
        GameSettings.UpgradeLevelMaxspeed(bike, 0);
        GameSettings.UpgradeLevelAccele(bike, 0);
    }

    // saved data with that many medals won, no task finished or claimed and nothing spent this session.
    // The game keeps its tasks and counts in statics, which outlive a test's fresh saved data, so they are set here.
    static void MedalsWon(int medals)
    {
        GameSettings.LoadData();
        GameSettings.CountMedal = medals;
        GameSettings.subcountcoin = 0;
        GameSettings.subcountdiamond = 0;
        foreach (TaskInfo[] list in TaskInfoData.datas)
        {
            foreach (TaskInfo info in list)
            {
                GameSettings.ResetTask(info);
            }
        }
    }

    // with 20 medals won, of all the tasks only the story task "Get 20 stars in total" is finished
    static TaskInfo TwentyMedalsWon()
    {
        MedalsWon(20);
        return TaskInfoModel.GetTaskInfo(TaskInfoData.MISSION_27);
    }

    // the task rows are copies of one prefab, told apart by their place; a finished one waiting to be claimed comes first
    static Transform Row(string page, int index)
    {
        return Program.Find(Tasks + "ViewScroll/Grid/" + page).transform.GetChild(index);
    }

    static string RowText(Transform row, string label)
    {
        // Labels carry NGUI symbol markup, which is stripped so only the shown words are compared.
        return NGUIText.StripSymbols(row.Find(label).GetComponent<UILabel>().text);
    }

    static void Tap(Transform row)
    {
        // DontRequireReceiver lets a tap on a row with no OnClick handler pass without an error;
        // the half second lets the reward, toast and labels settle.
        row.gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        World.RunSeconds(0.5f);
    }

    [Fact]
    public void TasksShowTheirProgressAndAFinishedOneIsClaimedWithAToast()
    {
        TaskInfo finished = TwentyMedalsWon();
        OpenGarage();
        // The corner mark counts the tasks waiting to be claimed: with 20 medals only one is.
        Assert.Equal("1", Text(Garage + "PanMain/BtnTask/MarkCorner/Label"));

        Click(Garage + "PanMain/BtnTask");
        Assert.Equal(i18n.GetString(StringData.STR_BTN_DAILY_TASK), Text(Tasks + "BtnDaily/Label"));
        // One daily row for each entry of the first task list.
        Assert.Equal(TaskInfoData.datas[0].Length, Program.Find(Tasks + "ViewScroll/Grid/PanDaily").transform.childCount);
        Assert.False(OnScreen(Tasks + "ViewScroll/Grid/PanStory"));
        // No daily task is finished, so the first daily row, where a claimable one would stand,
        // shows no get button.
        Assert.False(Row("PanDaily", 0).Find("BtnGet").gameObject.activeSelf);

        Click(Tasks + "BtnStory");
        Assert.False(OnScreen(Tasks + "ViewScroll/Grid/PanDaily"));
        Transform row = Row("PanStory", 0);
        Assert.Equal(i18n.GetString(finished.TitleId), RowText(row, "LabelTitle"));
        // Double spaces in the stripped description are folded to one before comparing.
        Assert.Equal("Get 20 stars in total", RowText(row, "LabelDesc").Replace("  ", " "));
        Assert.Equal(i18n.GetString(StringData.STR_MISSION_GET_REWARD), RowText(row, "BtnGet/Label"));
        // Only one task is finished, so the second story row has nothing to claim.
        Assert.False(Row("PanStory", 1).Find("BtnGet").gameObject.activeSelf);

        int dash = GameSettings.CountDash;
        Tap(row);
        // This task's reward is two dash items, and the toast names both the item and the amount.
        Assert.Equal(dash + 2, GameSettings.CountDash);
        Assert.Equal(string.Format(i18n.GetString(StringData.STR_NOTICE_GET_AWARD), i18n.GetString(StringData.STR_ITEM_DASH), 2), Text(Garage + "ItemToast(Clone)/Label"));
        Assert.Equal(i18n.GetString(StringData.STR_MISSION_GOT), RowText(row, "LabelGot"));
        // The claim is saved as 1 under TASK_GOT_ followed by the task id.
        Assert.Equal(1, PlayerPrefs.GetInt("TASK_GOT_" + finished.Id, -1));
        // Nothing is left to claim, so the mark hides.
        Assert.False(OnScreen(Garage + "PanMain/BtnTask/MarkCorner"));

        Click(Tasks + "BtnClose");
        Assert.False(OnScreen(Garage + "ViewTask(Clone)"));
        NoErrors();
    }

    [Fact]
    public void AFinishedTaskIsClaimedOnlyOnce()
    {
        TwentyMedalsWon();
        OpenGarage();
        Click(Garage + "PanMain/BtnTask");
        Click(Tasks + "BtnStory");
        Tap(Row("PanStory", 0));
        // Counted after the first claim, so the second tap must add nothing.
        int dash = GameSettings.CountDash;

        Tap(Row("PanStory", 0));
        Assert.Equal(dash, GameSettings.CountDash);

        // opened again, the claimed task is shown got among the others and takes no tap
        Click(Tasks + "BtnClose");
        Click(Garage + "PanMain/BtnTask");
        Click(Tasks + "BtnStory");
        // Once claimed, the task need not come first, so every row is searched for the one shown
        // as got.
        Transform claimed = null;
        foreach (Transform row in Program.Find(Tasks + "ViewScroll/Grid/PanStory").transform)
        {
            if (row.Find("LabelGot").gameObject.activeSelf)
            {
                claimed = row;
            }
        }
        Assert.False(claimed.Find("BtnGet").gameObject.activeSelf);
        Tap(claimed);
        Assert.Equal(dash, GameSettings.CountDash);
        // The saved count agrees with the one in memory.
        Assert.Equal(dash, PlayerPrefs.GetInt("count_dash", -1));
        Assert.False(OnScreen(Garage + "PanMain/BtnTask/MarkCorner"));
        NoErrors();
    }

    [Fact]
    public void SpendingFiveThousandCoinsInTheGarageMakesItsTaskClaimableOnce()
    {
        // No medal task is finished, so the mark can only come from spending.
        MedalsWon(0);
        GameSettings.IndexCarClass = 0;
        GameSettings.IndexCarItem = 0;
        MotorInfo bike = MotorInfoModel.GetMotorInfo(0, 1);
        // The second bike is locked, so it has to be bought.
        GameSettings.SetCarLocked(bike, true);
        // Enough for the 6500 spent below.
        GameSettings.CountCoin = 10000;
        OpenGarage();

        // the second bike for 2000 and its speed raised once, for 1500: 3500 spent
        Click("BtnNext");
        Click(Garage + "PanLock/BtnBuyCar");
        Click("DialogCommon(Clone)/PanMain/BtnConfirm");
        Click(Garage + "PanMain/BtnUpgrade");
        Click("ViewCarUpgrade(Clone)/ItemMaxspeed/BtnUpgrade");
        // 10000 - 2000 - 1500 = 6500 left, and already saved.
        Assert.Equal(6500, PlayerPrefs.GetInt("count_coin", -1));
        // 3500 is under the 5000 the task asks for, so nothing is claimable yet.
        Assert.False(OnScreen(Garage + "PanMain/BtnTask/MarkCorner"));
        // once more, for 3000: 6500 spent
        Click("ViewCarUpgrade(Clone)/ItemMaxspeed/BtnUpgrade");
        // 2000 + 1500 + 3000 = 6500 passes 5000, so one task is waiting.
        Assert.Equal("1", Text(Garage + "PanMain/BtnTask/MarkCorner/Label"));

        Click(Garage + "PanMain/BtnTask");
        Click(Tasks + "BtnStory");
        Transform row = Row("PanStory", 0);
        Assert.Contains("5000", RowText(row, "LabelDesc"));
        int dash = GameSettings.CountDash;
        Tap(row);
        Assert.Equal(dash + 2, GameSettings.CountDash);
        Click(Tasks + "BtnClose");

        // more spent: the task is not claimable again
        Click("ViewCarUpgrade(Clone)/ItemAccele/BtnUpgrade");
        // Once claimed, the task stays off the mark however much more is spent.
        Assert.False(OnScreen(Garage + "PanMain/BtnTask/MarkCorner"));
        NoErrors();
    }

    [Fact]
    public void TheGiftBoxOpensTheStoreOnItsCarPackPage()
    {
        OpenGarage();
        Click(Garage + "PanMain/BtnBuyCarPackage");

        StoreView store = GameObject.FindGameObjectWithTag("ViewStore").GetComponent<StoreView>();
        // The grid's closest object is the page it has centred; the gift box must land on the car
        // pack page.
        Assert.Same(store.panStorePage[(int)StoreController.StoreEnum.CAR_PACK].transform, store.storeGrid.closestObj);
        NoErrors();
    }

    [Fact]
    public void TheShopShowsTheDiamondPacksAPageEachAndBackClosesIt()
    {
        OpenGarage();
        Click(Garage + "PanMain/BtnShop");
        Assert.True(IsOpen("ViewStore"));

        // diamonds, bonus and price of StoreInfoData's four diamond packs, buy ids 19 to 22, a page each
        string[,] packs = { { "20", "0", "1" }, { "46", "6", "2" }, { "145", "25", "6" }, { "728", "128", "30" } };
        for (int i = 0; i < 4; i++)
        {
            string pack = Shop + "ViewScroll/Grid/Page" + i + "/ItemGiftGoodsScroll(Clone)/";
            // The amount labels are padded, so they are trimmed.
            Assert.Equal(packs[i, 0], Text(pack + "LabelDiamond").Trim());
            Assert.Equal(packs[i, 1], Text(pack + "LabelCoin").Trim());
            Assert.Equal(packs[i, 2], Text(pack + "BtnPurchase/Label"));
        }

        StoreView store = GameObject.FindGameObjectWithTag("ViewStore").GetComponent<StoreView>();
        // The shop opens on the first page, and the exchange tab moves it to the second.
        Assert.Same(store.panStorePage[0].transform, store.storeGrid.closestObj);
        Click(Shop + "PanTab/TabExchange");
        Assert.Same(store.panStorePage[1].transform, store.storeGrid.closestObj);

        // back closes the shop and the garage takes taps again
        string bike = Text(Garage + "PanSymbol/LabelCarName");
        Click(Shop + "BtnBack");
        Assert.False(IsOpen("ViewStore"));
        // The bike's name only changes if the garage's next button took the tap.
        Click(Garage + "PanSwitch/BtnNext");
        Assert.NotEqual(bike, Text(Garage + "PanSymbol/LabelCarName"));
        NoErrors();
    }

    [Fact]
    public void TheTreasureHuntShowsItsTitleAndBackClosesIt()
    {
        OpenGarage();
        Click(Garage + "PanMain/BtnBuyDuoBao");
        Assert.Equal(i18n.GetString(223), Text("ViewCar(Clone)/ViewDuoBao(Clone)/TitleBar/Title"));

        Click("ViewCar(Clone)/ViewDuoBao(Clone)/TitleBar/BtnBack");
        Assert.False(OnScreen("ViewCar(Clone)/ViewDuoBao(Clone)"));
        NoErrors();
    }
}
