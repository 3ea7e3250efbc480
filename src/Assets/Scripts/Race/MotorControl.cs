/*
 * Drives one racing motorbike by setting velocity and heading directly, not through physics
 * forces. FixedUpdate checks that the rigidbody velocity still equals the last one written, then
 * updates the nitro tank. It keeps the bike inside the nearest waypoint's road width, moves speed
 * toward a target, and measures distance along the waypoints. Update reads steering from input or
 * the autopilot and advances the race clock. Trigger and collision callbacks collect pickups and
 * resolve hits. A crash stops driving until RecoverFromCrashed puts the bike back on the road.
 * Setup must run before the first FixedUpdate.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 比赛中的摩托车, 玩家 (MotorPlayer) 和电脑车手 (MotorAI) 的基类: 加速、转向、刹车、氮气、
/// 吃金币和道具、撞车、沿路点计算路程、圈数和终点.
/// 模型: 根物体带 Rigidbody 和 Collider; 第一个子物体是车身 (涂装见 MaterialFactory);
/// 车身下的 shifAxle/Ma_A 是车手 (Animator, 衣服见 MaterialYiFuFactory), 车手下有 SwordLeft0~4, SwordRight0~4 五种剑.
/// 不靠物理引擎的力: 每个 FixedUpdate 按速度和转向直接设置刚体的速度和车的朝向.
/// </summary>
public class MotorControl : MonoBehaviour
{
	public const int SWORD_COUNT = 5;

	private const string PLAYER_PATH = "shifAxle/Ma_A";
	private const string SWORD_LEFT = "SwordLeft";
	private const string SWORD_RIGHT = "SwordRight";

	/// <summary>
	/// Speeds are kept in km/h; multiply by this to get m/s for the rigidbody.
	/// </summary>
	private const float KMH_TO_MS = 1f / 3.6f;
	private const float RAD_TO_DEG = 57.29578f;
	private const float ACCEL_FACTOR = 2f;			// 扭矩 -> 每秒增加的速度 (km/h)
	private const float DECEL_SPEED = 80f;			// 高于目标速度时每秒减少的速度 (km/h)
	private const float SHIFT_SPEED_RATIO = 1.3f;	// 氮气加速时最高速度的倍数
	private const float DASH_SPEED_RATIO = 1.2f;	// 冲刺时最高速度的倍数
	private const float DASH_TIME = 1.5f;
	private const float BRAKE_SPEED_RATIO = 0.6f;	// 刹车时降到最高速度的倍数
	private const float POWER_SHIFT_FULL = 100f;
	private const float POWER_SHIFT_GAIN = 10f;		// 以最高速度行驶时每秒积累的氮气
	private const float POWER_SHIFT_COST = 20f;		// 氮气加速时每秒消耗的氮气 (满槽用 5 秒)
	private const float POWER_SHIFT_BACK = 100f;	// 超级道具用完后氮气每秒恢复多少
	private const float ROAD_SIDE_MARGIN = 1f;		// 车与路边的最小距离
	private const float RECOVER_TIME = 1.5f;		// 摔车后多久回到路上
	private const float BUMP_SPEED_RATIO = 0.5f;	// 低速碰撞后剩下的速度
	/// <summary>
	/// For example, an engine intelligence of 50 gives 0.7 + 50 * 0.004 = 0.9 of the car's top
	/// speed. This applies only when isAutoDrive is set.
	/// </summary>
	private const float AI_SPEED_BASE = 0.7f;		// 电脑车手的最高速度: 车的最高速度 * (BASE + 智能 * INTELLIGENT)
	private const float AI_SPEED_INTELLIGENT = 0.004f;
	private const float AI_STEER_ANGLE = 20f;		// 目标偏离多少度时满舵
	private const float AI_LOOK_AHEAD_TIME = 1f;	// 提前多少秒躲避前方的交通车
	private const float AI_AVOID_RADIUS = 3f;
	/// <summary>
	/// Marks that there is no earlier sample near the finish line, so no crossing can be measured
	/// from it.
	/// </summary>
	private const float NO_POSITION = 10000f;		// 不在终点线附近

	#region 比赛
	public RaceManager raceMgr;
	public RaceRegister register;
	public MotorInfo motorInfo;
	public UserControlInput userInput;
	public SoundController sound;
	public GameState CurrentState;
	public bool IsStartGame;
	public bool isHero;
	public bool autoDrive;		// 自动驾驶: 电脑车手, 或比赛结束后的玩家
	public bool isAutoDrive;	// 电脑车手
	public bool paused;
	public bool resting;		// 跑完单程赛道后停下隐藏
	#endregion

	#region 模型
	public Rigidbody myRigidbody;
	public Transform bodyTransform;
	public Transform player;
	public Transform playerBody;
	public Transform playerHead;
	public Material playerMaterials;
	public Material playerHeadMaterials;
	public Transform[] swordsLeft;
	public Transform[] swordsRight;
	#endregion

	#region 驾驶
	public float speed;				// km/h
	public float torque;
	public float wantedShiftSpeed;	// 引擎声音最高音调时的速度
	public MotorSpeed motorSpeed;
	public float steer;				// 转向: 负数向左, 正数向右
	public float aniSteer;			// 车手动画的转向
	public bool brake;
	public bool isReadyToBrake;
	public bool isGrounded = true;
	public bool rightSideColliding;
	public bool leftSideColliding;
	public int crashPower;
	public int currentVisibleLayer;	// 前方障碍 (交通车) 所在的层, 0: 没有
	public float num;				// 躲避障碍的转向
	#endregion

	#region 氮气和道具
	public bool shift;				// 氮气加速
	public bool dashShift;			// 冲刺道具加速
	public bool motorNitro;
	public float powerShift;		// 氮气槽 0~100
	public float powerShiftStock;	// 使用超级道具前的氮气
	public bool magnet;
	public int magnetLevel;
	public GameObject particleMagnent;
	public GameObject particleEatCoin;
	public ParticleSystem emitterEatCoin;
	#endregion

	#region 路线
	public int currentWaypoint;
	public int targetWaypoint;
	public Vector3 relativeBackWP;
	public float currentDistance;
	#endregion

	private RaceWay way;
	private float maxSpeed;
	private float shiftTorque;
	private float maxTurn;
	private float maxSteerAngle;
	private float controllability;
	private int normalCrashPower;

	private bool crashed;
	private bool superMode;
	private bool raceFinished;
	private float dashTime;
	private float noCrashTime;
	private Vector3 ridingVelocity;		// 上一次设置的速度; 刚体速度被别人改了就是被撞飞了
	private Vector3 pausedVelocity;

	private Vector3 relativeTargetWP;
	private float laneOffset;			// 电脑车手相对路中间的位置
	private Vector3 targetPosition;
	private Vector3 lastPosition;
	/// <summary>
	/// Starts at the marker so the first finish-line sample is never counted as a crossing.
	/// </summary>
	private Vector3 currentPosition = new Vector3(0f, 0f, NO_POSITION);

	#region 初始化
	public virtual void Awake()
	{
		// The model must contain the body as its first child, shifAxle/Ma_A under it, and
		// SwordLeft0..4 and SwordRight0..4 under the rider. Otherwise a lookup returns null and
		// the next access throws.
		myRigidbody = rigidbody;
		bodyTransform = transform.GetChild(0);
		player = bodyTransform.FindChild(PLAYER_PATH);
		swordsLeft = FindSwords(SWORD_LEFT);
		swordsRight = FindSwords(SWORD_RIGHT);
	}

	private Transform[] FindSwords(string name)
	{
		Transform[] swords = new Transform[SWORD_COUNT];
		for (int i = 0; i < SWORD_COUNT; i++)
		{
			swords[i] = player.FindChild(name + i);
			// All swords start hidden.
			swords[i].gameObject.SetActive(false);
		}
		return swords;
	}

	public void Start()
	{
		SetupRigidbody();
	}

	//骑行时车不打转
	private void SetupRigidbody()
	{
		myRigidbody.drag = 0f;
		myRigidbody.angularDrag = 0f;
		// A maxAngularVelocity of 0 stops the physics engine from spinning the bike.
		// FlyAwayByStrike raises it to 100 for the tumble, and this method brings it back to 0.
		myRigidbody.maxAngularVelocity = 0f;
		myRigidbody.angularVelocity = Vector3.zero;
	}

	public virtual void Setup(int id, VehicleInfo info, RaceManager raceMgr, bool autoDrive)
	{
		this.raceMgr = raceMgr;
		this.autoDrive = autoDrive;
		// isAutoDrive is read here but not set; AI bikes need it set before Setup for the speed
		// scaling to apply.
		isHero = !autoDrive;
		motorInfo = info.motorInfo;

		MotorEngineData engine = info.engineData;
		torque = engine.torque;
		shiftTorque = engine.shiftTorque;
		maxTurn = engine.maxTurn;
		maxSteerAngle = engine.maxSteerAngle;
		controllability = engine.controllability;
		maxSpeed = engine.maxSpeed;
		if (isAutoDrive)
		{
			maxSpeed *= AI_SPEED_BASE + engine.intelligent * AI_SPEED_INTELLIGENT;
		}
		// The engine sound reaches top pitch at the top speed, after any AI scaling.
		wantedShiftSpeed = maxSpeed;
		crashPower = normalCrashPower = engine.crashPower;

		// The register must exist before SetupRaceWay, because CalculateDistance writes distances
		// into it.
		register = new RaceRegister(info, raceMgr.Way.reachCounter);
		SetupRaceWay(raceMgr.Way);
	}

	//比赛重新开始
	public void Reset(Quaternion rotation, Vector3 position)
	{
		// Cancels any pending crash recovery so it cannot move the bike after the restart.
		CancelInvoke("RecoverFromCrashed");

		transform.position = position;
		transform.rotation = rotation;
		// Zeroing ridingVelocity along with the rigidbody stops FixedUpdate's knock-off check from
		// firing on the next step.
		myRigidbody.velocity = ridingVelocity = pausedVelocity = Vector3.zero;
		SetupRigidbody();

		speed = 0f;
		steer = aniSteer = 0f;
		brake = isReadyToBrake = false;
		shift = dashShift = motorNitro = false;
		powerShift = powerShiftStock = 0f;
		crashed = resting = raceFinished = false;
		isGrounded = true;
		// autoDrive goes back to the AI flag, undoing the autopilot the player was given on
		// finishing. DisableSuperMode also restores crashPower.
		autoDrive = isAutoDrive;
		DisableSuperMode();

		CurrentState = GameState.prepare;
		IsStartGame = false;
		register.Reset();
	}
	#endregion

	#region 暂停
	public void OnPauseGame()
	{
		// Repeated pause calls are ignored so the saved velocity is not overwritten with zero.
		if (paused)
			return;

		paused = true;
		// FixedUpdate is skipped while paused, so ridingVelocity still matches the velocity
		// restored on resume.
		pausedVelocity = myRigidbody.velocity;
		myRigidbody.velocity = Vector3.zero;
	}

	public void OnResumeGame()
	{
		if (!paused)
			return;

		paused = false;
		myRigidbody.velocity = pausedVelocity;
	}
	#endregion

	#region 驾驶
	public virtual void Update()
	{
		// A crashed or paused bike takes no input and its race clock does not advance.
		if (paused || crashed)
			return;

		// Copied before GetInput runs, so the rider animation uses the previous frame's steer.
		aniSteer = steer;
		if (!autoDrive)
		{
			GetInput();
		}
		else if (!isAutoDrive)
		{
			//比赛结束后玩家的车自动行驶 (电脑车手在 MotorAI 中计算路线)
			UpdateMotorControl();
		}
		isReadyToBrake = brake;

		// The clock runs only while the race status is Racing and this bike has not finished.
		if (!raceFinished && raceMgr.Status == RaceStatus.Racing)
		{
			register.UpdateCurrentTime();
		}
	}

	public virtual void GetInput()
	{
		steer = userInput.MotorSteer;
	}

	//自动驾驶: 朝目标路点转向, 并看前方有没有交通车
	protected virtual void UpdateMotorControl()
	{
		Vector3 local = transform.InverseTransformPoint(targetPosition);
		// Atan2 of local x and z gives the signed angle to the target. Dividing by AI_STEER_ANGLE
		// means 10 degrees right steers 0.5, and 20 degrees or more steers fully, clamped to
		// -1..1.
		steer = Mathf.Clamp(Mathf.Atan2(local.x, local.z) * RAD_TO_DEG / AI_STEER_ANGLE, -1f, 1f);

		// Checks a sphere one second of travel ahead; at 108 km/h that is 108 / 3.6 = 30 m in
		// front.
		Vector3 ahead = transform.position + transform.forward * (speed * KMH_TO_MS * AI_LOOK_AHEAD_TIME);
		Collider[] obstacles = Physics.OverlapSphere(ahead, AI_AVOID_RADIUS, 1 << RaceConst.LAYER_TRAFFICCAR);
		if (obstacles.Length > 0)
		{
			currentVisibleLayer = obstacles[0].gameObject.layer;
			// num steers away from the first obstacle found: -1 (left) when it is to the right, 1
			// otherwise.
			num = transform.InverseTransformPoint(obstacles[0].transform.position).x > 0f ? -1f : 1f;
		}
		else
		{
			currentVisibleLayer = 0;
		}
	}

	protected virtual void FixedUpdate()
	{
		if (paused || crashed)
			return;

		// Any velocity other than the one Ride last wrote means something else pushed the bike, so
		// it loses control and this step does nothing more.
		if (myRigidbody.velocity != ridingVelocity)
		{
			//被撞飞或被击退了
			LoseControl();
			return;
		}

		float deltaTime = Time.deltaTime;
		if (noCrashTime > 0f)
			noCrashTime -= deltaTime;

		// Nitro state is updated first so Ride sees the current flags. KeepOnRoad corrects the
		// position before Ride sets the new velocity, and CalculateDistance uses the final
		// position.
		UpdatePowerShift(deltaTime);
		KeepOnRoad();
		Ride(deltaTime);
		CalculateDistance();
	}

	//速度从扭矩加到最高速度, 氮气和冲刺时更快, 刹车时减慢; 速度越快转向越慢
	private void Ride(float deltaTime)
	{
		float topSpeed = maxSpeed;
		// Torque 30 gives 60 km/h gained per second. With maxSpeed 200, nitro raises the target to
		// 260 and uses shiftTorque; braking alone lowers it to 120. Nitro or dash wins over
		// braking.
		float accel = torque * ACCEL_FACTOR;
		if (shift || dashShift)
		{
			topSpeed *= shift ? SHIFT_SPEED_RATIO : DASH_SPEED_RATIO;
			accel = shiftTorque * ACCEL_FACTOR;
		}
		else if (isReadyToBrake)
		{
			topSpeed *= BRAKE_SPEED_RATIO;
		}

		// Speed is read back from the rigidbody, so a bump that scales the velocity also lowers
		// speed. Above the target, speed falls by 80 km/h per second but never below the target.
		float kmh = myRigidbody.velocity.magnitude / KMH_TO_MS;
		if (kmh < topSpeed)
			kmh = Mathf.Min(topSpeed, kmh + accel * deltaTime);
		else
			kmh = Mathf.Max(topSpeed, kmh - DECEL_SPEED * deltaTime);
		speed = kmh;

		// Thirds of maxSpeed set the speed band: with 180 km/h, above 120 is FAST and above 60 is
		// MIDDLE.
		if (speed > maxSpeed * 2f / 3f)
			motorSpeed = MotorSpeed.FAST;
		else if (speed > maxSpeed / 3f)
			motorSpeed = MotorSpeed.MIDDLE;
		else
			motorSpeed = MotorSpeed.SLOW;

		// Turn rate goes from maxTurn at rest to maxSteerAngle at top speed, scaled by
		// controllability as a percent; for example, 80 gives 0.8. Mathf.Lerp clamps the ratio, so
		// speeds above maxSpeed under nitro turn at maxSteerAngle.
		float turn = Mathf.Lerp(maxTurn, maxSteerAngle, speed / maxSpeed) * controllability * 0.01f;
		transform.Rotate(0f, Mathf.Clamp(steer, -1f, 1f) * turn * deltaTime, 0f);

		// The velocity written here is saved as ridingVelocity for the next knock-off check.
		myRigidbody.velocity = ridingVelocity = transform.forward * (speed * KMH_TO_MS);

		if (sound)
			sound.PlaySkid(isReadyToBrake, speed / maxSpeed);
	}

	//不能驶出路面 (路点的 LeftWide/RightWide): 贴着路边时记下是哪一侧, 车头朝外时顺着路边滑行
	private void KeepOnRoad()
	{
		// Uses whichever of the current and target waypoints the bike is nearer to along the road
		// axis.
		WayPointItem wp = way.GetWayPoint(Mathf.Abs(relativeBackWP.z) < Mathf.Abs(relativeTargetWP.z) ? currentWaypoint : targetWaypoint);
		float x = wp.t.InverseTransformPoint(transform.position).x;
		// The allowed local x runs from -LeftWide + 1 to RightWide - 1. With both widths 5, a bike
		// at x = 4.6 is pushed back to 4 and marked as touching the right side.
		float roadX = Mathf.Clamp(x, -wp.LeftWide + ROAD_SIDE_MARGIN, wp.RightWide - ROAD_SIDE_MARGIN);

		rightSideColliding = x > roadX;
		leftSideColliding = x < roadX;
		if (rightSideColliding || leftSideColliding)
		{
			// Moves only sideways, along the waypoint's right axis, by the amount past the edge.
			transform.position += wp.t.right * (roadX - x);

			float outward = Vector3.Dot(transform.forward, wp.t.right);
			// Heading snaps to the road direction only when it points outward across the edge
			// being touched, so a bike already angled back inward keeps its steering.
			if (rightSideColliding ? outward > 0f : outward < 0f)
				transform.rotation = wp.t.rotation;
		}
	}
	#endregion

	#region 氮气
	private void UpdatePowerShift(float deltaTime)
	{
		if (dashShift)
		{
			// Dash time counts down on its own, separately from nitro.
			dashTime -= deltaTime;
			if (dashTime <= 0f)
				dashShift = false;
		}

		if (shift)
		{
			powerShift -= POWER_SHIFT_COST * deltaTime;
			// Nitro drains 20 per second. An empty tank ends nitro, and super mode as well if it
			// was on.
			if (powerShift <= 0f)
			{
				powerShift = 0f;
				shift = false;
				if (superMode)
					DisableSuperMode();
			}
		}
		else if (powerShift < POWER_SHIFT_FULL)
		{
			// The tank refills in step with speed: 10 per second at top speed, 10 s from empty,
			// and 5 per second at half speed.
			powerShift = Mathf.Min(POWER_SHIFT_FULL, powerShift + POWER_SHIFT_GAIN * deltaTime * speed / maxSpeed);
		}

		// FireNitro and StopNitro follow the shift flag, so setting shift is enough to start nitro
		// on the next physics step.
		if (shift && !motorNitro)
			FireNitro();
		else if (!shift && motorNitro)
			StopNitro();
	}

	//已经在氮气加速时再点燃氮气就是超级氮气
	public virtual void FireNitro()
	{
		if (motorNitro)
		{
			ShowSuperNitro();
			return;
		}

		motorNitro = true;
		// nitroFireCount counts only fresh ignitions, not super-nitro triggers.
		register.nitroFireCount++;
	}

	public virtual void StopNitro()
	{
		motorNitro = false;
	}

	//超级氮气: 再冲刺一段
	protected virtual void ShowSuperNitro()
	{
		dashShift = true;
		dashTime = DASH_TIME;
	}

	//超级道具用完后, 氮气槽回到使用前的量
	protected IEnumerator PowerShifTurnBack(float stock)
	{
		// Stops as soon as nitro is fired again or the tank reaches stock. It gains 100 per
		// second, so filling from 0 to a stock of 60 takes 0.6 s.
		while (!shift && powerShift < stock)
		{
			powerShift = Mathf.Min(stock, powerShift + POWER_SHIFT_BACK * Time.deltaTime);
			yield return null;
		}
	}

	//超级模式: 撞上什么都能撞飞
	public void EnableSuperMode()
	{
		superMode = true;
		// DisableSuperMode puts back normalCrashPower.
		crashPower = RaceConst.CRASH_POWER_LEVEL4;
	}

	public void DisableSuperMode()
	{
		superMode = false;
		crashPower = normalCrashPower;
	}
	#endregion

	#region 金币和道具
	public virtual void EatACoin()
	{
		register.coins += 1;
	}

	protected virtual void EatACoinEnd()
	{
		particleEatCoin.SetActive(false);
	}

	protected virtual void SetupEatCoin()
	{
		// Needs raceMgr from Setup; the effect is attached to the bike and starts hidden.
		particleEatCoin = Instantiate(raceMgr.particleEatCoin) as GameObject;
		particleEatCoin.transform.parent = transform;
		particleEatCoin.transform.localPosition = Vector3.zero;
		particleEatCoin.SetActive(false);
		emitterEatCoin = particleEatCoin.GetComponentInChildren<ParticleSystem>();
	}

	protected virtual void SetupMagnent()
	{
		particleMagnent = Instantiate(raceMgr.particleMagnent) as GameObject;
		particleMagnent.transform.parent = transform;
		particleMagnent.transform.localPosition = Vector3.zero;
		particleMagnent.SetActive(false);
	}

	//磁铁: 已经有磁铁时再用一次, 磁力加倍
	public virtual void MagnetFire()
	{
		// Level 1 on first use and 2 when fired while already active; level 2 doubles the effect's
		// scale.
		magnetLevel = magnet ? 2 : 1;
		magnet = true;
		particleMagnent.SetActive(true);
		ShowSuperMagnet(magnetLevel > 1);
	}

	public virtual void StopMagnet()
	{
		magnet = false;
		magnetLevel = 0;
		particleMagnent.SetActive(false);
		ShowSuperMagnet(false);
	}

	protected virtual void ShowSuperMagnet(bool enable)
	{
		particleMagnent.transform.localScale = enable ? Vector3.one * 2f : Vector3.one;
	}

	//只有玩家吃金币和道具
	void OnTriggerEnter(Collider other)
	{
		// Only the hero collects, and a paused or crashed bike leaves the pickup in place.
		if (!isHero || paused || crashed)
			return;

		GameObject obj = other.gameObject;
		if (obj.layer == RaceConst.LAYER_COIN)
		{
			obj.SetActive(false);
			EatACoin();
			return;
		}
		if (obj.layer != RaceConst.LAYER_PROP)
			return;

		// A bike with isHero set must be a MotorPlayer, because this cast throws otherwise even
		// for tags the switch ignores.
		MotorPlayer hero = (MotorPlayer)this;
		switch (obj.tag)
		{
			case RaceConst.TAG_PROPNITRO:
				// A nitro pickup fills the tank; if nitro is already burning, FireNitro triggers
				// the super dash.
				powerShift = POWER_SHIFT_FULL;
				if (motorNitro)
					FireNitro();
				PlaySound(SoundController.SoundType.AUDIO_EATN2O);
				break;
			case RaceConst.TAG_PROPMAGNET:
				hero.stockMagnet.EatAProp();
				PlaySound(SoundController.SoundType.AUDIO_EATBOX);
				break;
			case RaceConst.TAG_PROPBULLET:
				hero.stockBullet.EatAProp();
				PlaySound(SoundController.SoundType.AUDIO_EATBOX);
				break;
			case RaceConst.TAG_PROPDASH:
				dashShift = true;
				dashTime = DASH_TIME;
				PlaySound(SoundController.SoundType.AUDIO_USEDASH);
				break;
			default:
				// Unknown tags on the prop layer are left in the scene and Eat is skipped.
				return;
		}
		// The prop's parent must carry a PropPointManager.
		obj.transform.parent.GetComponent<PropPointManager>().Eat(obj);
	}

	private void PlaySound(SoundController.SoundType type)
	{
		if (sound)
			sound.PlayToolSound(type);
	}
	#endregion

	#region 碰撞
	void OnCollisionEnter(Collision collision)
	{
		if (paused || crashed)
			return;

		Transform other = collision.collider.transform;
		// Barricades are checked first, then traffic cars, then rivals, each found by searching
		// from the hit collider up through its parents.
		if (other.gameObject.layer == RaceConst.LAYER_Barricade)
		{
			HitBarricade(other);
			return;
		}

		TCarTest car = FindInParents<TCarTest>(other);
		if (car != null)
		{
			HitTrafficCar(car);
			return;
		}

		MotorAI rival = FindInParents<MotorAI>(other);
		MotorPlayer hero = this as MotorPlayer;
		// A rival hit counts only while the hero is attacking; otherwise this handler does nothing
		// more.
		if (rival != null && hero != null && hero.attack)
		{
			hero.AttackHurt(rival);
		}
	}

	/// <summary>
	/// Returns the first T on t or any ancestor, or null when there is none.
	/// </summary>
	private static T FindInParents<T>(Transform t) where T : Component
	{
		for (; t != null; t = t.parent)
		{
			T c = t.GetComponent<T>();
			if (c != null)
				return c;
		}
		return null;
	}

	//路障: 速度够快或超级模式时撞飞, 否则只是撞倒; 都会减速 (超级模式除外)
	private void HitBarricade(Transform barricade)
	{
		bool fly = superMode || speed >= RaceConst.STRIKE_SPEED_MIN;
		// The barricade object's name must parse as an integer, or int.Parse throws.
		BarricadeManager.instance.Strike(int.Parse(barricade.name), fly, raceMgr, this);

		if (sound)
			sound.PlayCrash(RaceConst.LAYER_Barricade, speed / maxSpeed);
		// Outside super mode, any barricade hit halves the velocity.
		if (!superMode)
			Bump();
	}

	//交通车: 挥剑时砍飞; 撞击力够大时撞飞; 否则高速时摔车, 低速时减速
	//碰撞给的速度先去掉, 只有摔车或减速才改变速度
	private void HitTrafficCar(TCarTest car)
	{
		// Restores the velocity from before the collision so the traffic car's physics push does
		// not trip the knock-off check.
		myRigidbody.velocity = ridingVelocity;
		if (car.attacked)
			return;

		MotorPlayer hero = this as MotorPlayer;
		if (hero != null && hero.attack)
		{
			car.AttackHurt(this);
			return;
		}
		// A strike ends the hit only when StrikeByOther returns a positive value; otherwise the
		// crash or bump rules apply, unless the grace time after recovery is still running.
		if ((superMode || speed >= RaceConst.STRIKE_SPEED_MIN) && car.StrikeByOther(this, transform.position, myRigidbody.velocity) > 0)
			return;
		if (noCrashTime > 0f)
			return;

		// At or above CRASH_SPEED_MIN the bike crashes and stops; below it the speed is halved.
		if (speed >= RaceConst.CRASH_SPEED_MIN)
			Crash(car.gameObject.layer);
		else
			Bump();
	}

	private void Bump()
	{
		// Halves both values so the next check still matches; a bike at 40 m/s goes on at 20 m/s.
		myRigidbody.velocity = ridingVelocity = ridingVelocity * BUMP_SPEED_RATIO;
	}

	private void Crash(int layer)
	{
		if (sound)
			sound.PlayCrash(layer, speed / maxSpeed);

		speed = 0f;
		myRigidbody.velocity = ridingVelocity = Vector3.zero;
		LoseControl();
	}

	private void LoseControl()
	{
		crashed = true;
		isGrounded = false;
		// While crashed, Update and FixedUpdate return early, so driving stops for RECOVER_TIME
		// (1.5 s).
		Invoke("RecoverFromCrashed", RECOVER_TIME);
	}

	//被子弹击中: 按撞击者的速度飞出去 (由击中者负责让它恢复)
	public void FlyAwayByStrike(MotorControl other, bool showNum)
	{
		// The hit is credited to the striker's register; the count is shown only when showNum is
		// true.
		other.register.destoryCars++;
		if (showNum)
			raceMgr.raceUI.ShowCrashNum(other.register.destoryCars);

		crashed = true;
		isGrounded = false;

		// The flight is built from the camera: upward by ratio.y, along the flattened camera
		// forward by the striker's speed times ratio.z, and sideways toward whichever side of the
		// striker this bike is on.
		Transform cam = raceMgr.motorCamera.myTransform;
		Vector3 forward = cam.forward;
		forward.y = 0f;
		Vector3 local = other.transform.InverseTransformPoint(transform.position);
		Vector3 ratio = RaceConst.Strike_Speed_Ratio_Power3;

		// Spin is allowed here and removed again by SetupRigidbody on recovery.
		myRigidbody.maxAngularVelocity = 100f;
		myRigidbody.velocity = Vector3.up * ratio.y + forward * other.speed * ratio.z + cam.right * ratio.x * (local.x > 0f ? 1f : -1f);
		myRigidbody.angularVelocity = new Vector3(-10f, 10f, -10f);
	}

	//回到当前路段起点的路面上, 朝向路的前方, 从静止开始
	public void RecoverFromCrashed()
	{
		CancelInvoke("RecoverFromCrashed");

		// The bike keeps its sideways offset within the road margins, while y and z are zeroed, so
		// it lands on the current waypoint's line.
		WayPointItem wp = way.GetWayPoint(currentWaypoint);
		Vector3 local = wp.t.InverseTransformPoint(transform.position);
		local.x = Mathf.Clamp(local.x, -wp.LeftWide + ROAD_SIDE_MARGIN, wp.RightWide - ROAD_SIDE_MARGIN);
		local.y = 0f;
		local.z = 0f;
		transform.position = wp.t.TransformPoint(local);
		transform.rotation = wp.t.rotation;

		speed = 0f;
		myRigidbody.velocity = ridingVelocity = Vector3.zero;
		SetupRigidbody();

		crashed = false;
		isGrounded = true;
		// Starts a grace period in which traffic-car hits neither crash nor slow the bike.
		noCrashTime = RaceConst.NOCRASH_TIME;
	}
	#endregion

	#region 路线、圈数和终点
	public void SetupRaceWay(RaceWay way)
	{
		this.way = way;

		//目标是车前方的第一个路点
		targetWaypoint = 0;
		// Walks from waypoint 0 until one is not behind the bike, stopping at the last.
		// currentWaypoint is the one before it, wrapping to the last when the target is 0.
		while (targetWaypoint < way.waypointCount - 1
			&& way.GetWayPoint(targetWaypoint).t.InverseTransformPoint(transform.position).z >= 0f)
		{
			targetWaypoint++;
		}
		currentWaypoint = targetWaypoint > 0 ? targetWaypoint - 1 : way.waypointCount - 1;

		//自动驾驶时保持出发时在路上的位置
		WayPointItem wp = way.GetWayPoint(targetWaypoint);
		// laneOffset is the bike's distance from the road centre, clamped to the usable
		// half-width. With LeftWide 4, RightWide 6 and the bike at x 3, the centre is at 1, the
		// offset is 2 and the half-width is 4.
		float halfWidth = (wp.LeftWide + wp.RightWide) * 0.5f - ROAD_SIDE_MARGIN;
		laneOffset = wp.t.InverseTransformPoint(transform.position).x - (wp.RightWide - wp.LeftWide) * 0.5f;
		laneOffset = Mathf.Clamp(laneOffset, -halfWidth, halfWidth);

		// Clears the finish-line sample so a fresh start near the line is not counted as a
		// crossing.
		currentPosition.z = NO_POSITION;
		OnTargetWaypointChanged();
		CalculateDistance();
	}

	public void OnTargetWaypointChanged()
	{
		WayPointItem wp = way.GetWayPoint(targetWaypoint);
		// The autopilot aims at the target waypoint's road centre shifted by laneOffset, so each
		// bike keeps its starting lane.
		targetPosition = wp.t.position + wp.t.right * ((wp.RightWide - wp.LeftWide) * 0.5f + laneOffset);
	}

	public int TargetWaypoint
	{
		get { return targetWaypoint; }
	}

	//越过目标路点后, 以它为当前路点, 目标换成下一个
	private bool MoveNextWaypoint()
	{
		// The target counts as reached once the bike's local z to it is no longer negative;
		// way.MoveNext(this) then moves the target on.
		if (relativeTargetWP.z < 0f)
			return false;

		currentWaypoint = targetWaypoint;
		way.MoveNext(this);
		return true;
	}

	private void CalculateDistance()
	{
		WayPointItem backWpItem = way.GetWayPoint(currentWaypoint);
		WayPointItem targetWpItem = way.GetWayPoint(targetWaypoint);
		relativeBackWP = backWpItem.t.InverseTransformPoint(transform.position);
		relativeTargetWP = targetWpItem.t.InverseTransformPoint(transform.position);
		// The way decides which waypoint distance is measured from: that waypoint's stored
		// distance plus the bike's forward offset from it.
		if (way.CalculateCurrentDistanceByCurrentWaypoint(this))
			currentDistance = relativeBackWP.z + backWpItem.distance;
		else
			currentDistance = relativeTargetWP.z + targetWpItem.distance;
		UpdateRegisterDistance();

		// A step that advances the waypoint skips the finish check.
		if (MoveNextWaypoint())
			return;

		//越过终点线: 正向 +1, 反向 -1
		if (currentWaypoint == way.finishWaypoint || targetWaypoint == way.finishWaypoint)
		{
			lastPosition = currentPosition;
			currentPosition = currentWaypoint == way.finishWaypoint ? relativeBackWP : relativeTargetWP;
			if (lastPosition.z != NO_POSITION)
			{
				if (lastPosition.z < 0f && currentPosition.z >= 0f)
					CheckFinish(1);
				else if (lastPosition.z >= 0f && currentPosition.z < 0f)
					CheckFinish(-1);
			}
		}
		else
		{
			// Away from the finish the sample is cleared, so the first sample after coming back
			// cannot count.
			currentPosition.z = NO_POSITION;
		}
	}

	//剩余路程决定名次
	private void UpdateRegisterDistance()
	{
		float roadDistance = way.RoadDistance;
		float lapLeft = roadDistance - currentDistance;
		// A negative reachCounter means the start line has not been passed yet, which adds one
		// more road length to what is left.
		if (register.reachCounter < 0)
		{
			//还没越过起点线
			lapLeft += roadDistance;
		}
		register.currentDistance = currentDistance;
		// With a road of 1000, distance 300, 3 circles and currentLap 0, the distance left is 700
		// + 1000 * 2 = 2700; less distance left means a better place.
		register.leftDistance = lapLeft + roadDistance * (RaceManager.levelConfig.circles - 1 - register.currentLap);
	}

	public virtual void CheckFinish(int dir)
	{
		if (!register.finished)
			register.CheckFinished(dir);
	}

	public bool RaceFinished
	{
		get { return raceFinished; }
	}

	//比赛结束后继续自动行驶
	public void OnRaceFinished()
	{
		raceFinished = true;
		// After finishing, the player is driven by the autopilot branch in Update and nitro is
		// cut.
		autoDrive = true;
		shift = false;
		CurrentState = GameState.over;
	}

	//单程赛道跑到头: 停下并隐藏
	public void OnEndOfTheWay()
	{
		resting = true;
		speed = 0f;
		myRigidbody.velocity = ridingVelocity = Vector3.zero;
		// Deactivating the object stops its updates and physics callbacks.
		gameObject.SetActive(false);
	}
	#endregion
}
