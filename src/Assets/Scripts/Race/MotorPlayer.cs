/*
 * Player-controlled motor built on MotorControl. Setup wires the coin and magnet particle effects,
 * the stocked props with their counts, the shared sound controller and the sword pair chosen from
 * the car id. Each frame Update converts rigidbody speed to km/h and turns long hard steering into
 * braking, while LateUpdate runs the coin-effect timer, prop cooldowns, the attack cooldown and
 * the delayed power-shift release. Attacks run in order: CheckAttackDistance picks targetMotor,
 * CheckAttackDir reads it, AttackMotor shows a sword and starts the cooldown, and StopAttack hides
 * the sword named by attackDir. Detect and CalculateSteerFactor find the nearest traffic car as
 * threat, and the nearest-approach methods extrapolate both cars' motion.
 */
using UnityEngine;
using System.Collections.Generic;

public class MotorPlayer : MotorControl
{
	/// <summary>
	/// Reset to false on each physics step in which shift is not held.
	/// </summary>
	public bool superFiring = false;
    private Transform swordLeft;
    private Transform swordRight;
    /// <summary>
    /// Index into the base swordsLeft/swordsRight arrays; set by GetSwordId.
    /// </summary>
    private int swordIndex;
    AudioSource breakSoundAudio;

    public Prop_Nitro stockNitro;
    public Prop_Bullet stockBullet;
    public Prop_Super stockSuper;
    public Prop_Magnet stockMagnet;
    public Prop_Attack stockAttack;

    public MotorControl mt;
    public GameObject ZiDan;
    /// <summary>
    /// Seconds left to show the coin pickup particle; EatACoin sets it and LateUpdate counts it
    /// down.
    /// </summary>
    protected float coinTimeInterval = 0.0f;
    /// <summary>
    /// register.leftDistance when a nitro chain began; StopNitro uses it to add the distance
    /// covered under nitro.
    /// </summary>
    public float n2oStartDistance;

    private Collider[] DedectedObjects;
    /// <summary>
    /// Holds the raw collider count first, then the number of distinct parent transforms after
    /// Detect deduplicates.
    /// </summary>
    public float DedectedRacerCount;
    private float NextDedectCycle = 0;
    [HideInInspector]
    public TCarTest threat;
    public float SteerFactor;
    [HideInInspector]
    public Vector3 velocity;
    float deltaTime;
    GameObject GaoGuang;

    string[] bibiWords = { "Wow, you're a wind rider~~", "Hey Charming, you are awesome~~乀(ˉεˉ乀)" };

    //Attack 
    public LayerMask PlayerDedectionLayer = 1 << RaceConst.LAYER_TRAFFICCAR;
    /// <summary>
    /// Distinct parent transforms of colliders found by Detect, rebuilt on every call.
    /// </summary>
    private List<Transform> ThreatRivals = new List<Transform>();

    // 检测周围汽车的半径
    public float DedectionRadius = 50f;
    public float DedectionFrequency = 0.3f;

    private float CollisionAvoidAngle = 30.0f;
    private float CollisionAvoidAngleCos = 0.707f;
    //本车离威胁车需要该前时间转知道可以碰到
    public float CollisionAvoidTime = 1f;
    public float CollisionAvoidFactor = 1f;

    private Vector3 threatPositionAtNearestApproach = Vector3.zero;
    private Vector3 ourPositionAtNearestApproach = Vector3.zero;
    
    /// <summary>
    /// Set by CheckAttackDistance and read by CheckAttackDir, which needs it to be non-null.
    /// </summary>
    private MotorControl targetMotor;

    public bool attack;
    /// <summary>
    /// 0 for the left sword, 1 for the right; HideSword uses it to hide the one AttackMotor showed.
    /// </summary>
    public int attackDir;

    public bool canAttack = true;
    /// <summary>
    /// Seconds until canAttack becomes true again; AttackMotor resets it to 0.4 and LateUpdate
    /// counts it down.
    /// </summary>
    private float attackCD = 0.4f;
    #region //Start and Update
    // Use this for initialization
    public new void Start()
    {
        base.Start();
        // Every player motor gets an AutoAttack component added at start.
        gameObject.AddComponent<AutoAttack>();
    }

