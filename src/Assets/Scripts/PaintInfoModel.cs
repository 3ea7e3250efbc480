/*
 * Looks up paints in PaintInfoData.datas by car or id, or picks one at random.
 */
using System;
using UnityEngine;

public class PaintInfoModel
{
	public static PaintInfo[] GetPaintList(int carId)
	{
		for (int i = 0; i < PaintInfoData.datas.Length; i++)
		{
			if (carId == PaintInfoData.datas[i][0].CarId)
			{
				// Returns the table's own array, so edits to it change the table.
				return PaintInfoData.datas[i];
			}
		}
		return new PaintInfo[0];
	}
	public static PaintInfo GetPaintInfo(int id)
	{
		PaintInfo[][] datas = PaintInfoData.datas;
		for (int i = 0; i < datas.Length; i++)
		{
			PaintInfo[] array = datas[i];
			for (int j = 0; j < array.Length; j++)
			{
				if (id == array[j].Id)
				{
					return array[j];
				}
			}
		}
		return null;
	}
	public static PaintInfo GetRandomPaint(int carId)
	{
		return PaintInfoModel.GetRandomPaint(PaintInfoModel.GetPaintList(carId));
	}
	public static PaintInfo GetRandomPaint(PaintInfo[] paintArray)
	{
		// Max is exclusive; an empty array, as for an unknown car, throws.
		return paintArray[UnityEngine.Random.Range(0, paintArray.Length)];
	}
}
