/*
 * Holds the spawn state for one direction of traffic: a fixed array of up to 15 cars, a countdown
 * timer, and the spacing settings. A caller ticks NeedRefresh each frame. When it returns true,
 * CouldCreateCar checks the cap and the spacing, GeneratePosition picks a position value,
 * NextCarName names the car and AddCar stores it. DestroyInvisableCars removes inactive or
 * out-of-range cars and compacts the array so cars[0..carCount) stay non-null. The aggressive
 * switches scale both the timer and the spacing through AggressiveFactor.
 */
using UnityEngine;

//交通信息
public class TrafficInfo  {
	
	public const int MAX_CARS = 15;
	public const float DISTANCE_EXTRA_FORWARD = 100f;
	public const float DISTANCE_EXTRA_BACKWARD = 20f;
	
	private int direction;
	
	
	//配置
	private float createDistance;
	private float stepDistance;
	private float refreshTime;
	
	//位置更新信息
	public Vector3 nextPosition;
	public Quaternion nextRotation;
	public int nextWp;
	
	private float position = 0.25f;
	
	
	
	//当前信息
	private float leftTime;
	public int carCount;
	public TCarTest[] cars = new TCarTest[MAX_CARS];
	private int carIndex;
	
	private float agressiveFactor = 1;
	private bool moreAgressive;
	
	private bool reverseCar;
	
	public TrafficInfo(int direction, float createDistance, float stepDistance,float refreshTime,bool reverseCar)
	{
		this.direction = direction;
		this.createDistance = createDistance;
		this.stepDistance = stepDistance;
		this.refreshTime = refreshTime;
		// The first delay falls between 0.5 and 1 times refreshTime, since Random.value is in
		// [0,1]; for example, refreshTime 4 gives 2 to 4 seconds.
		this.leftTime = refreshTime * (1+Random.value) * 0.5f;
		this.reverseCar = reverseCar;
	}

	public void Reset()
	{
		for(int i=0;i<carCount;i++)
		{
			Object.Destroy(cars[i].transform.parent.gameObject);
			cars[i] = null;	
		}
		carCount = 0;
		carIndex = 0;
	}
	
	public string NextCarName
	{
		get
		{
		// Each read increments carIndex, so names stay distinct until Reset sets the counter back
		// to zero.
		return "TCar_" + position + "_" + (carIndex++);
		}
	}
	
	public void StartAgressiveTraffic(bool enable)
	{
		if(enable)
			agressiveFactor = RaceConst.TRAFFIC_AGRESSIVE_FACTOR_NORMAL_ROAD;
		else
			agressiveFactor = 1;
	}
	
	float AggressiveFactor
	{
		get{
			// The "most" factor overrides whatever StartAgressiveTraffic chose while moreAgressive
			// is on.
			return moreAgressive ? RaceConst.TRAFFIC_AGRESSIVE_FACTOR_MOST : agressiveFactor;
		}
	}
	
	public void EnableMoreAgressive(bool enable)
	{
		moreAgressive = enable;
		// Sets the next spawn at most 2 seconds of accumulated deltaTime away, so the new mode
		// takes effect quickly.
		leftTime = 2;
	}
	
	public bool NeedRefresh(float deltaTime)
	{
		leftTime -= deltaTime;
		if(leftTime < 0)
		{
			//生成车
			leftTime = refreshTime * (1+Random.value) * AggressiveFactor * 0.5f;
			return true;
		}
		return false;
	}
	
	
	
	public bool CouldCreateCar(float distance, float total)
	{
		if(carCount >= MAX_CARS)
			return false;
		// The candidate spawn point lies createDistance ahead, wrapped once by total; for example,
		// 950 + 100 on a 1000 way gives 50.
		distance += createDistance;
		if(distance > total)
		{
			distance-=total;
		}
		for(int i=0; i < carCount;i++)
		{
			float d = RaceManager.instance.Way.DiffDistance(distance, cars[i].currentDistance);
			// Rejects the spawn if any existing car is within stepDistance × AggressiveFactor
			// along the way, measured with the way's DiffDistance.
			if((Mathf.Abs(d) < (stepDistance * AggressiveFactor)))
				return false;
		}
		return true;
	}
	

	public void DestroyInvisableCars(float heroDistance, float totalDistance)
	{
		float d=0f;
		for(int i =0; i < carCount;i++)
		{
			//不可见
			if(!cars[i].gameObject.activeSelf)
			{
				Object.Destroy(cars[i].transform.parent.gameObject);
				cars[i] = null;
			}
			else{
				d = RaceManager.instance.Way.DiffDistance(heroDistance, cars[i].currentDistance);
				
			// With the base RaceWay, d is the hero distance minus the car distance, so negative d
			// means the car is ahead. For example, with createDistance 300, cars are kept from 400
			// ahead to 20 behind.
			if(d < -(createDistance + DISTANCE_EXTRA_FORWARD) || d > DISTANCE_EXTRA_BACKWARD){
				
				Object.Destroy(cars[i].transform.parent.gameObject);
				cars[i] = null;
						
			}
			}
		}
		//压缩数组
		CompressArray();		
	}
	
	/// <summary>
	/// A stable in-place compaction: order is preserved, and slots past the new carCount are not
	/// cleared, so carCount alone bounds valid reads.
	/// </summary>
	private void CompressArray()
	{
		int count = 0;
		for(int i =0; i < carCount;i++)
		{
			if(cars[i] != null)
			{
				if(count < i){
					cars[count] = cars[i];
				}
				count++;
			}
		}
		carCount = count;
	}


	public void AddCar(TCarTest car)
	{
		// Relies on CouldCreateCar having checked MAX_CARS first.
		cars[carCount++] = car;
	}

	public float CreateDistance
	{
	
		get{
			// Random.Range with int arguments excludes the maximum, so the offset is an integer
			// from -50 to 49.
			return createDistance + Random.Range(-50, 50);
		}
	}
	
	public float Position
	{
		get
		{
			return position;
		}
	}
	
	public float GeneratePosition()
	{
		if(AggressiveFactor < 0.9f)
		{
			// The int Random.Range(1,5) yields 1–4, so position is 0.05, 0.10, 0.15 or 0.20.
			// Without a factor below 0.9, position stays 0.25.
			position = (Random.Range(1,5) * 0.05f);
		}else
			position = 0.25f;
		return position;
	}
	
	
	
	public int Direction
	{
		get
		{
			return direction;
		}
	}
	
	public bool ReverseCar
	{
		get{
			return reverseCar;
		}
	}
	
}
