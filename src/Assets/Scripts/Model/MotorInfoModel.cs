using UnityEngine;

using System;
using System.Collections.Generic;

public partial class MotorInfoModel {
	public MotorInfoModel() {
	}


    /// <summary>
    /// Lazily built by FullMotorInfo and kept for the rest of the run once set.
    /// </summary>
    private static MotorInfo fullMotorInfo;
 
    /// <summary>
    /// Stays null until Initialize(GameObject[]) runs; the Query* methods that index it throw a
    /// NullReferenceException before that.
    /// </summary>
    private static List<string> motorShowList = null;
    /// <summary>
    /// One list per class, ordered as in GameData.CLASS_SEQ; only classes present in the data get
    /// an entry, so its indices can be fewer than CLASS_SEQ's.
    /// </summary>
    private static List<List<MotorInfo>> motorList = new List<List<MotorInfo>>();


    public static void Initialize() {
        // A class is identified by the ClassType of its first item; the first data row whose first
        // item matches is used. A CLASS_SEQ entry with no match is skipped, not given an empty
        // list.
        for (int i = 0; i < GameData.CLASS_SEQ.Length; ++i) {
            int carClassIndex = -1;
            for (int j = 0; j < MotorInfoData.datas.Length; ++j) {
                if (GameData.CLASS_SEQ[i].Equals(MotorInfoData.datas[j][0].ClassType)) {
                    carClassIndex = j;
                    break;
                }
            }
            if (carClassIndex >= 0) {
                List<MotorInfo> result = new List<MotorInfo>();
                for (int carItemIndex = 0; carItemIndex < MotorInfoData.datas[carClassIndex].Length; ++carItemIndex) {
                    MotorInfo motorInfo = MotorInfoData.datas[carClassIndex][carItemIndex];
                    // UpdateState runs on every item before it is listed, so callers of
                    // GetMotorInfo(class, item) see refreshed state.
                    motorInfo.UpdateState();
                    result.Add(motorInfo);
                }
                motorList.Add(result);
            }
        }
		
		// Reading FullMotorInfo here builds its cache over the whole data table.
		GameData.VAL_FULL_MAX_SPEED = FullMotorInfo.MaxSpeed;
		GameData.VAL_FULL_ACCELE = FullMotorInfo.Torque;
		GameData.VAL_FULL_CONTROL = FullMotorInfo.Controllability;
    }
 
    /// <summary>
    /// Synthetic MotorInfo holding the largest MaxSpeedFull, AcceleFull and ControlFull found in
    /// any class, each taken independently, so the three maxima can come from different cars.
    /// Example: two cars with (200, 5, 3) and (180, 7, 4) give (200, 7, 4). The running maxima
    /// start at 0, so an all-negative stat ends as 0.
    /// </summary>
    public static MotorInfo FullMotorInfo {
        get {
            if (fullMotorInfo == null) {
                float maxSpeed = 0;
                float acceleration = 0;
                float controllability = 0;
                for (int classIndex = 0; classIndex < MotorInfoData.datas.Length; ++classIndex) {
                    for (int itemIndex = 0; itemIndex < MotorInfoData.datas[classIndex].Length; ++itemIndex) {
                        MotorInfo motorInfo = MotorInfoData.datas[classIndex][itemIndex];
                        if (motorInfo.MaxSpeedFull > maxSpeed) {
                            maxSpeed = motorInfo.MaxSpeedFull;
                        }
                        if (motorInfo.AcceleFull > acceleration) {
                            acceleration = motorInfo.AcceleFull;
                        }
                        if (motorInfo.ControlFull > controllability) {
                            controllability = motorInfo.ControlFull;
                        }
                    }
                }
                fullMotorInfo = new MotorInfo();
                fullMotorInfo.MaxSpeed = maxSpeed; 
                fullMotorInfo.Torque = acceleration;
                fullMotorInfo.Controllability = controllability;
            }
            return fullMotorInfo;
        }
    }



