/*
 * Drives one traffic car along a race way. Awake finds named child transforms, builds a wheel
 * collider and a steer column for each wheel, and records the midpoints of both axles. Setup or
 * InitRaceCar then copies engine data and binds the car to the way; the way must be bound before
 * physics steps run, because CalculateDistance reads it on every FixedUpdate. Each frame, Update
 * aims at a lane point on the target waypoint, yaws the body directly through the transform and
 * spins the wheel graphics. Each FixedUpdate reads wheel contacts, applies drive, grip, drag and
 * downforce, shifts gears, and tracks distance, waypoint advance and finish crossing, while the
 * strike methods launch the car after a MotorControl hit and later deactivate it.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// AI car whose yaw comes from direct transform rotation rather than wheel torque; the rigidbody
/// supplies only linear forces while it is driving.
/// </summary>
public class TCarTest : MonoBehaviour
{
	
	/// <summary>
	/// Rigidbody mass used from Awake until SetEngineData assigns Mass.
	/// </summary>
	public const float MASS_DEFAULT = 1500;
	private const string NAME_WheelFR = "WheelFR";
	private const string NAME_WheelFL = "WheelFL";
	private const string NAME_WheelBR = "WheelRR";
	private const string NAME_WheelBL = "WheelRL";
	private const string NAME_Body = "Body";
	private const string NAME_Collider = "Collider";
	private const string NAME_LightF = "LightF";
	private const string NAME_LightR = "LightR";
	/// <summary>
	/// Slots in wheels; SetupWheel marks the front pair as steered and the rear pair as driven.
	/// </summary>
	private const int INDEX_WheelFL = 0;
	private const int INDEX_WheelFR = 1;
	private const int INDEX_WheelBL = 2;
	private const int INDEX_WheelBR = 3;
	/// <summary>
	/// Suspension travel of each WheelCollider; FlyAwayByStrikeWait also waits this many seconds
	/// before launching the car.
	/// </summary>
	private const float suspensionRange = 0.1f;
	private const float suspensionDamper = 20000f;
	private const float suspensionSpringFront = 2000000f;
	private const float suspensionSpringRear = 2000000f;
	/// <summary>
	/// Multiplies the selected gear ratio in ApplyThrottle for both drive force and the derived
	/// rpm.
	/// </summary>
	protected const float finalDriveRatio = 3.23f;
	
	public float minRPM = 800f; //当车速为0时的转速
	public float maxRPM = 6400f; //最大转速
	public float maxTorque = 664f; //扭矩
	public float torqueRPM = 4000f;
	public float maxPower = 317000f; //功率
	public float powerRPM = 5000f;
		
	public float maximumTurn = 15f; //最大时的最大拐弯角度 
	public float minimumTurn = 10f; //最小时的最大拐弯角度
	public float topSpeed = 200f; //最高时速
	public float tyreGrip = 1f;
	public float accelerationRatio = 1f; //赛车获得向前的加速度的比率
	public float driftPower = 20;
	/// <summary>
	/// Per-axis local drag factors (sideways, vertical, forward) that ApplyThrottle multiplies by
	/// v·|v|; at 20 m/s straight ahead that is 20·20·0.5 = 200 N backward.
	/// </summary>
	protected Vector3 coefficients = new Vector3(50f, 100f, 0.5f);
	
	/// <summary>
	/// Index 0 is reverse and 1 is neutral, where a zero ratio gives no force and no rpm; carGear
	/// starts at 2, and shifting never goes below 2.
	/// </summary>
	protected float[] gearRatios = new float[7]{-2.66f, 0, 2.66f, 1.91f, 1.39f, 1f, 0.56f};
	
	/// <summary>
	/// Derived from speed at the end of each ApplyThrottle and read by CalcEngineTorque on the next
	/// step.
	/// </summary>
	protected float carRpm = 800f;
	protected int carGear = 2;
	/// <summary>
	/// Accumulates every force for one physics step; ApplyThrottle resets it, LateralForce adds to
	/// it, and a single AddForce applies the total.
	/// </summary>
	private Vector3 addForce = Vector3.zero;
	protected float steerHelperFactor = 0.2f;
	
	protected TrafficInfo info;
	protected RaceManager raceMgr;
	protected RaceWay way;
	
	protected int carId;
	/// <summary>
	/// Together with positionFactor this sets the sideways lane offset in OnTargetWaypointChanged.
	/// </summary>
	protected int direction;
	protected float positionFactor;

	public Wheel[] wheels = new Wheel[4];
	protected int lightCount;
	
	//磁带/控件 
	public Transform wheelFrontR;
	public Transform wheelFrontL;
	public Transform wheelBackR;
	public Transform wheelBackL;
	public Transform body;

	/// <summary>
	/// Collision child found by name; FlyAwayByStrike moves it to the IgnoreRaycast layer.
	/// </summary>
	protected Transform bodyCol; //检测碰撞的物体
	private Rigidbody myRigidbody;
	
	protected float carLength = 2.1f;
	public float mass = MASS_DEFAULT;
	/// <summary>
	/// Reused buffer for GetGroundHit so UpdateWheelGraphics does not allocate a new one each
	/// frame.
	/// </summary>
	private WheelHit wh = new WheelHit ();

	//看板上出现的文字信息
	private string[] bibiWords = {
		"I'll be back！(十▔皿▔)凸",
		"Oh hey! You wait for me！((｀□′))！！！",
		"I will be back!"
	};
	// Use this for initialization
	public void Awake(){
		// The rigidbody must be set up first so the Mass setter can reach it, and the friction
		// curve must exist before SetupWheel copies it into each collider.
		SetupCenterOfMass ();							
		SetupWheelFrictionCurve ();
		wheels = new Wheel[4];
		
		Transform[] ts = gameObject.GetComponentsInChildren <Transform> ();
		int count = ts.Length;
		// Index 0 is skipped because GetComponentsInChildren returns the car's own transform
		// first.
		for (int i = 1; i < count; i++) {
			string name = ts[i].name;
			if (name.Equals(NAME_WheelFR)) {
				wheelFrontR = ts[i];
				wheels[INDEX_WheelFR] = SetupWheel (wheelFrontR, true);
			} else if (name.Equals(NAME_WheelFL)) {
				wheelFrontL = ts[i];
				wheels[INDEX_WheelFL] = SetupWheel (wheelFrontL, true);
			} else if (name.Equals(NAME_WheelBR)) {
				wheelBackR = ts[i];
				wheels[INDEX_WheelBR] = SetupWheel (wheelBackR, false);
			} else if (name.Equals(NAME_WheelBL)) {
				wheelBackL = ts[i];
				wheels[INDEX_WheelBL] = SetupWheel (wheelBackL, false);
			} else if (name.Equals(NAME_Body)) {
				body = ts[i];
			} else if (name.Equals(NAME_Collider)) {
				bodyCol = ts[i];
			} else if (name.StartsWith(NAME_LightF)) {
				HandleLightFront(ts[i].gameObject);
			} else if (name.StartsWith(NAME_LightR)) {
				HandleLightBack(ts[i].gameObject);
			}
		}	
		
		// Axle midpoints in local space, used as steering pivots; all four wheel children must
		// exist, or a wheels slot stays null and this line throws.
		frontWheelCenter = (wheels[INDEX_WheelFL].steerColumn.localPosition + wheels[INDEX_WheelFR].steerColumn.localPosition) * 0.5f;
		rearWheelCenter = (wheels[INDEX_WheelBL].steerColumn.localPosition + wheels[INDEX_WheelBR].steerColumn.localPosition) * 0.5f;
		
		tag = "enemy";
	}
	
	public void SetupRaceWay(RaceWay way){
		this.way = way;
		SetupStartLocation();
	}
	//设置小车位置  获取之前waypoint
	private void SetupStartLocation(){
		// FindStartLocation must pick the waypoints before CalculateDistance reads them; setting
		// currentPosition to Vector3.back (z = -1) gives the first finish check a real previous
		// position instead of the 10000 marker.
		FindStartLocation();
		currentPosition = Vector3.back;
		CalculateDistance();
		OnTargetWaypointChanged();
	}
	
	//设置轮胎位置(中心:在轮胎中心)，力矩
	private void SetupCenterOfMass(){
		myRigidbody = rigidbody;
		myRigidbody.mass = mass;
		// Zero stops physics from spinning the body, since ApplySteering yaws through the
		// transform; the fly-away code raises this limit to 100.
		myRigidbody.maxAngularVelocity = 0;
		myRigidbody.angularDrag = 1;
		myRigidbody.drag = 0;
	}
	/// <summary>
	/// Keeps the rigidbody mass in step with the field; valid only after Awake has cached
	/// myRigidbody.
	/// </summary>
	public float Mass {
		get { return mass;}
		set{
			mass = value;
			this.myRigidbody.mass = mass;
		}
	}
	/// <summary>
	/// One curve serves both forward and sideways friction: grip rises to 2 at slip 1, then falls
	/// to 1 at slip 2.
	/// </summary>
	private void SetupWheelFrictionCurve(){
		wfc = new WheelFrictionCurve();
		wfc.extremumSlip = 1;		wfc.extremumValue = 2; //extremum
		wfc.asymptoteSlip = 2;		wfc.asymptoteValue = 1; //asymptote
		wfc.stiffness = 1; //stiffness
	}
	public void SetEngineData(CarEngineData engineData){
		minRPM =  engineData.minRPM;
		maxRPM =  engineData.maxRPM;
	    maxTorque =  engineData.maxTorque;
	    torqueRPM =  engineData.torqueRPM;
		maxPower =  engineData.maxPower;
		powerRPM =  engineData.powerRPM;
		
		maximumTurn =  engineData.maximumTurn;
		minimumTurn =  engineData.minimumTurn;
		topSpeed =  engineData.topSpeed;
		tyreGrip = engineData.tyreGrip;
		accelerationRatio =  engineData.accelerationRatio;
		// Assigned through the property so the rigidbody mass changes as well.
		Mass = engineData.mass;
		driftPower  = engineData.driftPower;					
	}
	/// <summary>
	/// info must be stored before InitRaceCar, because FindStartLocation reads info.nextWp; the
	/// turn limits from engine data are then overwritten with 10 and 15 degrees.
	/// </summary>
	public void Setup(int id, RaceManager raceMgr, CarEngineData engineData, TrafficInfo info){
		this.info = info;
		carId = id;
		positionFactor = info.Position;
		direction = info.Direction;
		InitRaceCar(raceMgr, engineData);
		
		minimumTurn = 10;
		maximumTurn = 15;
	
		// Only the small car ids get a status plane, which Update keeps positioned toward the
		// camera.
		if(CouldBeStrike()){
			eqStatusPlane = new Eq_StatusPlane(this, raceMgr);
		}
	}
	//小车参数设置统一转换为5参数
	public void InitRaceCar(RaceManager raceMgr, CarEngineData engineData){
		this.raceMgr = raceMgr;	
		SetEngineData(engineData);
		RestartCarCrashedCheck();
		SetupRaceWay(raceMgr.Way);
	}
	//此为每个轮胎添加自动检测功能
	private Wheel SetupWheel(Transform wheelTransform, bool isFrontWheel){
		GameObject wheelColliderObject = new GameObject(wheelTransform.name + " Collider");
		wheelColliderObject.layer = gameObject.layer;
		wheelColliderObject.transform.parent = transform;
		wheelColliderObject.transform.position = wheelTransform.position;
		wheelColliderObject.transform.rotation = wheelTransform.rotation;
		
		WheelCollider wc = wheelColliderObject.AddComponent(typeof(WheelCollider)) as WheelCollider;
		wc.suspensionDistance = suspensionRange;

		JointSpring sp = wc.suspensionSpring;
		sp.spring = isFrontWheel?suspensionSpringFront:suspensionSpringRear;
		sp.damper = suspensionDamper;
		wc.suspensionSpring = sp;
		
		Wheel w = new Wheel();
		w.collider = wc;
		
		wc.sidewaysFriction = wfc;
		wc.forwardFriction = wfc;

		w.wheelGraphic = wheelTransform;
		
		// Radius is measured once, as half the render height of the first wheel set up, and reused
		// for every wheel and for graphic rotation.
		if(wheelRadius == 0)
			wheelRadius = w.wheelGraphic.renderer.bounds.size.y / 2.0f;
		
		w.collider.radius = wheelRadius;
		// Rear wheels drive and front wheels steer, which is how CalculateState decides canDrive
		// and canSteer.
		w.driveWheel = !isFrontWheel;

		wheelColliderObject = new GameObject(wheelTransform.name + " Steer Column");
		wheelColliderObject.layer = gameObject.layer;
		Transform t = wheelColliderObject.transform;
		t.position = wheelTransform.position;
		t.rotation = wheelTransform.rotation;
		t.parent = transform;

		wheelTransform.parent = wheelColliderObject.transform;
		w.steerColumn = wheelColliderObject.transform;
		return w;
	}
		
	protected Vector3 frontWheelCenter;
	protected Vector3 rearWheelCenter;
	
	//小车碰撞功率
	public int crashPower;
	protected bool lostPower = false;

	//刷新动力  但添加速度为0?
	protected void RePowered(){
		myRigidbody.drag = 0;
		lostPower = false;
		saveSpeedDirection = 0;
	}
	
	[HideInInspector]
	public Vector3 velocity;
	[HideInInspector]
	public Vector3 relativeVelocity;
	
	[HideInInspector]
	public float carSpeedKM = 0;
	[HideInInspector]
	public float carSpeedM;

	[HideInInspector]
	public Transform viewPoint;
	public bool paused = false;
	
	
	// Link http://forum.unity3d.com/threads/26074-Car-stops-steering-at-180-degrees- :
	private float driveForce;
	private Vector3 airResistance;

	protected bool canSteer=false;
	protected bool canDrive=false;
	protected bool isGrounded;

	//手机版中需解决小车卡顿现象
	protected float currentMaxSteerAngle;
	/// <summary>
	/// Refreshed whenever a wheel touches ground; RestartCarCrashedCheck sets it three seconds
	/// ahead.
	/// </summary>
	protected float noCrashTime;
	
	protected bool driftState = false;
	protected float driftAngle = 0;
	protected WheelFrictionCurve wfc;
	
	private float wheelRadius = 0;

	[HideInInspector]
	public float carThrottle = 0f;
	[HideInInspector]
	public float carSteer = 0f;
	[HideInInspector]
	public bool carBrake = false;
	[HideInInspector]
	public bool carHandBrake = false;
	
	[HideInInspector]
	public float throttleInput=0f;
	[HideInInspector]
	public bool accelKey=false;
	//定义检测、小车转向角度
	protected float steerAngle=0;
	private float resetTime;
	
	public int currentWaypoint = 0;
	public int targetWaypoint = 0;
	public Vector3 relativeBackWP;
	public Vector3 relativeTargetWP;
	public WayPointItem backWpItem;
	public WayPointItem targetWpItem;
	/// <summary>
	/// World point on the target waypoint, shifted to this car's lane; steering aims at it, and
	/// MoveNextWaypoint advances once the car is within 5 m.
	/// </summary>
	protected Vector3 probaleTarget;
	protected Vector3 localTarget;// 坐标转换
	protected float targetAngle;
	
	public Vector3 lastPosition;
	/// <summary>
	/// A z of 10000 marks that the car was not near the finish waypoint on the previous step.
	/// </summary>
	public Vector3 currentPosition;
	public float cosAngle;
	public Vector3 cosDirection;
	public bool reverse;
	
	public float currentDistance;
	
	private Eq_StatusPlane eqStatusPlane;
	
	private float blingTime;
	private int wheelCount;
	/// <summary>
	/// Forward local speed seen on the previous call of UpdateCarControl, used to spot a change
	/// from rolling backward to moving forward.
	/// </summary>
	private float saveSpeedDirection;
		
	public virtual void Update(){
		if(paused){
			return;
		}
		ApplySteering();
		UpdateWheelGraphics();
		//更新血量
		if (eqStatusPlane != null) {
			// Keeps the status plane placed relative to the chase camera every frame.
			eqStatusPlane.UpdatePlanePosition (raceMgr.motorCamera.myTransform.position);
		}
		CalculateRoute();
		
		blingTime += Time.deltaTime;
		
		//看板是否显示
		if (blingTime > 0.3f) {
			for (int i = 0; i < this.lightCount; ++i) 
			{				
			}
			blingTime = 0;
		}
	}

	/// <summary>
	/// State is read first so throttle, grip and downforce use this step's velocity and grounded
	/// flags; distance is updated after forces are queued.
	/// </summary>
	void FixedUpdate(){
		CalculateState();
		if(!lostPower)
			ApplyThrottle();
		CalculateDistance();
	}
	//小车状态设置
	protected void CalculateState(){
		velocity = myRigidbody.velocity;
		relativeVelocity = transform.InverseTransformDirection(velocity);
		carSpeedM = velocity.magnitude;
		carSpeedKM = carSpeedM * 3.6f; //km/h
		
		canDrive = false;
		canSteer = false;
		isGrounded = true;
		for(int i=0 ; i<4 ; ++i){
			if(wheels[i].collider.isGrounded){
				if(wheels[i].driveWheel)
					canDrive = true;
				else
					canSteer = true;
			}
			else if(isGrounded)
				isGrounded = false;
		}
		// With no wheel on the ground, upward velocity is cancelled so the car cannot climb off a
		// bump.
		if(!canSteer && !canDrive && velocity.y > 0.0f){
			velocity.y = 0.0f;
			myRigidbody.velocity = velocity;
		}
		
		if(canDrive || canSteer)
			noCrashTime = Time.time;
	}
	//计算小车轨迹
	private void CalculateRoute(){
		UpdateCarControl();
		
		if (accelKey) {
			carThrottle = 1f;
			if(accelKey)
				throttleInput+=Time.deltaTime;
		}
		else {
			carThrottle -= Time.deltaTime*2f;
		}
		carThrottle = Mathf.Clamp01(carThrottle);		
		if (carBrake) {
			carThrottle = 0f;
			if(carBrake)
				throttleInput-=Time.deltaTime;
		}
		else {
			driftAngle = 0f;
		}
		throttleInput=Mathf.Clamp01(throttleInput);
	}
	
	/// <summary>
	/// While powerless the car coasts straight; otherwise it steers toward probaleTarget, so a
	/// local target at (5, 0, 5) gives 45°, which against a 15° limit yields steer 3, clamped to 1
	/// in Steer.
	/// </summary>
	protected void UpdateCarControl(){
		if(lostPower){
			accelKey = false;
			Steer(0);
		}
		else{//小车状态发生改变进行优化
			localTarget = transform.InverseTransformPoint(probaleTarget);
			//Atan2 推算夹角角度
			targetAngle = Mathf.Atan2(localTarget.x, localTarget.z) * Mathf.Rad2Deg;
			
			accelKey = true;
			
			driftState = false;
			driftAngle = 0f;
			// Brakes when moving forward faster than topSpeed, and whenever forward local speed is
			// zero or negative.
			carHandBrake=carBrake=relativeVelocity.z>0?carSpeedKM>topSpeed:true;
			
			float steer = targetAngle / currentMaxSteerAngle;
			Steer (steer);
			
			// A switch from backward to forward motion cuts power for one second with drag 2.
			if(relativeVelocity.z >= 0.0f && saveSpeedDirection < 0){
				myRigidbody.drag = 2;
				lostPower = true;
				this.Invoke("RePowered", 1);
			}
			saveSpeedDirection = relativeVelocity.z;
		}
	}

	//轮胎旋转问题 x方向为前进方向
	private void RotateTireGraphic(Transform tireGraphic, Vector3 relativeVelocity){
		tireGraphic.Rotate ((relativeVelocity.z/wheelRadius) * Mathf.Rad2Deg * Time.deltaTime, 0, 0);
	}
	//利用Wheel Collider  通过物理引擎模拟实现
	//车轮运动方式更改
	public void UpdateWheelGraphics(){
		wheelCount = -1;
		foreach(Wheel w in wheels){
			wheelCount++;
			WheelCollider wc = w.collider;
			
			// Off the ground the graphic keeps spinning but loses 10% of its speed each frame.
			if(wc.GetGroundHit(out wh)){
				w.wheelVelo = myRigidbody.GetPointVelocity(wh.point);
				w.groundSpeed =  transform.InverseTransformDirection(w.wheelVelo);
			} else	{
				//  tire graphic decelerator
				w.groundSpeed *= 0.9f;
			}	
			
			// Only front wheels get the visual steer angle.
			if(!w.driveWheel){
				SteerTireGraphic(w.steerColumn, steerAngle);
			}
			
			RotateTireGraphic(w.wheelGraphic, w.groundSpeed);
		}
	}
	
	private void SteerTireGraphic(Transform steerColumn, float degree){
		Vector3 angles = steerColumn.localEulerAngles;
		angles.y = degree;
		steerColumn.localEulerAngles = angles;
	}
	//小车变速处理
	private void ApplyThrottle(){
		//gearRation 档位数
		float gearRatio = gearRatios[carGear] * finalDriveRatio;
		float engineTorque = CalcEngineTorque() * carThrottle;
		// In gear 2 the ratio is 2.66·3.23 ≈ 8.59, so 664 N·m at full throttle gives about
		// 664·8.59·4.6875 ≈ 26,740 N.
		driveForce = engineTorque * gearRatio * 3.125f*1.5f; //162.9
		addForce = Vector3.zero;
		if(canDrive){
			//speed < topSpeed
			if(carSpeedKM < topSpeed)
			{//当驱动力一定时，此时carRmp?     speed从小到大，driveForce从小到大，随后一直变小，carRpm一直变大
				driveForce = driveForce*tyreGrip*accelerationRatio;
				
				// Below 20 km/h a weak force is replaced by the suspensionDamper value of 20000 N,
				// so the car always gets a starting push.
				if(carSpeedKM<20&&driveForce<10000){
					driveForce = suspensionDamper;
				}
				
				addForce = transform.forward * driveForce; //Vector3.forward = (0,0,1)
				
				// While drifting, extra forward push grows with the square of steer, so the side
				// of the turn does not matter.
				if(driftState){//优化得力
					addForce+=transform.forward*mass*driftPower*carSteer*carSteer;
				}

			}
			LateralForce();
		}
		Vector3 vAbs = new Vector3 (Mathf.Abs (relativeVelocity.x), Mathf.Abs (relativeVelocity.y), Mathf.Abs (relativeVelocity.z));
		
		airResistance =  -Vector3.Scale(Vector3.Scale(relativeVelocity,vAbs),coefficients);
		addForce += transform.TransformDirection(airResistance);
		
		// Unless all four wheels are grounded, a downward force of 50 times the mass pulls the car
		// back to the road.
		if(!isGrounded){
			addForce -= Vector3.up * myRigidbody.mass * 50;
		}

		
		myRigidbody.AddForce(addForce);
		//rpm  = speed*2.383= speedMile/hour* 3.625,  (car speed : m/s)
		carRpm = carSpeedM*3.125f*gearRatio*9.55f*0.8f; //19.33
		
		//rpm大于一定值转档  speed与rpm数值相似 carRpm =  speed
		if(carRpm >= maxRPM *(0.3f+0.5f*throttleInput) )
			ShiftUp(); 
		else if(carRpm <= maxRPM*(0.3f+0.5f*throttleInput)*0.5f  && carGear>2) //2 is the normal gear; half the shift-up rpm, below the rpm after any shift up
			ShiftDown();  
		
		// Upshift happens at maxRPM·(0.3 + 0.5·throttleInput), which is 5120 for 6400 and full
		// input, and downshift below half that; at 10 m/s in gear 2 the rpm is
		// 10·3.125·8.59·9.55·0.8 ≈ 2051, and below minRPM the rpm is pinned and the gear returns
		// to 2.
		if(carRpm <= minRPM){
			carRpm = minRPM;
			carGear = 2;
		}//边限控制
		
	}
	
	//协调车,当小车的加速度增加到一定速度时，对小车转向的优化？
	void ApplySteering(){
		currentMaxSteerAngle=EvaluateSpeedToTurn(carSpeedKM);
		float gForce,steerF;
		Vector3 center;
		float actualSpeed = 75*Mathf.Clamp(carSpeedKM*0.005f, 0.8f, 1.4f);//1.5倍加速度  
		
		float cRate = 0;
		if(relativeVelocity.z > 3 && driftState){
			cRate = Mathf.Abs(carSteer);
			float reduceRate = cRate/2f+2.5f;
			driftAngle+=Mathf.Rad2Deg*cRate*carSteer*Time.smoothDeltaTime*reduceRate;
			transform.RotateAround(transform.TransformPoint (frontWheelCenter), transform.up,Mathf.Rad2Deg*cRate*carSteer*Time.smoothDeltaTime*reduceRate);
		}
		else{//修改离心力  通过传感器覆盖frontWheelCenter   初始relativeVelocity.z为-0.06f;当relativeVelocity.z <= 3时；
			// The pivot's side distance is 3/cos(30°·steer), so at full lock it is 3/0.866 ≈ 3.46
			// m.
			gForce = 3.0f/Mathf.Sin((90 - carSteer*30)*Mathf.Deg2Rad); //与速度uniformSpeed密切相关   carSteer = 1 or -1
			// At low speed while steering and accelerating, forward speed is treated as ±15 so the
			// car can still turn; this field is overwritten by the next CalculateState.
			if (Mathf.Abs(relativeVelocity.z) <= 3 && Mathf.Abs(carSteer) > 0.2f && accelKey) {
				relativeVelocity.z = Mathf.Sign (relativeVelocity.z) * 15;
			}
			// Turn rate is speed over pivot distance, capped at 0.14 of the steer limit: 15/3.46 ≈
			// 4.33 is capped to 2.1 with a 15° limit, giving about 120° per second.
			steerF = Mathf.Clamp(relativeVelocity.z/gForce,-currentMaxSteerAngle*0.14f,currentMaxSteerAngle*0.14f);
			center = transform.TransformPoint(rearWheelCenter+Vector3.right*gForce*carSteer);//uniformSpeed = 15.4
			transform.RotateAround(center, transform.up, steerF*Mathf.Rad2Deg*Time.smoothDeltaTime*carSteer);
		}
	}
	
	//浏览器版中需解决小车往前直走问题
	private void LateralForce(){
		float force ;
		float dSpeed = ( relativeVelocity.x)*Time.smoothDeltaTime*6.25f;
		float dSpeedA = Mathf.Clamp (Mathf.Abs (dSpeed), 0, 10);
		if(dSpeedA <= 1){
			force = myRigidbody.mass * -(Physics.gravity.y) * 3 * dSpeedA;
		}
		else if(dSpeedA <= 6){
			force = myRigidbody.mass * -(Physics.gravity.y) * 2 * ((6 - dSpeedA) * 0.2f * 0.8f + 1);
		}
		else {
			force = myRigidbody.mass * -(Physics.gravity.y) * 2;
		}
		
		force *= tyreGrip;
		addForce += transform.right * Mathf.Sign (-relativeVelocity.x) * force;
	}
	//小车转弯角度
	protected float EvaluateSpeedToTurn(float speed)
	{
		if(speed<topSpeed/2)
		{
			float t = 1-(speed/(topSpeed/2));
			return minimumTurn+(t*(maximumTurn-minimumTurn));
		}
		return minimumTurn;
	}
	
	//计算发动机力矩
	private float CalcEngineTorque(){
		float carTorque;
		
		if (carRpm < torqueRPM) 
			carTorque = maxTorque * (-(Sqr(carRpm/torqueRPM - 1)) + 1);
		else {
			float omega = maxPower / (powerRPM * 2.0f * Mathf.PI / 60.0f);
			float a = (maxTorque - omega) / (2 * torqueRPM * powerRPM - Sqr(powerRPM) - Sqr(torqueRPM));
			float c = a * Sqr(carRpm - (torqueRPM)) + maxTorque;
			carTorque = c <= 0 ? 0 : c;
		}
		
		if(carRpm > maxRPM){
			float reduceRate = 0.006f;
			carTorque *= 1 - (carRpm-maxRPM)*reduceRate;
			if(carTorque < 0)
				carTorque = 0;
		}
		
		if(carRpm < 0)
			carTorque = 0;
		return carTorque;
	}
	
	//方形函数积分法
	private float Sqr(float x) { 
		return x * x;
	}
	
	//加减速时动力问题
	private void ShiftDown(){
		if(carGear > 0) carGear--;
	}
	private void ShiftUp(){
		if(carGear < gearRatios.Length - 1) carGear++;
	}
	
	/// <summary>
	/// Clamps steer to -1..1 and sets the visual angle; the car is stopped dead if it rolls
	/// backward under throttle without brake.
	/// </summary>
	public void Steer(float steer){
		if(relativeVelocity.z < 0 && !carBrake && carThrottle > 0){ //当相对速度 <0 不加速向后开时
			myRigidbody.velocity = Vector3.zero;
		}
		
		if(steer > 1){
			carSteer = 1;
		}else if(steer < -1){
			carSteer = -1;
		}else{
			carSteer = steer;
		}
		steerAngle = currentMaxSteerAngle * carSteer;
	}
	
	/// <summary>
	/// The target wraps to waypoint 0 after the last one.
	/// </summary>
	protected virtual void FindStartLocation(){
		currentWaypoint = info.nextWp;
		targetWaypoint = currentWaypoint + 1;
		if(targetWaypoint >= way.waypointCount)
			targetWaypoint = 0;
	}
	/// <summary>
	/// Within 5 m (squared distance 25) the car reaches its target and hands the next choice to
	/// way.MoveNext.
	/// </summary>
	protected virtual bool MoveNextWaypoint(){
		if(Vector3.SqrMagnitude(transform.position - probaleTarget) <= 5 * 5){
			currentWaypoint = targetWaypoint;
			way.MoveNext(this);
			return true;
		}
		return false;
	}

	/// <summary>
	/// The lane point starts midway between the road edges and shifts by direction·(total width −
	/// 4)·positionFactor; with both sides 6, direction 1 and factor 0.25, it lies 2 m right of the
	/// waypoint.
	/// </summary>
	public void OnTargetWaypointChanged(){
		WayPointItem wp = way.GetWayPoint(targetWaypoint);
		probaleTarget = wp.t.position + wp.t.right * ((wp.RightWide - wp.LeftWide) * 0.5f + direction * (wp.RightWide + wp.LeftWide - 4) * positionFactor);
	}
	
	//小车是否结束??
	public void CheckFinish(int dir){
		if(!way.continueOnRaceFinished && dir > 0){
			gameObject.SetActive(false);
			lostPower = true;
		}
	}
	
	/// <summary>
	/// Distance is the local z past a waypoint plus that waypoint's stored distance; a finish
	/// crossing is a sign change of local z between two steps near the finish waypoint, and the
	/// 10000 marker keeps the first such step from counting.
	/// </summary>
	private void CalculateDistance(){
		backWpItem = way.GetWayPoint(currentWaypoint);
		relativeBackWP = backWpItem.t.InverseTransformPoint(transform.position);
		targetWpItem = way.GetWayPoint(targetWaypoint);
		relativeTargetWP = targetWpItem.t.InverseTransformPoint(transform.position);
		if(way.CalculateCurrentDistanceByCurrentWaypoint(this))
			currentDistance = relativeBackWP.z + backWpItem.distance;
		else
			currentDistance = relativeTargetWP.z + targetWpItem.distance;
		
		cosAngle = Vector3.Dot(backWpItem.t.forward, transform.forward);
		
		if(MoveNextWaypoint())
			return;
			
		if(currentWaypoint == way.finishWaypoint || targetWaypoint == way.finishWaypoint){
			lastPosition = currentPosition;
			if(currentWaypoint == way.finishWaypoint)
				currentPosition = relativeBackWP;
			else
				currentPosition = relativeTargetWP;
			if (lastPosition.z != 10000) {
				if (lastPosition.z < 0 && currentPosition.z >= 0) {
					CheckFinish (1);
				} else if (lastPosition.z >= 0 && currentPosition.z < 0) {
					CheckFinish (-1);
				}
			}
		}else{
			currentPosition.z = 10000;
		}
	}
	
	/// <summary>
	/// Pushes the crash timer three seconds ahead and clears the reset timer.
	/// </summary>
	protected void RestartCarCrashedCheck(){
		noCrashTime = Time.time + 3;
		resetTime = 0;
	}
	protected bool IsSmallCar() {
		return (
			carId == (int)MapConst.TrafficID.MINI_CAR_BLUE || 
			carId == (int)MapConst.TrafficID.MINI_CAR_RED ||
			carId == (int)MapConst.TrafficID.MINI_CAR_WHITE ||
			carId == (int)MapConst.TrafficID.MINI_CAR_YELLOW ||
			carId == (int)MapConst.TrafficID.MINI_RACE
		);
	}
	public bool CouldBeStrike(){
		return IsSmallCar ();
	}
	
	/// <summary>
	/// 这里有强制类型转换
	/// 小车的碰撞处理
	/// </summary>
	/// <returns>The by other.</returns>
	/// <param name="other">Other.</param>
	public int StrikeByOther(MotorControl other, Vector3 pos, Vector3 force){		
		switch(other.crashPower){
			case RaceConst.CRASH_POWER_LEVEL1:
				return 0;
			case RaceConst.CRASH_POWER_LEVEL2:
				if(!lostPower && (carId == (int)MapConst.TrafficID.MINI_CAR_BLUE || carId == (int)MapConst.TrafficID.MINI_CAR_RED)){
					HideSomthingOnFlyaway();
					DamagedByStrike(other);
					ShowSlow();
					return 1;
				}
				break;
			case RaceConst.CRASH_POWER_LEVEL3:
				if(!lostPower){
					HideSomthingOnFlyaway();
					DamagedByStrike(other);
					ShowSlow();
					return 1;
				}
				break;
			case RaceConst.CRASH_POWER_LEVEL4:
				HideSomthingOnFlyaway();
				DamagedByStrike(other);
				return 1;
			default:
				break;
		}
		return 0;
	}
	//只有小车撞击才会发生
	protected void DamagedByStrike(MotorControl other){
		RaceManager.instance.raceUI.BiBi(bibiWords[GetBiBiWords()], true);
		enabled = false;
		FlyAwayByStrike(other, true);
		Invoke("RecoverFromStrike", 1);
	}
	//随机数
	private int GetBiBiWords()
	{
		float value = UnityEngine.Random.Range (0, bibiWords.Length);
		return (int)value;
	}
	/// <summary>
	/// The attacked flag counts each car once toward the attacker's total; velocity is built in the
	/// camera frame as lift, camera-forward times the attacker's speed, and a sideways push away
	/// from the attacker.
	/// </summary>
	public void FlyAwayByStrike(MotorControl other, bool showNum = false, bool crashOnly = false){
		if(!attacked){
			attacked = true;
			other.register.destoryCars ++;
			if(showNum)
				raceMgr.raceUI.ShowCrashNum(other.register.destoryCars);
		}
		myRigidbody.angularDrag = 0;
		myRigidbody.drag = 0;
		myRigidbody.maxAngularVelocity = 100;
		
		Vector3 fw = raceMgr.motorCamera.myTransform.forward;
		fw.y = 0;
		Vector3 rp = other.transform.InverseTransformPoint(transform.position);
		
		Vector3 ratio;//上路定义
		
		if(!crashOnly){
			ratio = RaceConst.Strike_Speed_Ratio_Power4;
			myRigidbody.angularVelocity = new Vector3(-10, 10, 0);//乱转
			bodyCol.gameObject.layer = (int)MapConst.MapLayers.IgnoreRaycast;
		}else{
			// A crash-only hit uses a fixed push without forward carry when the car is nearly
			// alongside, and drag 10 to stop it quickly.
			ratio  = new Vector3(12,0,0.5f);
			if(rp.z < 0.5f &&  rp.z > -0.5f){
				ratio.z = 0;
			}
			myRigidbody.drag = 10;
		}

		myRigidbody.velocity = Vector3.up * ratio.y + fw * other.speed * ratio.z + raceMgr.motorCamera.myTransform.right * ratio.x * (rp.x > 0 ? 1 : -1);
	}
	
	/// <summary>
	/// Ignored when the car is less than 1 unit ahead of the attacker's body; otherwise the car
	/// freezes, launches after a short delay and vanishes after one second.
	/// </summary>
	public void AttackHurt(MotorControl other){
		if(other.bodyTransform.InverseTransformPoint(transform.position).z<1)
		{
			return;	
		}
		paused = true;
		ShowSlow();
		raceMgr.raceUI.BiBi(null, true);
		StartCoroutine(FlyAwayByStrikeWait(other));
		StartCoroutine(MotorDisappear());
	}
	//制造翻转的效果
	public IEnumerator FlyAwayByStrikeWait(MotorControl other){
		if(!attacked){
			attacked = true;
			other.register.coins += 3;
			other.register.destoryCars++;
			raceMgr.raceUI.ShowCrashNum(other.register.destoryCars);
			raceMgr.raceUI.ShowCoinNum(3, false);
		}
		yield return new WaitForSeconds(suspensionRange);
		myRigidbody.angularDrag = 0;
		myRigidbody.drag = 0;
		myRigidbody.maxAngularVelocity = 100;
		
		Vector3 fw = raceMgr.motorCamera.myTransform.forward;
		fw.y = 0;
		Vector3 rp = other.transform.InverseTransformPoint(transform.position);
		
		Vector3 ratio = RaceConst.Strike_Speed_Ratio_Power4;//上路定义
		myRigidbody.velocity = Vector3.up * ratio.y + fw * other.speed * ratio.z + raceMgr.motorCamera.myTransform.right * ratio.x * (rp.x > 0 ? 1 : -1);
		myRigidbody.angularVelocity = new Vector3(-10, 10, -10);//乱转
		HideSomthingOnFlyaway();
	}
	
	
	private void HideSomthingOnFlyaway(){
		for (int i = 0; i < lightCount; ++i)
		{
		}
		
		if (eqStatusPlane != null) {
			eqStatusPlane.HideMySelf();
		}		
	}
	
	protected void RecoverFromStrike(){
		gameObject.SetActive(false);
	}
	
	protected void ShowSlow(){
		raceMgr.StartSlowMotion(1, 1);
	}

	public void HandleLightFront(GameObject w){
	}
	public void HandleLightBack(GameObject w){
	}
	
	public int CarID {
		get{return carId;}
	}
	
	// int累计只有小车可以击中赛车而损失速度
	public bool attacked = false;
	
	public virtual void OnEndOfTheWay(){
		StartCoroutine("MotorDisappear");
	}
	
	public IEnumerator MotorDisappear(){
		yield return new WaitForSeconds(1);
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Touching the platform layer removes the car after one second.
	/// </summary>
	private void OnCollisionEnter(Collision other){
		if(other.collider.gameObject.layer == RaceConst.LAYER_PLATFORM){
			StartCoroutine(MotorDisappear());
		}
	}
	
	/// <summary>
	/// Per-wheel data: wheelVelo is the world velocity at the ground contact, and groundSpeed is
	/// the same velocity in car space, decaying while airborne.
	/// </summary>
	public class Wheel {
		public WheelCollider collider;
		public Transform steerColumn;
		public Transform wheelGraphic;
		public bool driveWheel;
		public Vector3 wheelVelo;
		public Vector3 groundSpeed;
	}
}
