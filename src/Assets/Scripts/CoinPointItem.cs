/*
 * Places a row of count coins along length at this transform and animates them during racing.
 * Start converts the item's position into a distance along the way at the middle of the row. Setup
 * instantiates the coins from the manager's prefab and must run before Show or Update touch them.
 * While racing, Update first advances coins being pulled toward the racer. Then, when the racer is
 * within 200 units of way distance, it spins active coins or, with the magnet on, starts pulling
 * those within 50 units. movingCoins counts coins in flight so the move loop is skipped at zero.
 */
using UnityEngine;

public class CoinPointItem : ItemBase {

	private const float VISIABLE_DISTANCE = 200f;
	private const float ROTATION_ANGLE = 90f;
	private const float ROTATION_SPEED = 3f;
	private const float MAGNENT_DISTANCE = 50f;
	private const float MOVE_TIME = 0.5f;

	#region the data structure of the coin
	
	/// <summary>
	/// Wraps one coin: the root object, its collider, and the child transform that spins and moves,
	/// plus a countdown for the magnet pull.
	/// </summary>
	private class CoinItem
	{
		public GameObject obj;
		public BoxCollider collider;
		public Transform t;
		public float moveTime;
		
		public CoinItem(GameObject obj, Transform parent, Vector3 localAngles)
		{
			this.obj = obj;
			obj.layer = RaceConst.LAYER_COIN;
			collider = obj.GetComponent<BoxCollider>();
			t = obj.transform.GetChild(0);
			obj.transform.parent = parent;
			
			t.localEulerAngles = localAngles;
		}
		
		public void Reset(Vector3 localAngles) 
		{
			obj.SetActive(true);
			collider.enabled = true;
			t.localPosition = Vector3.zero;
			t.localEulerAngles = localAngles;
			moveTime = 0;
		}
		
		public void BeginMove(CoinPointItem item) 
		{
			moveTime = MOVE_TIME;
			// The collider is turned off at the start of the pull, so a moving coin cannot be
			// collected a second time by collision.
			collider.enabled = false;
			item.movingCoins++;
		}
		
		public bool IsMoving
		{
			get
			{
				return moveTime > 0;	
			}
		}
		
		public void MoveCoin(CoinPointItem item, float deltaTime, Vector3 heroPosition)
		{
			moveTime -= deltaTime;
			
			
			// The Lerp t is the time elapsed since BeginMove, measured from the coin's current
			// position, so each frame closes that fraction of the remaining gap. For example, at
			// 0.25 s the coin covers a quarter of what is left. Lerp clamps t at 1.
			Vector3 newPos = Vector3.Lerp(t.position, heroPosition, MOVE_TIME - moveTime);
			
			// The pull ends when time runs out or the coin is within √8 ≈ 2.83 units of the
			// target. The counter is decremented here to match the increment in BeginMove.
			if(moveTime <= 0 || Vector3.SqrMagnitude(heroPosition - newPos) < 8f)
			{
				EndMove();
				item.movingCoins--;
			}else{
				t.position = newPos;
			}
		}
		private void EndMove()
		{
			moveTime = 0;
			obj.SetActive(false);
			// Finishing a pull credits the coin to the racer.
			RaceManager.instance.racer.EatACoin();
		}
	}
	#endregion
	
	/// <summary>
	/// 金币点 - 这个点的属性
	/// 1、waypoint。 2、坐标。 3个数量，长度，坐标
	/// </summary>
	public int waypoint;
	public int waypointR;
	public int count = 5;
	public float length = 25f;
	
	//frame
	private float distance;
	private float stepDistance;
	
	//logic
	private CoinItem[] coins;
	
	//capture coins
	//移动的算法：1.因为hero开始的magent的距离已经在移动范围中，magent时，每运行一次,都会经过一次MoveCoin，会把目标拉近一下，最后会貌似变成直线
	//通过标志，只有进入2米范围的才检测移动，一旦进入移动路径，就不再检测，直到移动到位置才移出。算法：BeginMove -> MoveCoin -> EndMove
	//************
	
