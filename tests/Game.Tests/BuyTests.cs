/*
 * Buys the real-money pack with id 19 twice: with billing left to refuse, the failure callback
 * runs and the diamonds stay; after Billing.PayNextForTest, the success callback runs and the
 * diamonds rise by the pack's ItemCount.
 */
using System;
using UnityEngine;
using Xunit;

public class BuyTests : GameTest
{
    [Fact]
    public void RealMoneyGoodsAreGrantedOnlyWhenBillingAnswersPaid()
    {
        GameSettings.LoadData();
        BuyInfo pack = BuyInfoModel.GetInfo(19);
        int diamonds = GameSettings.CountDiamond;
        int paid = 0, failed = 0;

        BuyInfoModel.Buy(pack, pack.ItemName, null, go => paid++, go => failed++);
        Assert.Equal(diamonds, GameSettings.CountDiamond);
        Assert.Equal(1, failed);

        Billing.PayNextForTest();
        BuyInfoModel.Buy(pack, pack.ItemName, null, go => paid++, go => failed++);
        Assert.Equal(diamonds + pack.ItemCount, GameSettings.CountDiamond);
        Assert.Equal(1, paid);
    }
}