    public override void Setup(int id, VehicleInfo info, RaceManager raceMgr, bool autoDrive)
    {
        base.Setup(id, info, raceMgr, autoDrive);

        SetupEatCoin();
        SetupMagnent();
        SetupStockedProps();
        SetupSoundManager();
        // Must run before SetUpSword, which indexes the sword arrays with swordIndex.
        GetSwordId(info);
        SetUpSword();
    }

    /// <summary>
    /// Maps car ids to sword sets: 0 and 2 use set 0, 4 and 6 set 1, 1, 3 and 5 set 2, 7 and 8 set
    /// 3, and 9 set 4. Any other id leaves swordIndex as it was, which is 0 on first setup.
    /// </summary>
    private void GetSwordId(VehicleInfo info)
    {
        if (info.carId == 0 || info.carId == 2)
        {
            swordIndex = 0;
        }
        else if (info.carId == 4 || info.carId == 6)
        {
            swordIndex = 1;
        }
        else if (info.carId == 5||info.carId == 3||info.carId==1)
        {
            swordIndex = 2;
        }
        else if (info.carId == 7 || info.carId == 8)
        {
            swordIndex = 3;
        }
        else if (info.carId == 9)
        {
            swordIndex = 4;
        }
    }

    private void SetUpSword()
    {
        swordLeft = swordsLeft[swordIndex];
        swordRight = swordsRight[swordIndex];
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();
        // IsStartGame is only ever set true here, never cleared.
        if (base.CurrentState == GameState.start)
        {
            IsStartGame = true;
        }

        // 计算速度
        speed = myRigidbody.velocity.magnitude*3.6f;

        // Clearing isReadyToBrake while shift is held stops the car from swinging left and right
        // when it hits an obstacle.
        if (shift)
        {
            isReadyToBrake = false; //防止：按住shift按钮，然车辆撞到障碍物出现左右甩 。
        }
        // Steering held at 0.5 or more in either direction builds up steerTime; any weaker input
        // resets it to 0.
        if (Mathf.Abs(steer) >= 0.5f)
        {
            steerTime += Time.deltaTime;
        }
        else
        {
            steerTime = 0;
        }
        // Faster motors brake sooner under sustained steering; a motorSpeed value outside these
        // three cases keeps the previous threshold, which starts at 0.
        switch (motorSpeed)
        {
            case MotorSpeed.FAST:
                waitSteerTime = 0.1f;
                break;
            case MotorSpeed.MIDDLE:
                waitSteerTime = 0.3f;
                break;
            case MotorSpeed.SLOW:
                waitSteerTime = 0.5f;
                break;

        }
        // Example: a SLOW motor steering at 0.6 for 0.5 s passes the 0.5 s threshold, so brake is
        // set and the brake loop sound is requested every frame until steering eases.
        if (steerTime >= waitSteerTime)
        {
            brake = true;
            RaceManager.instance.sound.PlayToolSound(SoundController.SoundType.AUDIO_BRAKELOOP); //引擎急刹车声音
        }
        else
        {
            brake = false;
        }
    }

    private float steerTime;

    private float waitSteerTime;
    protected override void FixedUpdate()
    {
        base.FixedUpdate();
        if (shift == false)
        {
            superFiring = false;
        }
    }

    
    protected virtual void LateUpdate()
    {
        // After the 0.5 s set by EatACoin runs out, the coin particle is hidden; EatACoinEnd is
        // then called on every frame while the timer stays at 0.
        coinTimeInterval -= Time.deltaTime;
        if (coinTimeInterval <= 0.0f)
        {
            coinTimeInterval = 0.0f;
            EatACoinEnd();
        }
        // Ticks all prop cooldowns by this frame's delta time.
        UpdateStockedProps();

        if (!canAttack)
        {
            attackCD -= Time.deltaTime;
            if (attackCD <= 0)
            {
                canAttack = true;
            }
        }

        // A stored power-shift value is released once shift is let go: the coroutine gets the
        // value and the field is zeroed so it starts only once.
        if (powerShiftStock != 0 && shift == false)
        {
            StartCoroutine(PowerShifTurnBack(powerShiftStock));
            powerShiftStock = 0f;
        }
    }