    public static void Initialize(GameObject[] motorPrefabList) {
        if (motorShowList == null) {
            // have not initialized yet
            motorShowList = new List<string>();
            
			// Only the first item of each data class goes into the show list, stored as its Id
			// text; show index N is therefore data class N.
			for (int classIndex = 0; classIndex < MotorInfoData.datas.Length; ++classIndex) {
				MotorInfo motorInfo = MotorInfoData.datas[classIndex][0];
				motorShowList.Add(motorInfo.Id.ToString());
				
				string motorNameObj = MotorInfo.GetNameObj2Show(motorInfo.Id );
                if (motorPrefabList != null) {
                    foreach (GameObject temp in motorPrefabList) {
                        if (temp.name.Equals(motorNameObj)) {
                        }
                    }
                }
			}
        }
    }



    /// <summary>
    /// Counts classes in motorList, so it is 0 before Initialize().
    /// </summary>
    public static int GetClassCount() {
        return motorList.Count;
    }

    public static int GetClassSubCount(int index) {
        return motorList[index].Count;
    }
 
    public static MotorInfo GetMotorInfo(int indexClass, int indexItem) {
        return motorList[indexClass][indexItem];
    }
 
    /// <summary>
    /// Linear search over every class and item; returns the first match, or null when no item has
    /// that Id.
    /// </summary>
    public static MotorInfo GetMotorInfo(int carId) {
		for (int classIndex = 0; classIndex < MotorInfoData.datas.Length; ++classIndex) {
			for (int itemIndex = 0; itemIndex < MotorInfoData.datas[classIndex].Length; ++itemIndex) {
				if (carId == MotorInfoData.datas[classIndex][itemIndex].Id) {
					return MotorInfoData.datas[classIndex][itemIndex];
				}
			}
		}
        return null;
    }

	/// <summary>
	/// If the selected car is locked, scans from the last class and last item backwards and returns
	/// the first unlocked entry, i.e. the last unlocked car in data order; if everything is locked
	/// it returns the locked selection unchanged.
	/// </summary>
	public static MotorInfo GetUnlockedCarInfo() {
		MotorInfo result = GetSelected();
		if (result.Locked) {
            for (int classIndex = MotorInfoData.datas.Length - 1; classIndex >= 0 ; --classIndex) {
                for (int itemIndex = MotorInfoData.datas[classIndex].Length - 1; itemIndex >= 0 ; --itemIndex) {
                    if (!MotorInfoData.datas[classIndex][itemIndex].Locked) {
                        return MotorInfoData.datas[classIndex][itemIndex];
                    }
                }
            }
            return result;
        }
        return result;
    }
 
    public static List<MotorInfo> GetLockedCarList() {
        List<MotorInfo> lockList = new List<MotorInfo>();
		for (int classIndex = 0; classIndex < MotorInfoData.datas.Length; ++classIndex) {
            for (int itemIndex = 0; itemIndex < MotorInfoData.datas[classIndex].Length; ++itemIndex) {
                if (MotorInfoData.datas[classIndex][itemIndex].Locked) {
                    lockList.Add(MotorInfoData.datas[classIndex][itemIndex]);
                }
            }
        }
        return lockList;
    }

    /// <summary>
    /// Falls back to the saved class index when the info's ClassType is not in CLASS_SEQ.
    /// </summary>
    public static int GetCarClassIndex(MotorInfo info) {
        for (int i = 0; i < GameData.CLASS_SEQ.Length; ++i) {
            if (GameData.CLASS_SEQ[i].Equals(info.ClassType)) {
                return i;
            }
        }
        return GameSettings.IndexCarClass;
    }
 
    /// <summary>
    /// Returns the item's position inside its own class, not a global index; an unknown Id yields
    /// the saved item index.
    /// </summary>
    public static int GetMotorItemIndex(int motorId) {
        for (int classIndex = 0; classIndex < MotorInfoData.datas.Length; ++classIndex) {
            for (int itemIndex = 0; itemIndex < MotorInfoData.datas[classIndex].Length; ++itemIndex) {
                if (motorId == MotorInfoData.datas[classIndex][itemIndex].Id) {
                    return itemIndex;
                }
            }
        }
        return GameSettings.IndexCarItem;
    }
 
