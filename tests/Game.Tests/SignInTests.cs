using System;
using UnityEngine;
using Xunit;

public class SignInTests : GameTest
{
    // a sign-in that many days ago, hours away from this time of day
    static string DaysAgo(int days)
    {
        // 20:00 before noon and 02:00 after, so the time is always at least eight hours from the
        // current hour.
        DateTime then = DateTime.Today.AddDays(-days).AddHours(DateTime.Now.Hour < 12 ? 20 : 2);
        // Saved as seconds counted from DateTime's zero tick, written as a string.
        return new TimeSpan(then.Ticks).TotalSeconds.ToString();
    }

    // opens the sign-in from the main menu, as the Check in button does
    static void OpenSignIn()
    {
        StartGame();
        if (!IsOpen("ViewSignIn"))
        {
            Click("PanelRoot/PanMain/BtnSignIn");
        }
        Assert.True(IsOpen("ViewSignIn"));
    }

    [Fact]
    public void SigningInGrantsTheDaysRewardOnceAndSavesTheDay()
    {
        GameSettings.LoadData();
        GameSettings.SignInDataTime = DaysAgo(3);
        // Three days away breaks the run, so this count of 2 must be reset.
        GameSettings.CountSignIn = 2;
        OpenSignIn();
        int coins = GameSettings.CountCoin;

        Click("ViewSignIn(Clone)/PanMain/BtnSignIn");
        Assert.False(OnScreen("ViewSignIn(Clone)/PanMain/BtnSignIn"));
        // the same day, Check in shows the day as signed and grants nothing more
        Click("ViewSignIn(Clone)/PanMain/BtnExit");
        Click("PanelRoot/PanMain/BtnSignIn");
        Click("ViewSignIn(Clone)/PanMain/BtnSignIn");

        // a missed day starts again at day 1: 500 coins, once
        Assert.Equal(coins + 500, GameSettings.CountCoin);
        // The count starts from 0, so 0 is day 1.
        Assert.Equal(0, PlayerPrefs.GetInt("count_signin", -1));
        Assert.False(SignInController.CheckNeedSignIn());
        Assert.Contains("500", Text("ItemToast(Clone)/Label"));
        NoErrors();
    }

    [Fact]
    public void TheNextDayOffersTheNextReward()
    {
        GameSettings.LoadData();
        GameSettings.SignInDataTime = DaysAgo(1);
        GameSettings.CountSignIn = 5;
        OpenSignIn();
        int diamonds = GameSettings.CountDiamond;

        Click("ViewSignIn(Clone)/PanMain/BtnSignIn");

        // day 7: 20 diamonds
        Assert.Equal(diamonds + 20, GameSettings.CountDiamond);
        // Counted from 0, 6 is day 7.
        Assert.Equal(6, GameSettings.CountSignIn);
        NoErrors();
    }
}