    public override void GetInput()
    {
        // Steering toward a side that is currently colliding is cancelled; aniSteer keeps the
        // requested value. Example: steer 0.8 while rightSideColliding gives steer 0 and aniSteer
        // 0.8.
        steer = raceMgr.raceUI.MotorSteer;

        if (((rightSideColliding && steer > 0f)) || ((leftSideColliding && steer < 0f)))
        {
            aniSteer = steer;
            steer = 0f;
        }
    }

    #endregion

    #region //Stocked Props
    /// <summary>
    /// In the guide level before the key guide is finished, bullet, super and magnet all start with
    /// the fixed guide count; otherwise they use the saved counts. Nitro and attack take only a
    /// cooldown.
    /// </summary>
    protected void SetupStockedProps()
    {
        // Built with the current attackCD value, which is 0.4 at setup.
        stockAttack = new Prop_Attack(attackCD);

        stockNitro = new Prop_Nitro(RaceConst.PROP_NITRO_CD);

        stockBullet = new Prop_Bullet(
			RaceConst.PROP_BULLET_CD,
			(RaceConst.IsNewGuideLevel && !GameSettings.GuideFinished4Key) ? RaceConst.NEWER_GUIDE_PROP_COUNT : GameSettings.CountBullet);

        stockSuper = new Prop_Super(
			RaceConst.PROP_SUPER_CD,
			(RaceConst.IsNewGuideLevel && !GameSettings.GuideFinished4Key) ? RaceConst.NEWER_GUIDE_PROP_COUNT : GameSettings.CountSuper);

        stockMagnet = new Prop_Magnet(
			RaceConst.PROP_MAGNET_CD,
			(RaceConst.IsNewGuideLevel && !GameSettings.GuideFinished4Key) ? RaceConst.NEWER_GUIDE_PROP_COUNT : GameSettings.CountMagnet);

    }

    protected void UpdateStockedProps()
    {
        deltaTime = Time.deltaTime;
        stockNitro.UpdateStatus(deltaTime);

		// Attack     
		stockAttack.UpdateStatus( deltaTime );
        stockBullet.UpdateStatus(deltaTime);
        stockSuper.UpdateStatus(deltaTime);
        stockMagnet.UpdateStatus(deltaTime);
    }


    #endregion

    #region AI ACTION SOLUTION

    /// <summary>
    /// Loads the bullet prefab on each shot, spawns it at the player transform aimed at target, and
    /// pushes it forward with a fixed force of 1123.
    /// </summary>
    public void PlayerBulletFire(GameObject target)
    {
        SetUpBullet();
        GameObject go = Instantiate(ZiDan, player.position, player.rotation) as GameObject;
        go.GetComponent<Bullet>().AItarget = target.gameObject;
        go.rigidbody.AddForce(player.forward * 1123);
    }

    private void SetUpBullet()
    {
        ZiDan = Resources.Load("Prefabs/M_bullet") as GameObject;
    }



    #endregion

    #region properities 属性
    /// <summary>
    /// Setters write both the live stock and GameSettings, so a changed count is also saved;
    /// getters read only the live stock.
    /// </summary>
    public int StockMagnetCount { get { return stockMagnet.count; } set { GameSettings.CountMagnet = stockMagnet.count = value; } }
    public int StockSuperCount { get { return stockSuper.count; } set { GameSettings.CountSuper = stockSuper.count = value; } }
    public int StockBulletCount { get { return stockBullet.count; } set { GameSettings.CountBullet = stockBullet.count = value; } }
    #endregion




    #region //Props

    public override void EatACoin()
    {
        sound.PlayEatCoin();
        particleEatCoin.SetActive(true);
        // Each coin restarts the 0.5 s particle window, so quick successive pickups keep the
        // effect on.
        coinTimeInterval = 0.5f;

        register.coins += 1;
        raceMgr.raceUI.ShowCoinNum(register.coins, true);
    }

