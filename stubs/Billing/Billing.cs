// Stand-in for the app store's billing service, which takes real money for diamonds and gift packs.
// It answers unpaid.
using System;
using System.Collections.Generic;

public static class Billing
{
    // the goods asked for, in order
    public static readonly List<int> asked = new List<int>();

    public static void Purchase(int goodsId, Action<bool> answer)
    {
        asked.Add(goodsId);
        answer(false);
    }
}
