/*
 * Looks up a car's upgrade group in UpgradeInfoData by that group's first CarId, or returns an
 * empty array.
 */
using UnityEngine;

public class UpgradeInfoModel
{
	public UpgradeInfoModel ()
	{

	}

	public static UpgradeInfo[] GetUpgradeArray(int carId) {
		for (int i=0;i<UpgradeInfoData.datas.Length;i++) {
			if (carId == UpgradeInfoData.datas[i][0].CarId) {
				return UpgradeInfoData.datas[i];
			}
		}
		return new UpgradeInfo[]{};
	}
}