    protected override void EatACoinEnd()
    {
        particleEatCoin.SetActive(false);
    }

    /// <summary>
    /// The pickup particle sits 2 units ahead of the car in local space and starts hidden; the
    /// second effect is parented under it, and its first ParticleSystem becomes emitterEatCoin.
    /// </summary>
    protected override void SetupEatCoin()
    {
        particleEatCoin = Instantiate(raceMgr.particleEatCoin) as GameObject;
        particleEatCoin.transform.parent = transform;
        particleEatCoin.transform.localEulerAngles = Vector3.zero;
        particleEatCoin.transform.localPosition = new Vector3(0f, 0f, 2f);
        particleEatCoin.SetActive(false);

        GameObject ParticleEatEffect = Instantiate(raceMgr.particleEatCoin2, particleEatCoin.transform.position, particleEatCoin.transform.rotation) as GameObject;
        ParticleEatEffect.transform.parent = particleEatCoin.transform;
        emitterEatCoin = ParticleEatEffect.GetComponentInChildren<ParticleSystem>();
    }




    /// <summary>
    /// Does nothing for auto-driven motors. A second magnet while one is active raises the level to
    /// 2 and shows the super-magnet UI; otherwise the magnet turns on at level 1 with its particle.
    /// </summary>
    public override void MagnetFire()
    {
        if (autoDrive) return;

        if (sound) sound.PlayToolSound(SoundController.SoundType.AUDIO_USEMAGNET); //使用吸铁声音

        if (magnet)
        {
            magnetLevel = 2;  //磁铁加倍
            ShowSuperMagnet(true);
        }
        else
        {
            magnet = true;
            magnetLevel = 1;
            raceMgr.Resource.ChangeCoinpointColor(Color.white);
            particleMagnent.SetActive(true);
        }
    }

    protected override void SetupMagnent()
    {
        particleMagnent = Instantiate(raceMgr.particleMagnent) as GameObject;

        Transform t = particleMagnent.transform;
        t.parent = transform;
        t.localEulerAngles = Vector3.zero;
        t.localPosition = new Vector3(0f, 0f, 2f);
        particleMagnent.SetActive(false);
    }

    protected override void ShowSuperMagnet(bool enable)
    {
        raceMgr.raceUI.ShowSuperProp(enable ? RaceConst.RandomProperty.Magnet : RaceConst.RandomProperty.None);
    }


	

    /// <summary>
    /// Steps the magnet down one level: level 2 drops to 1 and hides the super UI, level 1 turns
    /// the magnet and its particle off. Auto-driven motors are skipped.
    /// </summary>
    public override void StopMagnet()
    {
        if (autoDrive) return;

        if (magnet)
        {
            if (magnetLevel > 1)
            {
                magnetLevel = 1;
                raceMgr.Resource.ChangeCoinpointColor(Color.white);
                ShowSuperMagnet(false);
            }
            else
            {
                magnet = false;
                magnetLevel = 0;
                particleMagnent.SetActive(false);
            }
        }
    }

    #endregion


    /// <summary>
    /// The int overload of Random.Range excludes its upper bound, so with two phrases this yields 0
    /// or 1; RoundToInt leaves the integer unchanged.
    /// </summary>
    private int GetBiBiWords()
    {
        float chance = UnityEngine.Random.Range(0, bibiWords.Length);
        return Mathf.RoundToInt(chance);
    }

    protected override void ShowSuperNitro()
    {
        raceMgr.raceUI.BiBi(bibiWords[GetBiBiWords()], false);
    }


    /// <summary>
    /// The start distance is recorded only when nitro is not already running, so chained firings
    /// measure from the first one.
    /// </summary>
    public override void FireNitro()
    {
        if (!motorNitro)
        {
            n2oStartDistance = register.leftDistance;
        }
        base.FireNitro();
    }


