/*
 * Spawns traffic cars on the lanes in trafficLines while the race status is Racing. SetPosibility
 * builds two lanes from a PropCarInfo and the level mode, and turns the per-type rates into
 * running totals. Each Update tells every lane whether the point 300 past the watched motor lies
 * in a child TrafficPoint region. A lane that is due may then drop cars and add one, which
 * CreateTrafficCar grounds with a type from GetCarIndex.
 */
using UnityEngine;

public class TrafficManager : MonoBehaviour
{
	
	public const int CAR_INDEX_TAXI = 0;
	public const int CAR_INDEX_FAMILYCAR = 1;
	public const int CAR_INDEX_SCHOOLBUS = 2;
	public const int CAR_INDEX_BUS = 3;
	public const int CAR_INDEX_TRACK = 4;
	public const int CAR_INDEX_CASHTRUNK = 5;
	public const int CAR_COUNT = 15;
	public TrafficInfo[] trafficLines;
    private MotorPlayer hero;
	private RaceManager mgr;
	private TrafficPoint[] trafficPoints;
	
	/// <summary>
	/// Engine settings per car type, in the same CAR_INDEX order as trafficCarNames.
	/// </summary>
	public static CarEngineData[] engineDatas = new CarEngineData[]{
			new CarEngineData(800f, 7500f, 366f, 4500f, 217f, 6500f, 1f, 50f, 50f, 1500f, 1),
			new CarEngineData(800f, 7500f, 366f, 4500f, 217f, 6500f, 1f, 50f, 50f, 1500f, 1),
		    new CarEngineData(800f, 8800f, 430f, 6000f, 309f, 7800f, 1f, 50f, 50f, 1500f, 1),
			new CarEngineData(800f, 8800f, 430f, 6000f, 309f, 7800f, 1f, 50f, 50f, 1500f, 1),
			new CarEngineData(800f, 8800f, 430f, 6000f, 309f, 7800f, 1f, 50f, 50f, 1500f, 1),
		    new CarEngineData(800f, 8800f, 430f, 6000f, 309f, 7800f, 1f, 50f, 50f, 1500f, 1)
	};

	public static readonly string[] trafficCarNames = new string[]{
		"Taxi",
		"FamilyCar",
		"SchoolBus",
		"Bus",
		"Track",
		"CashTrunk",
	};
		
	void Start ()
	{
		mgr = RaceManager.instance;
		hero = mgr.GetWatchMotor ();
		trafficPoints = gameObject.GetComponentsInChildren<TrafficPoint> ();
	}
	
	/// <summary>
	/// Running totals of the spawn rates. Only the first six are set, so entries 6 to 14 repeat
	/// entry 5's total.
	/// </summary>
	float[] posibilities = new float[CAR_COUNT];
	
	void Update ()
	{
        if (mgr.Status != RaceStatus.Racing)
		{ 
            return;
        }
		
        float deltaTime = Time.deltaTime;
        bool inAgresivePosition = CheckInAgressiveRegion (hero.currentDistance + 300);
        for (int i = 0; i < trafficLines.Length; ++i) {
			TrafficInfo info = trafficLines [i];
			info.StartAgressiveTraffic (inAgresivePosition);
			if (info.NeedRefresh (deltaTime)) {
				info.DestroyInvisableCars (hero.register.currentDistance, mgr.Way.RoadDistance);
				if (info.CouldCreateCar (hero.register.currentDistance, mgr.Way.RoadDistance))
					CreateTrafficCar (info);
			}
		}
        
    }
    
    public void EnableMoreAgressive(bool enable)
	{
		for (int i = 0; i < trafficLines.Length; ++i) {
			TrafficInfo info = trafficLines [i];
			info.EnableMoreAgressive(enable);
		}
    }

	public void StopTraffic (bool stop)
	{
		// Disabling the component stops Update, so no lane refreshes and no car spawns until it is
		// enabled again.
		this.enabled = !stop;
	}