    /// <summary>
    /// itemId is a bit mask over motor Ids: a car is included when bit Id is set. Example: itemId 5
    /// (binary 101) selects the cars with Id 0 and Id 2.
    /// </summary>
    public static List<MotorInfo> GetCarInfoListByItemId(int itemId) {
        List<MotorInfo> motorInfoList = new List<MotorInfo>();
		for (int classIndex = 0; classIndex < MotorInfoData.datas.Length; ++classIndex) {
            for (int itemIndex = 0; itemIndex < MotorInfoData.datas[classIndex].Length; ++itemIndex) {
                if ((itemId &(1 << MotorInfoData.datas[classIndex][itemIndex].Id)) > 0) {
                    motorInfoList.Add(MotorInfoData.datas[classIndex][itemIndex]);
                }
            }
        }
        return motorInfoList;
    }

    /// <summary>
    /// A test level forces its own MotorInfo; otherwise the choice comes from the saved class and
    /// item indices into motorList.
    /// </summary>
    public static MotorInfo GetSelected() {
        LevelInfo info = LevelInfoModel.GetSelected();
        if (info.IsTestLevel) {
            return info.MotorInfo;
        }
        return GetMotorInfo(GameSettings.IndexCarClass, GameSettings.IndexCarItem);
    }

	/// <summary>
	/// When the selected car is locked, switches to GameSettings.MainCarId and writes that car's
	/// class and item indices back into GameSettings, so later GetSelected calls return it too.
	/// </summary>
	public static MotorInfo GetMainMotorInfo() {
        MotorInfo mainMotorInfo = GetSelected();
        if (!mainMotorInfo.Locked) {
            return mainMotorInfo;
        }
        MotorInfo retMotorInfo = GetMotorInfo(GameSettings.MainCarId);
        GameSettings.IndexCarClass = GetCarClassIndex(retMotorInfo);
        GameSettings.IndexCarItem = GetMotorItemIndex(retMotorInfo.Id);
        return retMotorInfo;
    }

    
    /// <summary>
    /// Compares only against the first item of each class, matching the entries stored in
    /// motorShowList.
    /// </summary>
    public static MotorInfo QueryCarInfo(string id) {
		for (int classIndex = 0; classIndex < MotorInfoData.datas.Length; ++classIndex) {
			if (id.Equals(MotorInfoData.datas[classIndex][0].Id.ToString())) {
				return MotorInfoData.datas[classIndex][0];
			}
		}
		return null;
    }

    public static MotorInfo QueryMotorInfo(int showIndex) {
        // Maps a show index to its stored Id text and hands it to the string overload.
        return QueryMotorInfo(motorShowList[showIndex]);
    }

    public static void SetMotorInfo(MotorInfo info) {
        
    }
 
    public static string QueryMotorId(int showIndex) {
        return motorShowList[showIndex];
    }
 
    /// <summary>
    /// Returns -1 for an Id that is not in the show list.
    /// </summary>
    public static int QueryShowIndex(string id) {
        return motorShowList.IndexOf(id);
    }
 
    public static int QueryTotalMotors() {
        return motorShowList.Count;
    }

	public static object motorPrefabList {get; set;}

    /// <summary>
    /// Passes every item of every class to GameSettings.UnlockCar.
    /// </summary>
    public static void UnlockAll() {
		for (int classIndex = 0; classIndex < MotorInfoData.datas.Length; ++classIndex) {
			for (int itemIndex = 0; itemIndex < MotorInfoData.datas[classIndex].Length; ++itemIndex) {
                GameSettings.UnlockCar(MotorInfoData.datas[classIndex][itemIndex]);
            }
        }
    }


}
