/*
 * Finds a mode's record by scanning ModeInfoData.datas for the first matching Id, and returns null
 * if none matches.
 */
using UnityEngine;

public class ModeInfoModel
{
    public ModeInfoModel()
    {
    }

    public static ModeInfo GetModeInfo(int modeId)
    {
        foreach (ModeInfo modeInfo in ModeInfoData.datas)
        {
            if (modeId == modeInfo.Id)
                return modeInfo;
        }
        return null;
    }
}