	public bool CheckInAgressiveRegion (float distance) 
	{
		for (int i = 0; i < trafficPoints.Length; ++i) {
			// Both ends are exclusive, so a distance equal to distanceFrom or distanceEnd counts
			// as outside.
			if (distance > trafficPoints [i].distanceFrom && distance < trafficPoints [i].distanceEnd)
				return true;
		} 
		return false;
	}

	public void Reset ()
	{
		for (int i = 0; i < trafficLines.Length; ++i) {
			TrafficInfo info = trafficLines [i];
			info.Reset ();
		}
		
	}
	
	public void SetPosibility (PropCarInfo propCarInfo)
	{
		trafficLines = new TrafficInfo[2];
		if (RaceManager.levelConfig.mode == ModeInfoData.MODE_IMPACT) {
			trafficLines [0] = new TrafficInfo (-1, 150, 80, propCarInfo.RefreshTime, false);
			trafficLines [1] = new TrafficInfo (1, 150, 80, propCarInfo.RefreshTime, false);
		} else if (RaceManager.levelConfig.mode == ModeInfoData.MODE_SURVIVOR) {
			trafficLines [0] = new TrafficInfo (-1, 200, 120, propCarInfo.RefreshTime, true);
			trafficLines [1] = new TrafficInfo (1, 200, 120, propCarInfo.RefreshTime, true);
		} else {
			// In other modes the -1 lane gets double the refresh time, and true where the 1 lane
			// gets false.
			trafficLines [0] = new TrafficInfo (-1, 200, 120, propCarInfo.RefreshTime * 2, true);
			trafficLines [1] = new TrafficInfo (1, 200, 120, propCarInfo.RefreshTime, false);
		}

		posibilities [CAR_INDEX_BUS] = propCarInfo.RateBus;
		posibilities [CAR_INDEX_SCHOOLBUS] = propCarInfo.RateSchoolBus;
		posibilities [CAR_INDEX_CASHTRUNK] = propCarInfo.RateCashTruck;
		posibilities [CAR_INDEX_FAMILYCAR] = propCarInfo.RateFamilyCar;
		posibilities [CAR_INDEX_TAXI] = propCarInfo.RateTaxi;
		posibilities [CAR_INDEX_TRACK] = propCarInfo.RateTrack;
		// Example: taxi 0.5, family car 0.3 and all other rates 0 give totals of 0.5, then 0.8 for
		// every later entry.
		for (int i = 1; i < TrafficManager.CAR_COUNT; ++i) {
			posibilities [i] += posibilities [i - 1];
		}
	}
	
	void CreateTrafficCar (TrafficInfo info)
	{
		if (!mgr.Way.CalculateNextPosition (info, hero, info.Direction)) {
			return;
		}
		// Lifts the point 5 and casts down at most 100 to land on the first surface; with no hit,
		// no car is made.
		info.nextPosition.y = info.nextPosition.y + 5;
		RaycastHit hitInfo;
		if (Physics.Raycast (info.nextPosition, -Vector3.up, out hitInfo, 100)) {
			info.nextPosition = hitInfo.point;
			
		} else {
			Debug.Log (" =============== CreateTrafficCar ======hit a car=====");
			return;
		}

		TCarTest motor = null;
		int carIndex = GetCarIndex ();
		GameObject obj = MotorFacotry.CreateTrafficCar(trafficCarNames [carIndex], info.nextPosition, info.nextRotation);
		if (info.ReverseCar) {
			obj.transform.Rotate (0, 180, 0);
			motor = obj.AddComponent<TCar_R> ();
		} else {
			motor = obj.AddComponent<TCarTest> ();
		}
		obj.name = info.NextCarName;
		motor.Setup (carIndex, mgr, engineDatas [carIndex], info);
		info.AddCar (motor);
	}

	int GetCarIndex ()
	{
		float random = UnityEngine.Random.value; 
		for (int i = 0; i < posibilities.Length; ++i) {
			// Picks the first total above the random value: with totals 0.5 and 0.8, 0.6 gives
			// index 1. A value at or above the final total falls through to 0, and indices above 5
			// never win.
			if (random < posibilities [i]) {
				return i;
			}
		}
		return 0;
	}
}
