/*
 * Runs one race scene. StartLevel stores the level, the hero's vehicle and the hero's grid slot in
 * static fields, so they survive the scene load; Setup, called by the scene's RaceResource, then
 * builds the camera, the way, every racer, the UI, the status items and traffic, in that order,
 * because each later step reads what an earlier one made. Each frame, Update hands control to the
 * RaceStatusItem for the current status. Those items call back here to switch status, stop or
 * resume time and sort standings. Pausing and slow motion both write the global Time.timeScale.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class RaceManager : MonoBehaviour
{
	const int SPAWN_ROW_SPACE = 10;
	/// <summary>
	/// Accumulated frame time, in seconds, between two standing sorts when UpdateStandings is not
	/// forced.
	/// </summary>
	const float STANDING_UPDATE_INTERVAL = 0.3f;
	
	/// <summary>
	/// Method names that SendMessageAll broadcasts to every GameObject when time is stopped or
	/// resumed.
	/// </summary>
	const string MSG_PAUSE = "OnPauseGame";
	const string MSG_RESUME = "OnResumeGame";
	
	/// <summary>
	/// Set in Awake so status items and other objects can reach the running manager; if several
	/// managers awaken, the last one is kept.
	/// </summary>
	public static RaceManager instance;
	
	public GameObject statusPlane;
	public GameObject particleMagnent;
	public GameObject hSkidMarks;
    public GameObject brakeParticle;
    public GameObject shiftParticle;
    public GameObject shiftCenterParticle;
    public GameObject particleEatCoin;
    public GameObject particleEatCoin2;
    public GameObject nitroRings;

    public GameObject crashFireParticle;
    public GameObject eatBulletProp;
    public GameObject eatShaderProp;
    public GameObject particleTrafficCarDamaged;

    public GameObject particleSuper;
    public AudioClip brakeSound;
    public AudioSource nitro;

	public GameObject prefabRaceUI; //只用在test模式中
    public Material matCarGhost;

    /// <summary>
    /// Static so the values written by StartLevel before the scene loads can be read by Setup,
    /// CreateRacers and RaceResource.Awake.
    /// </summary>
    public static RaceConfig levelConfig;
    public static VehicleInfo heroVehicle;
    /// <summary>
    /// Grid slot of the hero. StartLevel clamps it to the range 0 to the AI count.
    /// </summary>
    public static int heroPosition;

    private RaceResource res;
    private RaceWay way;

    [HideInInspector]
	public MotorCamera22 motorCamera;
    [HideInInspector]
	public SoundController sound;

    [HideInInspector]
	public RaceUI raceUI;
    [HideInInspector]
	public TrafficManager traffic;
    [HideInInspector]
	public List<MotorControl> motors;  //这里控制已经生成的角色的行为、碰撞等等
    [HideInInspector]
	public RaceRegister[] registers;
    [HideInInspector]
	public MotorPlayer racer;
	
	/// <summary>
	/// Indexed by the integer value of RaceStatus and filled in SetupStatusItems; prevStatus is the
	/// status that Resume goes back to.
	/// </summary>
	private RaceStatusItem[] statusItems = null;
	private RaceStatus prevStatus = RaceStatus.Invalid;
	private RaceStatus status = RaceStatus.Invalid;
	

	/// <summary>
	/// Full racer list kept from creation, so RestartGame can bring back racers that RemoveMotor
	/// took out of motors.
	/// </summary>
	private List<MotorControl> motorsOri = new List<MotorControl>();
    private int playerCount = 0;
	public int finishedStatus;

	/// <summary>
	/// Starts above STANDING_UPDATE_INTERVAL, so the first UpdateStandings call sorts even when it
	/// is not forced.
	/// </summary>
	private float updateInterval = 2f;
	
	void Awake(){
		System.GC.Collect();
		instance = this;
	}

	public void Setup(RaceResource res, SoundController sound)	{
		this.res = res;
		this.sound = sound;
		
		GameObject camObj = GameObject.FindWithTag("MainCamera");
		motorCamera = camObj.GetComponent<MotorCamera22>();
		motorCamera.Setup(res);
		
		// The way must exist before CreateRacers and SetupStatusItems, which read its start
		// positions and start point.
		way = RaceWay.CreateWay(levelConfig, res);
		
		CreateRacers();
		
		RaceUIBase raceUIController = gameObject.GetComponent<RaceUIBase>();
		// A RaceUIBase already on this object means test mode, so the UI prefab is only
		// instantiated when none is found.
		if(raceUIController == null) { //说明不是TEST模式运行
            GameObject raceUIObject = GameObject.Instantiate(prefabRaceUI) as GameObject;
            raceUIController = raceUIObject.GetComponent<RaceUIBase>();
        }
		
		// The hero reads its input from the UI controller, so CreateRacers must run before this.
		racer.userInput = raceUIController;
		raceUI = raceUIController;
        raceUI.Setup(this);
		
		SetupStatusItems();
		// Status is Invalid until this point, so this first switch calls Enter on the new item
		// without calling Leave on any item.
		SwitchStatus(RaceStatus.Idle);
		
		SetupTraffic();
	}
	
	/// <summary>
	/// Handles three cases. If the scene has no traffic, traffic is left null. If the level's
	/// trafficId is 0, the scene's traffic object is destroyed and both references are cleared.
	/// Otherwise, traffic is activated and given the data stored for that id.
	/// </summary>
	void SetupTraffic()
	{
		if(res.traffic==null){
			traffic=null;
		} else if(levelConfig.trafficId==0) {
			GameObject.Destroy(res.traffic.gameObject);
			traffic=res.traffic=null;
		} else {
			res.traffic.gameObject.SetActive(true);
			traffic = res.traffic;
			
            traffic.SetPosibility(PropCarInfoData.datas[levelConfig.trafficId]);
		}
	}
	
	void SetupStatusItems()
	{
        // Each item is built with the status it moves to when it finishes. Update and SwitchStatus
        // index this array by RaceStatus values, so the order of entries must match those values.
        statusItems = new RaceStatusItem[] {
				new RaceStatusPreview(this, RaceStatus.Ready),
				new RaceStatusCountDown(this, RaceStatus.Racing),
				new RaceStatusRaceing(this, RaceStatus.Paused),
				new RaceStatusPaused(this, RaceStatus.Stoped),
				new RaceStatusStoped(this, RaceStatus.Idle),
		};
	}
	
	void Update ()	{
		RaceStatusItem item = statusItems[(int)status];
		
		if (item != null)
			item.Update();
	}
	
	/// <summary>
	/// Global time scale, physics step, frame rate and sleep settings outlive this scene, so they
	/// are put back here.
	/// </summary>
	void OnDestroy() {
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.01f;
		Application.targetFrameRate = -1;
		RestoreSleepMode();
		StopCoroutine("RestoreSleepModeAfterFinish");
	}
	
	private void CreateRacers()	{
		playerCount = GetPlayerCount();
		motors = new List<MotorControl>();
		registers = new RaceRegister[playerCount];
		Vector3 position;
		Quaternion rotation = way.StartPoint.rotation;
		
        //创建所有比赛着
		for(int i = 0, aiIndex; i < playerCount; i++) {
			position = way.GetStartPosition(playerCount, i);
			
			VehicleInfo vehicle;
			if(i == heroPosition) {
				vehicle = heroVehicle;
			} else {
			
				// Maps grid slots to AI entries by skipping the hero's slot. For example, with 4
				// players and heroPosition 2, slots 0 and 1 get AIs 0 and 1, slot 2 gets the hero,
				// and slot 3 gets AI 2.
				if(i < heroPosition) {
					aiIndex = i;
				} else {
					aiIndex = i - 1;
				}
				vehicle = levelConfig.AIs[aiIndex];
			}
			
			// Every racer is created paused. The hero gets a MotorPlayer and every other slot gets
			// a MotorAI.
			motors.Add(CreateVehicle(i, vehicle, position, rotation, (i != heroPosition), true));
			// registers starts in grid order, but UpdateStandings later reorders it, so
			// registers[i] only matches motors[i] until the first sort.
			registers[i] = motors[i].register;
		}


        motors[heroPosition].tag = "Player";
		racer = (MotorPlayer)motors[heroPosition];
        

		motorsOri.AddRange(motors);
	}

    public MotorPlayer GetWatchMotor() { 
        return racer;
    }
    /// <summary>
    /// Returns the racer one place ahead of the hero. It returns null when the hero leads (standing
    /// 0) or when no racer in motors holds that standing.
    /// </summary>
    public MotorControl GetPreMotor()
    {
        int aheadStanding = racer.register.standing - 1;
        if (racer.register.standing != 0)
        {
            for (int i = 0; i < motors.Count; i++)
            {
                if (motors[i].register.standing == aheadStanding)
                {
                    return motors[i];

                }
                else
                {
                    continue;
                }
            }
        }
        else
        {
            return null;
        }
        return null;
    }
    /// <summary>
    /// 移除比赛车
    /// </summary>
    /// <returns></returns>
    public MotorControl RemoveMotor()
    {
        // Drops the racer whose standing is last (standing + 1 equals PlayerCount) and shrinks
        // playerCount. It returns inside the loop, so the list is never iterated after it has
        // changed.
        foreach (MotorControl motor in motors)
        {
            if (motor.register.standing + 1 == PlayerCount)
            {
                motors.Remove(motor);
                playerCount--;
                StartCoroutine("DestroyMotor", motor);
                return motor;
            }
        }
        return null;
    }

    /// <summary>
    /// Started by name from RemoveMotor. After 1.5 seconds, the racer's object is deactivated
    /// rather than destroyed, so RestartGame can reset it.
    /// </summary>
    public IEnumerator DestroyMotor(MotorControl c)
    {
        yield return new WaitForSeconds(1.5f);
        c.gameObject.SetActive(false);
        
    }
	public MotorControl CreateVehicle(int id, VehicleInfo info, Vector3 position, Quaternion rotation, bool isAI, bool paused)
	{
		GameObject go = MotorFacotry.CreateRaceCar(info.nameVehicle, position, rotation);
		
		
		MotorControl mc = null;
		

        if (isAI)
        {
            mc = go.AddComponent<MotorAI>();
            MotorInfo selectedMotor = MotorInfoModel.GetSelected();
            // AI racers get a random outfit and a random paint chosen for the player's selected
            // motor id.
            info.YiFupaintInfo = YiFuPaintInfoModel.getrandom();
            info.paintInfo = PaintInfoModel.GetRandomPaint(selectedMotor.Id);

            MaterialYiFuFactory.SetupForRace(mc, info.YiFupaintInfo);
            MaterialFactory.SetupForRace(mc, info.paintInfo);
        }
        else
        {
			mc = go.AddComponent<MotorPlayer>();
			// In a test-drive level, the hero uses the test vehicle's paint; otherwise it uses the
			// saved outfit and the selected motor's current paint.
			if(LevelInfoModel.PlayLevelTest() && CarController.TestMotor)     
            {
                LevelInfo level = LevelInfoModel.GetSelected();
				MaterialFactory.SetupForRace(mc, TestDrivecontroller.vehicleinfo.paintInfo);
            }
			else {
                MaterialYiFuFactory.SetupForRace(mc, YiFuPaintInfoModel.GetPaintInfoByIndex(GameSettings.YiFuPaint));
				MaterialFactory.SetupForRace(mc, MotorInfoModel.GetSelected().PaintCurrent);
			}
        }
		
		// MotorAnimation is added only when the car prefab does not already carry one.
		if(go.GetComponent<MotorAnimation>()==null)	   {
			go.AddComponent<MotorAnimation>();
		}
		
		mc.Setup(id, info, this, isAI);
		
		if(paused) {
			mc.OnPauseGame();
		}
		
		return mc;
	}
	
	public static int GetPlayerCount() {
		// One slot for each AI plus one for the hero.
		return levelConfig.GetAICount()+1;
	}
	
	public static string StartLevel(RaceConfig config, VehicleInfo vehicle, int position)
	{
		return StartLevel(config, vehicle, position, true);
	}
	
	public static string StartLevel(RaceConfig config, VehicleInfo vehicle, int position, bool isStartImmediately)
	{
		AudioUtil.StopBackgroundMusic();
		
		levelConfig = config;
		heroVehicle = vehicle;
		int aiCount = levelConfig.GetAICount();

        // Clamps the slot to the grid. For example, with 3 AIs, a position of 7 becomes 3 (last
        // place) and -1 becomes 0.
        if (position < 0) {
            heroPosition = 0;
        } else if (position > aiCount) {
            heroPosition = aiCount;
        } else {
            heroPosition = position;
        }
        // When starting immediately, this loads the road scene through the loading screen and
        // returns null; otherwise it returns the road name for the caller to load.
        if (isStartImmediately) {
        	Constant.ReplaceSceneWithLoading(null, levelConfig.roadName);
			return null;
		} else {
			return levelConfig.roadName;
		}
	}
	#region 比赛控制
	/// <summary>
	/// Puts every racer back on the grid, including any removed by RemoveMotor. It then resets
	/// scene resources and traffic and returns to Idle.
	/// </summary>
	public void RestartGame()	{
		
		way.DestroyLapPlane();
		
		motors.Clear();
		motors.AddRange(motorsOri);
        playerCount = motors.Count;
		
		Quaternion startRotation = way.StartPoint.rotation;
		for(int i=0; i<motors.Count; i++) {
			motors[i].Reset(startRotation, way.GetStartPosition(motors.Count, i));
			motors[i].paused = false;
		}
		
		res.Reset();
		SwitchStatus(RaceStatus.Idle);
		
		if (traffic != null)
			traffic.Reset();
		
		StopSlowMotion();
	}
	
	/// <summary>
	/// The finish result is kept in finishedStatus. The screen may dim again 30 seconds after the
	/// race ends.
	/// </summary>
	public void Finished(int status)	{
		finishedStatus = status;
		SwitchStatus(RaceStatus.Stoped);
		StartCoroutine(RestoreSleepModeAfterFinish());
	}
	
	IEnumerator RestoreSleepModeAfterFinish() {
		yield return new WaitForSeconds(30);
		RestoreSleepMode();
	}
	
	public void RestoreSleepMode() {
		if (enableNeverSleepMode) {
			enableNeverSleepMode = false;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}
	
	public void Pause()	{
		SwitchStatus(RaceStatus.Paused);
	}
	
	/// <summary>
	/// Returns to the status that was current before Pause switched away from it.
	/// </summary>
	public void Resume() {
		SwitchStatus(prevStatus);
	}
	
	public void ResumeTheTime() {
		// The time-scale checks make repeated Resume or Stop calls do nothing, so pause and resume
		// messages go out only once per change.
		if(Time.timeScale>0.9f)	{
			return;
		}
		
		Time.timeScale = 1;
		SendMessageAll(MSG_RESUME);
		sound.OnResumeGame();
		
		for(int i=0; i<motors.Count; i++) {
			motors[i].OnResumeGame();
		}
	}
	
	public void StopTheTime() {
		if(Time.timeScale<0.01f) {
			return;
		}
		Time.timeScale = 0;
		SendMessageAll(MSG_PAUSE);
		sound.OnPauseGame();
		
		for(int i=0; i<playerCount; i++) {
			motors[i].OnPauseGame();
		}
	}
	
	public RaceStatus Status {
		get { return status; }
	}
	
	void SendMessageAll(string msg)	{
		// Finds every GameObject in the scene on each call. Objects without a matching method are
		// skipped because of DontRequireReceiver.
		UnityEngine.Object[] objects = GameObject.FindObjectsOfType(typeof(GameObject));
		
		foreach (GameObject go in objects) {	
			go.SendMessage(msg, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Time-throttled bubble sort of the first playerCount registers, using Behind. After each
	/// outer pass, the rearmost of entries 0 to i lands at i and gets standing i. For example, with
	/// 3 racers where the register at index 0 is behind both others, the first pass moves it to
	/// index 2 with standing 2.
	/// </summary>
	public void UpdateStandings(bool force)	{
		updateInterval += Time.deltaTime;
		
		if (force || updateInterval > STANDING_UPDATE_INTERVAL) {
			updateInterval = 0;
			
			if(registers.Length>1){
				RaceRegister temp;
				for (int i = playerCount - 1, j; i > 0; i--) {
					for (j = 0; j < i; j++) {
					
						if(registers[j].Behind(registers[j + 1])) {
							temp = registers[j];
							registers[j] = registers[j + 1];
							registers[j + 1] = temp;
						}
						
					}
					registers[i].standing = i;
				}
			}
			// Index 0 is set outside the loop because the loop stops at i = 1, and a single racer
			// never enters it.
			registers[0].standing = 0;
		}
	}
	#endregion
	public int PlayerCount {
		get { return playerCount; }
	}
	
	public RaceWay Way {
		get { return way; }
	}
	
	public RaceResource Resource {
		get { return res; }
	}
	
	/// <summary>
	/// Does nothing when the status is unchanged; otherwise it records the old status, calls Leave
	/// on the old item and then Enter on the new one.
	/// </summary>
	public void SwitchStatus(RaceStatus v) {
		if(status!=v) {
			prevStatus = status;
			status = v;
			
			if(prevStatus!=RaceStatus.Invalid){
				statusItems[(int)prevStatus].Leave(v);
			}
			
			statusItems[(int)status].Enter(prevStatus);
		}
	}
	
	private bool enableNeverSleepMode = false;
	
	public void ScreenNeverSleep() {
		if (!enableNeverSleepMode) {
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			enableNeverSleepMode = true;
		}
	}
	
	public void UpdateLapPlane() {
		RaceRegister watched = racer.register;
		
		int lap = watched.currentLap;
		
		// Shows the next lap early when reachCounter is 0 and the hero is within 1000 units of the
		// road's end. For example, with RoadDistance 5000 and currentDistance 4200, the gap is
		// 800, so lap + 1 is shown.
		if(watched.reachCounter==0 && way.RoadDistance - watched.currentDistance<1000) {
			lap ++;
		}
		
		way.UpdateLapPlane(lap);
	}
	
	/// <summary>
	/// Suspend and Continue are forwarded to the item for the current status.
	/// </summary>
	public void Suspend() {
		statusItems[(int)status].Suspend();
	}
	public void Continue() {
		statusItems[(int)status].Continue();
	}
	
	private bool inSlowMotion = false;
	/// <summary>
	/// Ignored while a slow motion is running. The physics step scales with time, so at a timeScale
	/// of 0.2 it becomes 0.002, and the duration passed to Invoke is counted in scaled time.
	/// </summary>
	public void StartSlowMotion(float timeScale, float duration) {
		if(inSlowMotion) {
			return;
		}
		
		inSlowMotion = true;
		Time.timeScale = timeScale;
		Time.fixedDeltaTime = 0.01f*timeScale;
		
		Invoke("StopSlowMotion", duration);
	}
	protected void StopSlowMotion() {
		if(!inSlowMotion) {
			return;
		}
		
		inSlowMotion = false;
		// Normal time is restored only in Racing or Stoped, so a pause that set timeScale to 0 is
		// left as it is.
		if( status == RaceStatus.Racing || status == RaceStatus.Stoped ){
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.01f;	
		}
	}

	public void NewLap(int lap) {
		res.NewLap();
		raceUI.NewLap(lap);
	}
	public void NextCheckPoint(bool newLap) {
		raceUI.NextCheckPoint(newLap);
	}
}
