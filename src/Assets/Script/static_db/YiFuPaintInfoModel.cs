/*
 * Reads the shared YiFuPaintInfoData.datas table through static members: lookups by array position
 * or by Id, a count, random picks, and a loop handing every entry to GameSettings.UnlockYiFuPaint.
 * The private static info field is shared state that GetPaintList overwrites on each call.
 */
using System;
using UnityEngine;


public class YiFuPaintInfoModel
{
    private static YiFuPaintInfo info;
    public YiFuPaintInfoModel()
    {

    }
    /// <summary>
    /// Returns null when id is at or past the array length; with ten entries, id 10 gives null and
    /// id 3 gives the fourth entry.
    /// </summary>
    public static YiFuPaintInfo GetPaintInfoByIndex(int id)
    {
        if (id < YiFuPaintInfoData.datas.Length)
        {
            return YiFuPaintInfoData.datas[id];
        }
        return null;
    }
    /// <summary>
    /// count of all paints
    /// </summary>
    public static int GetPaintCount()
    {
        int count = 0;

        foreach (YiFuPaintInfo info in YiFuPaintInfoData.datas)
        {
            ++count;
        }


        return count;
    }

	public static YiFuPaintInfo GetPaintList(int carId)
    {

        for (int i = 0; i < YiFuPaintInfoData.datas.Length; i++)
        {

            info = YiFuPaintInfoData.datas[i];
        }
        return info;
    }

    /// <summary>
    /// Linear search on Id, so it still finds the entry if the table is reordered; returns null
    /// when no entry has that Id.
    /// </summary>
    public static YiFuPaintInfo GetPaintInfo(int id)
    {

        for (int i = 0; i < YiFuPaintInfoData.datas.Length; i++)
        {
            if (id == YiFuPaintInfoData.datas[i].Id)
            {
                return YiFuPaintInfoData.datas[i];
            }
        }
        return null;
    }

    public static YiFuPaintInfo getrandom()
    {
        return YiFuPaintInfoData.datas[UnityEngine.Random.Range(0, YiFuPaintInfoData.datas.Length)];

    }

    public static YiFuPaintInfo GetRandomPaint(int carId)
    {

        YiFuPaintInfo info = YiFuPaintInfoModel.GetPaintInfoByIndex(carId);
        info.Id = carId;
        return GetRandomPaint(YiFuPaintInfoData.datas);
    }

    public static YiFuPaintInfo GetRandomPaint(YiFuPaintInfo[] paintArray)
    {
        // The int overload of Random.Range excludes its upper bound, so index runs from 0 to
        // count-1; the count comes from datas, not paintArray, so paintArray needs at least that
        // many entries.
        int index = UnityEngine.Random.Range(0, GetPaintCount());
        return paintArray[index];
    }
    public static void UnlockAll()
    {

        for (int i = 0; i < YiFuPaintInfoData.datas.Length; i++)
        {
            Debug.Log(PaintInfoData.datas.Length + "PaintInfoData.datas.Length5 ");
            GameSettings.UnlockYiFuPaint(YiFuPaintInfoData.datas[i]);
        }
    }
}
