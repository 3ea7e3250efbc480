/*
 * Returns the localized text of one tip, picked uniformly at random from TipInfoData.datas.
 */
using System;
using UnityEngine;

public class TipInfoModel
{
    public static string GetRandomTip()
    {
        return i18n.GetString(TipInfoData.datas[UnityEngine.Random.Range(0, TipInfoData.datas.Length)].TipId);
    }
}
