/*
 * Looks up the AI racers of a level in PlayerInfoData, where each group is an array of PlayerInfo
 * identified by the LevelId of its first entry. QueryLevelPlayers turns each racer into a
 * VehicleInfo with a localized name and motor data, and GetPlayerList returns the raw group.
 */
using UnityEngine;
using System.Collections.Generic;

/**PlayerInfoModel
 * @descr:车手信息读取类
 */

public class PlayerInfoModel
{
    public static List<VehicleInfo> QueryLevelPlayers(int levelId)
    {
        List<VehicleInfo> list = new List<VehicleInfo>();
        //目标关卡ID
        for (int j = 0; j < PlayerInfoData.datas.Length; j++)
        {
            // Only the first player of each group is checked, so every group must be non-empty and
            // all its players must share one level id.
            if (levelId == PlayerInfoData.datas[j][0].LevelId)
            {
                PlayerInfo[] players = PlayerInfoData.datas[j];

                foreach (PlayerInfo playerInfo in players)
                {
                    MotorInfo motorInfo = new MotorInfo(MotorInfoModel.QueryMotorInfo(playerInfo.MotorId));
                    VehicleInfo vehicleInfo = new VehicleInfo(false, i18n.GetString(playerInfo.NameId), playerInfo.ImgHead, motorInfo, playerInfo.Intelligent);
                    vehicleInfo.engineData.intelligent = playerInfo.Intelligent;
                    list.Add(vehicleInfo);
                }
                return list;
            }
        }
        UnityEngine.Debug.Log("QueryLevelPlayers not players:" + levelId);
        return list;
    }

    public static PlayerInfo[] GetPlayerList(int levelId)
    {
        for (int j = 0; j < PlayerInfoData.datas.Length; j++)
        {
            if (levelId == PlayerInfoData.datas[j][0].LevelId)
            {
                // Returns the stored group itself, so changes to it change the shared table.
                return PlayerInfoData.datas[j];
            }
        }
        // An unknown level gives an empty array rather than null.
        return new PlayerInfo[0];
    }
}
