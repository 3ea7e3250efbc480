/*
 * Checks that the daily medal and pass counts, N2oDist and the N2O and dash stocks, set after
 * loading saved data, keep their values through StartAgain.
 */
using UnityEngine;
using Xunit;

public class SavedCountsTests : GameTest
{
    [Fact]
    public void TheDayCountsAndThePropStocksOutliveASecondStart()
    {
        // Loading first gives fresh saved data, so only the values set below are checked.
        GameSettings.LoadData();
        GameSettings.DailyCountMedal = 3;
        GameSettings.DailyPassLevel = 2;
        GameSettings.N2oDist = 1.5f;
        GameSettings.CountN2O = 4;
        GameSettings.CountDash = 6;

        StartAgain();

        Assert.Equal(3, GameSettings.DailyCountMedal);
        Assert.Equal(2, GameSettings.DailyPassLevel);
        Assert.Equal(1.5f, GameSettings.N2oDist);
        Assert.Equal(4, GameSettings.CountN2O);
        Assert.Equal(6, GameSettings.CountDash);
    }
}