    /// <summary>
    /// Once the base stop leaves motorNitro false, the covered distance is added. Example: start
    /// 1200, left 900 adds 300 to n2oDistance.
    /// </summary>
    public override void StopNitro()
    {
        base.StopNitro();       
        if (!motorNitro)
        {
            register.n2oDistance += n2oStartDistance - register.leftDistance;
        }
    }

    /// <summary>
    /// Ignored after the race is finished; otherwise forwards either the finish or the new lap
    /// number to the race manager.
    /// </summary>
    public override void CheckFinish(int dir)
    {
        if (register.finished) return;

        RaceRegister.LapStatus status = register.CheckFinished(dir);
        if (status == RaceRegister.LapStatus.Finished)
        {
            raceMgr.Finished(0);
        }
        else if (status == RaceRegister.LapStatus.NewLap)
        {
            raceMgr.NewLap(register.currentLap);
        }
    }

    /// <summary>
    /// Collects traffic-layer colliders within DedectionRadius and counts each car once by its
    /// collider's parent. Example: three colliders on two cars give DedectedRacerCount 2. Returns
    /// whether a threat was chosen.
    /// </summary>
    public bool Detect()
    {
        DedectedObjects = Physics.OverlapSphere(transform.position, DedectionRadius, PlayerDedectionLayer);

        DedectedRacerCount = DedectedObjects.Length;

        ThreatRivals.Clear();

        for (int i = 0; i < DedectedRacerCount; i++)
        {
            if (!ThreatRivals.Contains(DedectedObjects[i].transform.parent))
            {
                ThreatRivals.Add(DedectedObjects[i].transform.parent);
            }
        }

        DedectedRacerCount = ThreatRivals.Count;

        foreach (Transform dedectionRival in ThreatRivals)
        {
            Debug.DrawLine(transform.position, dedectionRival.transform.position, Color.yellow);
        }


        if (CalculateSteerFactor())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Picks the rival strictly closer than 50 units with the smallest distance and takes its
    /// TCarTest as threat; returns false when none is found.
    /// </summary>
    protected bool CalculateSteerFactor()
    {
        threat = null;

        float minDistance = 50f;
        foreach (Transform rival in ThreatRivals)
        {
            float rivalDistance = Vector3.Distance(transform.position, rival.position);
            if (rivalDistance < minDistance)
            {
                minDistance = rivalDistance;
                threat = rival.GetComponent<TCarTest>();
            }
        }

        if (threat == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 预测最近相遇的时间
    /// </summary>
    /// <param name="threat">假定双方速度不变</param>
    /// <returns></returns>
    public float PredictNearestApproachTime(TCarTest threat)
    {
        //本车的当前速度
        Vector3 A = velocity;
        //威胁车辆的当前速度
        Vector3 B = threat.velocity;

        // Relative velocity V of the threat seen from this car; equal velocities give V = 0 and
        // the method returns 0.
        Vector3 relativeVelocity = B - A;
        float Magnitude = relativeVelocity.magnitude;
        if (Magnitude == 0.0f)
        {
            return 0;
        }
        Vector3 relativeDirection = relativeVelocity / Magnitude;

        //获得当前位置的偏移矢量，就是他们位置的差
        Vector3 RelPosition = transform.position - threat.transform.position;

        // The result equals dot(P, V) / |V|², with P this car's position minus the threat's, which
        // is when the gap under constant velocities is smallest. Example: this car still at the
        // origin, threat at z = 10 moving at -5: V = (0,0,-5), P = (0,0,-10), 50 / 25 = 2 s. A
        // negative result means the closest point has already passed.
        float proj = Vector3.Dot(relativeDirection, RelPosition);

        return proj / Magnitude;
    }

    /// <summary>
    /// 预测双方相遇时刻的位置
    /// </summary>
    /// <param name="threat">威胁车辆</param>
    /// <param name="time">相撞的预测时间 </param>
    /// <param name="ourPosition">传入参数：本车相撞的位置矢量</param>
    /// <param name="hisPosition">传入参数：威胁车辆相撞时的位置矢量</param>
    /// <returns>返回双方相撞时的偏离距离的差值</returns>
    protected float ComputeNearestApproachPositions(TCarTest threat, float time, ref Vector3 ourPosition, ref Vector3 hisPosition)
    {
        // Uses this car's current speed, the km/h value from Update, and its forward direction.
        return ComputeNearestApproachPositions(threat, time, ref ourPosition, ref hisPosition, speed, transform.forward);
    }

    /// <summary>
    /// Extrapolates both cars in a straight line along their forward vectors for time, writes the
    /// two positions into the ref arguments and returns the distance between them.
    /// </summary>
    protected float ComputeNearestApproachPositions(TCarTest threat, float time, ref Vector3 ourPosition, ref Vector3 hisPosition, float ourSpeed, Vector3 ourForward)
    {
        //计算我的车与时间相乘时的偏移矢量
        Vector3 myTravel = ourForward * ourSpeed * time;
        //计算对方的车与的时间相乘时的偏移矢量
        Vector3 hisTravel = threat.transform.forward * threat.carSpeedKM * time;
        ourPosition = transform.position + myTravel;
        hisPosition = threat.transform.position + hisTravel;
        return Vector3.Distance(ourPosition, hisPosition);
    }
    #region Attach Functions

    protected void ShowSlow()
    {
        raceMgr.StartSlowMotion(1, 1f);
    }

    /// <summary>
    /// A null motor targets the motor ahead from raceMgr.GetPreMotor. Returns the distance to
    /// targetMotor, or 10 when there is no target.
    /// </summary>
    public float CheckAttackDistance(MotorControl motor)
    {        
        if (motor == null)
        {
            //auto
            targetMotor = raceMgr.GetPreMotor();
        }
        else
        {
            targetMotor = motor;
        }
        if (targetMotor != null)
        {
            return Vector3.Distance(transform.position, targetMotor.transform.position);
        }
        else
        {
            return 10f;
        }
    }

    /// <summary>
    /// Positive local x of the target means it is to the right (1); anything else, including
    /// straight ahead, is left (0). Needs targetMotor set by CheckAttackDistance.
    /// </summary>
    public int CheckAttackDir()
    {
        Vector3 temp = transform.InverseTransformPoint(targetMotor.transform.position);
        print(targetMotor.transform.position);

        if (temp.x > 0)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Only 0 and 1 show a sword; any other value shows nothing.
    /// </summary>
    public void ShowSword(int dir)
    {
        if (dir == 0)
        {
            swordLeft.gameObject.SetActive(true);
        }
        else if (dir == 1)
        {
            swordRight.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Any attackDir other than 0 hides the right sword.
    /// </summary>
    public void HideSword()
    {
        if (attackDir == 0)
        {
            swordLeft.gameObject.SetActive(false);
        }
        else
        {
            swordRight.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Starts an attack: shows the sword for side i, stores it in attackDir for HideSword, and
    /// blocks further attacks for 0.4 s.
    /// </summary>
    public void AttackMotor(int i)
    {
        if (sound) sound.PlayToolSound(SoundController.SoundType.AUDIO_USEAttack); //使用剑的声音
        ShowSword(i);
        attackDir = i;
		attackCD = 0.4f;
        attack = true;
        canAttack = false;
    }

    public void AttackHurt(MotorControl targetMotor)
    {
        // The target is cast to MotorAI, so a target of any other type throws an
        // InvalidCastException.
        ShowSlow();
        ((MotorAI)targetMotor).Attacted();
		
		raceMgr.raceUI.BiBi( null, true );
    }

    public void StopAttack()
    {
        attack = false;
        HideSword();
    }

    #endregion

    #region sound

    /// <summary>
    /// Parents the race's sound controller to the camera at zero offset so sounds follow the
    /// camera; without a controller, sound stays unset and the guarded sound calls are skipped.
    /// </summary>
    void SetupSoundManager()
    {
        if (raceMgr.sound != null)
        {
            raceMgr.sound.Setup(raceMgr.Resource, this);
            this.sound = raceMgr.sound;
            raceMgr.sound.transform.parent = raceMgr.motorCamera.myTransform;
            raceMgr.sound.transform.localPosition = Vector3.zero;
        }
    }
    #endregion
}
