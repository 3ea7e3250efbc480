// Stand-in for the app store's billing service, which takes real money for diamonds and gift packs.
// It answers unpaid; only a test's own call to PayNextForTest makes the next purchase pay.
using System;
using System.Collections.Generic;

public static class Billing
{
    private static bool payNext;

    // the goods asked for, in order
    public static readonly List<int> asked = new List<int>();

    public static void Purchase(int goodsId, Action<bool> answer)
    {
        asked.Add(goodsId);
        bool paid = payNext;
        payNext = false;
        answer(paid);
    }

    public static void PayNextForTest()
    {
        payNext = true;
    }
}