	private int movingCoins;
	void Start() {
		int waypointIndex = RaceManager.levelConfig.direction == RaceConst.RoadDirection.Positive ? waypoint : waypointR;
		WayPointItem item = RaceManager.instance.Way.GetWayPoint(waypointIndex);
		//using the parent distance as the position
		Vector3 localPos = item.t.InverseTransformPoint(transform.position);
		distance = waypointIndex == 0? localPos.z : (item.distance + localPos.z);
		stepDistance = length / count;
		// If the item faces against the waypoint's forward, the coins run toward decreasing
		// distance, so the step is negated.
		if(Vector3.Dot(item.t.forward, transform.forward) < 0)
			stepDistance = -stepDistance;
		//adjust the distance, because the coins maybe in the order of reverse
		distance += stepDistance * 0.5f * (count - 1);
		
		
		movingCoins = 0;
		
	}
	
	

	public void Setup(CoinPointManager mgr)
	{
		float stepDistance = length / count;
		coins = new CoinItem[count];
		Vector3 stepVector = transform.forward * stepDistance;
		Vector3 coinPosition = transform.position;
		coinPosition.y += 1;
		Quaternion coinRotation = transform.rotation;
		Vector3 localAngles = new Vector3(0, 90, 0);
		for(int i=0; i < count; i++)
		{
			// Each coin starts a quarter turn after the previous one (180, 270, 360…); Show
			// repeats the same sequence when resetting.
			localAngles.y += 90;
			coins[i] = new CoinItem(Instantiate(mgr.coinPrefab, coinPosition, coinRotation) as GameObject, transform, localAngles);
			
			coinPosition += stepVector;
		}
	}

	
	public void Show(bool show){
		Vector3 localAngles = new Vector3(0, 90, 0);
		for(int i=0; i < count; i++)
		{
			
			localAngles.y += 90;
			coins[i].Reset(localAngles);	
		}
		movingCoins = 0;
			
		// All coins are reset even when hiding, so the next Show starts from a clean state.
		gameObject.SetActive(show);
	}
	
	void Update() {
		if(RaceManager.instance.Status == RaceStatus.Racing)
		{
			float deltaTime = Time.deltaTime;
			if(movingCoins > 0)
			{
				for(int i=0;i<count;i++)
				{
					if(!coins[i].IsMoving)continue;
					// The pull target is one unit along the racer's up vector from its position.
					Vector3 heroPos = RaceManager.instance.racer.transform.position + RaceManager.instance.racer.transform.up;
					coins[i].MoveCoin(this, deltaTime, heroPos);
				}
			}
			
			bool magent = RaceManager.instance.racer.magnet;
			float heroDistance = RaceManager.instance.racer.register.currentDistance;
			float diff = RaceManager.instance.Way.DiffDistance(heroDistance, distance);
			
			// Beyond ±200, spinning and magnet checks are skipped, but coins already in flight
			// were advanced above.
			if(diff > VISIABLE_DISTANCE || diff < -VISIABLE_DISTANCE) return ;
			
			
			// Spin at 120 degrees per second.
			float rotatingFacter = 120f * deltaTime;
			for(int i=0;i<count;i++)
			{
				if(!coins[i].obj.activeSelf) continue;
				
				//if in magent status
				if(magent)
				{
					if(!coins[i].IsMoving){
						//if in pcik range
						if(Vector3.SqrMagnitude(RaceManager.instance.racer.transform.position - coins[i].t.position) < MAGNENT_DISTANCE * MAGNENT_DISTANCE){
							coins[i].BeginMove(this);
							//picking;
						}
						else
						{
							//magenting
							coins[i].t.Rotate(0, rotatingFacter, 0);
						}
					}
					
				}
				else
				{
					//rotate
					coins[i].t.Rotate(0, rotatingFacter, 0);
				}
			}
			
			
		}
	}
	
	void OnDrawGizmos() {
		if(!Application.isPlaying)
		{
			float stepDistance = length / count;
			Vector3 stepVector = transform.forward * stepDistance;
		
			Vector3 coinPosition = transform.position;
		
			for(int i=0; i < count; i++)
			{
				Gizmos.DrawIcon(coinPosition, "ico_coin.png", false);
			coinPosition +=stepVector;
		}
		}
	}
	
}
