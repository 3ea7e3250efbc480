// Stand-in for the app store's billing service, which takes real money for diamonds and gift packs.
// It answers unpaid; only a test's own call to PayNextForTest makes the next purchase pay.
using System;

public static class Billing
{
    private static bool payNext;

    public static void Purchase(int goodsId, Action<bool> answer)
    {
        bool paid = payNext;
        payNext = false;
        answer(paid);
    }

    public static void PayNextForTest()
    {
        payNext = true;
    }
}
