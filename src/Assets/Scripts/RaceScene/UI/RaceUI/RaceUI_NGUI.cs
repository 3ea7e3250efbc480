/*
 * Drives the in-race heads-up display and the player's on-screen controls, reading the watched
 * motor and race register each time UpdateControls runs and writing them to NGUI labels, sprites
 * and item progress bars. Setup must run before Reset or UpdateControls, because it creates the
 * mode UI and the nitro effect that those methods use. Touch buttons feed steering through press
 * and release callbacks, while the fire methods spend stocked props or buy them with coins and
 * then resume the race. RaceUI_Num shows briefly-visible digit counters, ReadyGo animates the
 * start lights, and the two HelpStepBase subclasses set up individual tutorial steps.
 */
using UnityEngine;
using System.Collections;

public class RaceUI_NGUI : RaceUIBase
{
	public const string RES_EFFECT_FireNitro = "Prefabs/Particles/EFx_Nitrogen_combustion/EFx_Nitrogen_combustion";
	public const string RES_EFFECT_FireNitroBack = "Prefabs/Particles/EFx_Nitrogen acceleration/EFx_Nitrogen return";
	
	/// <summary>
	/// Screen-space anchor positions for each control button; the sensor set below holds the same
	/// coordinates as this input set.
	/// </summary>
	public static readonly Vector3 input_position_super		= new Vector3(-195, 151, 0);
	public static readonly Vector3 input_position_nitro		= new Vector3(-91, 202, 0);
	public static readonly Vector3 input_position_magnent		= new Vector3(-867, 203, 0);
	public static readonly Vector3 input_position_bullet		= new Vector3(-765, 152, 0);
	public static readonly Vector3 input_position_attackL		= new Vector3(-772, 58, 0);
	public static readonly Vector3 input_position_attackR		= new Vector3(-186, 56, 0);
	
	public static readonly Vector3 sensor_position_super		= new Vector3(-195, 151, 0);
	public static readonly Vector3 sensor_position_nitro		= new Vector3(-91, 202, 0);
	public static readonly Vector3 sensor_position_magnent	= new Vector3(-867, 203, 0);
	public static readonly Vector3 sensor_position_bullet		= new Vector3(-765, 152, 0);
	public static readonly Vector3 sensor_position_attackL	= new Vector3(-772, 58, 0);
	public static readonly Vector3 sensor_position_attackR	= new Vector3(-186, 56, 0);
	
	private static readonly Color pressColor		= Color.yellow;

	private static readonly Color color_super_magnet		= new Color(1, 0, 0, 1);
	private static readonly Color color_super_nitro		= new Color(1, 0, 1, 1);
	private static readonly Color color_super_boost		= new Color(0, 1, 1, 1);

	/// <summary>
	/// Records which turn button is held, so that pressing the opposite button while one is held is
	/// ignored.
	/// </summary>
	private const int PRESSKEY_NONE = 0;
	private const int PRESSKEY_LEFT = 1;
	private const int PRESSKEY_RIGHT = 2;

	public UILabel biBiWords;
	public UISprite biBiSprite;
	
	public MiniMap map;
	
	public UISprite spriteSwitchInput;
	public UISprite spriteTurnLeft;
	public UISprite spriteTurnRight;
	
	public GameObject objWrongWay;
	
	public UISprite spriteSpeedNum1;
	public UISprite spriteSpeedNum2;
	public UISprite spriteSpeedNum3;
	
	public UILabel[] labelConditions;
	public UILabel labelTime;
	
	public GameObject showCondition;
	
	public GameObject infoPanel;
	public UILabel labelLap;
	public UILabel labelCoin;
	public UILabel labelPosition;
	public UILabel labelRaceLeftTime;
	public UILabel lableSurTip;
	public GameObject label10Sec;
	public Transform rankConditionLabel;
	public UILabel rank_redWords;
	public UILabel rank_mingci;
	public UILabel rank_mingcitotal;
	public Transform TimeConditionLabel;
	public UILabel time_redWords;
	public UILabel time;
	public Transform SurvivalConditionLabel;
	public UILabel survival_redWords;
	public UILabel survival_mingci;
	public UILabel survival_mingcitotal;
	public Transform CoinConsitionLabel;
	public UILabel coin_redWords;
	public UILabel coin_now;
	public UILabel coin_total;
	public Transform ImpactConditionLabel;
	public UILabel impact_redWords;
	public UILabel impact_now;
	public UILabel impact_total;
	public ReadyGo spriteCountDown;
	public Transform transSuperProp;
	public UISprite spriteSuperBackground;
	public UISprite spriteSuperItem;
	public UISprite shiftPower;
	private GameObject fireNitroEfx;
	private GameObject fireNitroEfxBack;

	public RaceUI_Num crashNum;
	public RaceUI_Num coinNum;

	public RaceUI_Button btnSwitchInput;
	public RaceUI_Button btnPause;
	public RaceUI_Button btnResetCar;
	
	public RaceUI_ButtonX btnTurnLeft;
	public RaceUI_ButtonX btnTurnRight;

	public RaceUI_ItemProgress itemSuper;
	public RaceUI_ItemProgress itemBullet;
	public RaceUI_ItemProgress itemNitro;
	public RaceUI_ItemProgress itemMagnet;
	public RaceUI_ItemProgress itemProp;
	public RaceUI_ItemProgress itemAttackLeft;
	public RaceUI_ItemProgress itemAttackRight;

	public ScreenChange scrFlash;
	public GameObject prefabRaceInfo;
	GameObject raceInfo;
	public GameObject prefabTutorial;
	public SwitchWidget[] switchWidgets;
	TutorialController tutorial;
	
	public Transform panelRoot;
	
	RaceUI_ButtonX[] buttons;
	
	float showWrongWay = 0;
	
	/// <summary>
	/// Fallback taunts; BiBi picks one at random when it is given null words.
	/// </summary>
	private string[] bibiWords = {
		
		"I'll come back! (十▔皿▔)凸","Aha! You wait for my revenge!","I'll come back!"
	};
	
	[HideInInspector]
	public RaceUI_Mode raceModeUI;
	
	[HideInInspector]
	public SoundController sound;
	
	/// <summary>
	/// Wires both turn buttons to their press and release handlers before choosing the initial
	/// input mode from GameSettings. The switch-input button is hidden when the gravity sensor is
	/// disabled, and the super, bullet and magnet items get equip indices 0, 1 and 2.
	/// </summary>
	void Awake()
	{
		Input.multiTouchEnabled = true;
		
		btnTurnLeft.Setup(TurnLeftPressedImp, TurnLeftReleaseImp);
		btnTurnRight.Setup(TurnRightPressedImp, TurnRightReleaseImp);
		
		buttons = new RaceUI_ButtonX[] { btnTurnLeft, btnTurnRight };
		
		SwitchInputMode(GameSettings.ControlWay == (int)GameSettings.ControlWayEnum.KEY ? InputMode.KEY : InputMode.GRAVITY, true);
		
		if(!GameSettings.GravitySensorEnable)
			btnSwitchInput.gameObject.SetActive(false);
		
		LevelInfo levelInfo = RaceManager.levelConfig.info;
		
		itemSuper.SetEquipInfo(0);
		itemBullet.SetEquipInfo(1);
		itemMagnet.SetEquipInfo(2);
	}
	
	public override void Setup(RaceManager mgr)
	{
		// base.Setup runs first; the mode UI is then created from raceManager and watchMotor.
		base.Setup(mgr);
		
		labelLap.text = "1";
		raceModeUI = RaceUI_Mode.CreateRaceMode(RaceManager.levelConfig.mode, this, raceManager, watchMotor);
		
		if(RaceConst.IsNewGuideLevel) {
			showCondition.SetActive(false);
		}
		else {
			showCondition.SetActive(true);
		}
		
		map.Setup(mgr.Resource, mgr);
		
		fireNitroEfx = Instantiate(Resources.Load(RES_EFFECT_FireNitro)) as GameObject;
		fireNitroEfx.SetActive(false);
		
		// Parenting the effect under the power bar makes the localPosition set in UpdateControls
		// relative to that bar.
		fireNitroEfx.transform.parent = shiftPower.transform;
		
		UpdateControls();
	}
	
	/// <summary>
	/// Returns the HUD, props and every motor to the start-of-race state. Inactive motors are taken
	/// out of resting and reactivated, then each is given the race way again.
	/// </summary>
	public override void Reset()
	{
		base.Reset();
		
		labelLap.text = "1 /";
		labelCoin.text = "0";

		labelTime.color = Color.yellow;

		labelTime.text = "00:00.00";
		
		// The cached digits are zeroed together with the sprites, so ShowSpeedNum's change checks
		// match what is actually displayed.
		speedHundreds = 0;
		speedTens = 0;
		speedUnits = 0;
		spriteSpeedNum3.spriteName = spriteSpeedNum2.spriteName = spriteSpeedNum1.spriteName = RaceConst.spriteNums[0];
		
		spriteCountDown.Hide();
		raceModeUI.Reset();
		
		UpdateControls();

		HideAchievement();
		
		btnTurnLeft.Reset();
		btnTurnRight.Reset();
		
		ResetProps();

		fireNitroEfx.SetActive(false);
		
		for(int i = 0; i < switchWidgets.Length; ++i)
			switchWidgets[i].Reset();
		
		foreach(MotorControl mc in raceManager.motors)
		{
			mc.steer = 0;
			mc.aniSteer = 0;
			
			if(!mc.gameObject.activeSelf)
			{
				if(mc.resting)
					mc.resting = false;
				mc.gameObject.SetActive(true);
			}
			
			mc.SetupRaceWay(raceManager.Way);
		}
		if(!raceManager.GetWatchMotor().gameObject.activeSelf)
			raceManager.GetWatchMotor().gameObject.SetActive(true);
		raceManager.GetWatchMotor().steer = 0;
		raceManager.GetWatchMotor().shift = false;
		watchMotor.powerShiftStock = 0;
	}
	
	public override void NewLap(int lap)
	{
		// Lap is zero-based, so lap 0 is shown as "1/".
		labelLap.text = "" + (lap + 1) + "/";
	}

	int speedHundreds, speedTens, speedUnits;
	
	/// <summary>
	/// Splits watchMotor.speed into three digit sprites and reassigns a sprite only when its digit
	/// changes. Example: 187 gives hundreds 1, tens 8 (87 / 10) and units 7 (87 % 10).
	/// </summary>
	private void ShowSpeedNum(int speed)
	{
		int num = (int) watchMotor.speed;
		int n = num / 100;
		if(n != speedHundreds)
		{
			speedHundreds = n;
			spriteSpeedNum1.spriteName = RaceConst.spriteNums[speedHundreds];
		}
		
		num %= 100;
		n = num / 10;
		if(n != speedTens)
		{
			speedTens = n;
			spriteSpeedNum2.spriteName = RaceConst.spriteNums[num / 10];
		}
		
		n = num % 10;
		if(n != speedUnits)
		{
			speedUnits = n;
			spriteSpeedNum3.spriteName = RaceConst.spriteNums[speedUnits];
		}
	}
	
	void ResetRandomProperty()
	{
		itemProp.CurrentItem = -1;
		itemProp.ItemProgress = 0;
	}
	
	/// <summary>
	/// Clears every item bar and interrupts the matching stock; both attack bars share the single
	/// stockAttack.
	/// </summary>
	void ResetProps()
	{
		itemNitro.ItemProgress = 0;
		watchMotor.stockNitro.Interrupted();
		
		itemBullet.ItemProgress = 0;
		watchMotor.stockBullet.Interrupted();
		
		itemSuper.ItemProgress = 0;
		watchMotor.stockSuper.Interrupted();
		
		itemMagnet.ItemProgress = 0;
		watchMotor.stockMagnet.Interrupted();
		
		itemAttackRight.ItemProgress = 0;
		itemAttackLeft.ItemProgress = 0;
		watchMotor.stockAttack.Interrupted();
	}
	
	Vector2 touchPosition = new Vector2();
	
	/// <summary>
	/// Runs the per-frame HUD refresh. In KEY mode every touch is tested against both turn buttons,
	/// and then item progress, speed, lap time, mode time, the power bar, the nitro effect and
	/// coins are updated. The stock counts are copied into GameSettings at the end, so purchases
	/// and usage made during the race are stored there.
	/// </summary>
	protected override void UpdateControls()
	{
		if(inputMode == InputMode.KEY)
		{
			foreach(Touch t in Input.touches)
			{
				int fingerId = t.fingerId;
				touchPosition = t.position;
				btnTurnLeft.TestTouch( fingerId, t.phase, touchPosition );
				btnTurnRight.TestTouch( fingerId, t.phase, touchPosition );
			}
		}
		
		itemNitro.ItemProgress = watchMotor.stockNitro.GetProgress();
		itemAttackRight.ItemProgress = watchMotor.stockAttack.GetProgress();
		itemAttackLeft.ItemProgress = watchMotor.stockAttack.GetProgress();
		
		itemBullet.ItemProgress = watchMotor.stockBullet.GetProgress();
		itemBullet.ItemCount = watchMotor.stockBullet.count;
		
		itemSuper.ItemProgress = watchMotor.stockSuper.GetProgress();
		itemSuper.ItemCount = watchMotor.stockSuper.count;
		
		itemMagnet.ItemProgress = watchMotor.stockMagnet.GetProgress();
		itemMagnet.ItemCount = watchMotor.stockMagnet.count;
		
		float dt = Time.deltaTime;
		
		// 显示速度
		ShowSpeedNum((int) watchMotor.speed);
		
		RaceRegister r = watchMotor.register;
		int lap = r.currentLap;
		// The current lap's time is passed to FormatSeconds in hundredths of a second.
		labelTime.text = FormatSeconds(-1, (int)(r.timeRecords[lap] * 100) );
		
		labelRaceLeftTime.text = FormatSeconds(-1,(int)(raceModeUI.lastTime*100));
		// The remaining time is formatted before the mode UI advances, so the label shows last
		// frame's value.
		raceModeUI.Update(dt);
		
		Vector3 powerVec3 = Vector3.zero;
		// Maps the fill amount to an x offset on the bar, using the fill from before this frame's
		// update: fill 0 gives -45, 0.5 gives 0 and 1 gives 45.
		powerVec3.x = 90 * shiftPower.fillAmount - 45;
		shiftPower.fillAmount = watchMotor.powerShift/100;
		if(watchMotor.shift)	
		{
			fireNitroEfx.transform.localPosition = powerVec3;
			if(!fireNitroEfx.activeSelf) {
				fireNitroEfx.SetActive(true);
			}
		}
		else
		{
			// When not shifting, the effect stays active but is moved far off screen.
			fireNitroEfx.transform.localPosition = new Vector3(-500, -500, -500);
		}

		labelCoin.text = r.coins.ToString();
		
		GameSettings.CountBullet = watchMotor.stockBullet.count;
		GameSettings.CountMagnet = watchMotor.stockMagnet.count;
		GameSettings.CountSuper = watchMotor.stockSuper.count;
	}

	/// <summary>
	/// Key mode shows the turn buttons, and the switch button stays visible only if the gravity
	/// sensor is enabled.
	/// </summary>
	protected override void ShowInputScreen()
	{
		spriteSwitchInput.spriteName = "btn_key";
		btnSwitchInput.gameObject.SetActive(GameSettings.GravitySensorEnable);
		
		btnTurnLeft.SetActive(true);
		btnTurnRight.SetActive(true);
	}
	
	protected override void ShowInputSensor()
	{
		spriteSwitchInput.spriteName = "btn_gravity";
		btnSwitchInput.gameObject.SetActive(GameSettings.GravitySensorEnable);
		
		btnTurnLeft.SetActive(false);
		btnTurnRight.SetActive(false);
	}

	/// <summary>
	/// Count 3 makes the HUD visible, and count 0 shows "go" and hides it one second later through
	/// HideGo.
	/// </summary>
	public override void ShowCountDown(int num)
	{
		base.ShowCountDown(num);
		if(num == 3)
			gameObject.SetActive(true);
		
		spriteCountDown.ShowNum(num);
		
		if(num == 0)
			StartCoroutine(HideGo());
	}
	
	IEnumerator HideGo()
	{
		yield return new WaitForSeconds(1);
		
		spriteCountDown.Hide();
	}
	
	public override void ShowRacingWindow(bool showGo)
	{
		if(!gameObject.activeSelf)
			gameObject.SetActive(true);
		
		if(!showGo)
			spriteCountDown.Hide();
		
		base.ShowRacingWindow(showGo);
	}
	
	public override void HideRacingWindow()
	{
		gameObject.SetActive(false);
	}
	
	public void SwitchInputImp()
	{
		if(inputMode == InputMode.KEY)
		{
			SwitchInputSensor();
		}
		else
		{
			SwitchInputScreen();
		}
	}
	
	int lastPressKey = PRESSKEY_NONE;
	
	/// <summary>
	/// Left steer is the negative square of three times the press time. Example: 0.2 s gives 0.6,
	/// and motorSteer becomes -0.36.
	/// </summary>
	void TurnLeftPressedImp(RaceUI_ButtonX btn)
	{
		// While the right button is held, left presses do not change the steering.
		if(lastPressKey == PRESSKEY_RIGHT)
			return;
		
		motorSteer = btn.presstime * 3;
		motorSteer *= -motorSteer;
	}
	
	/// <summary>
	/// Pressing dims the sprite and claims the lock. Releasing restores it, frees the lock and
	/// restarts the right button's press time, so a later right press ramps from zero.
	/// </summary>
	void TurnLeftReleaseImp(RaceUI_ButtonX btn, bool press)
	{
		if(press)
		{
			spriteTurnLeft.alpha = 0.5f;
			
			lastPressKey = PRESSKEY_LEFT;
		}
		else
		{
			spriteTurnLeft.alpha = 1f;
			lastPressKey = PRESSKEY_NONE;
			
			btnTurnRight.ResetPressTime();
		}
	}
	
	void TurnRightPressedImp(RaceUI_ButtonX btn)
	{
		if(lastPressKey == PRESSKEY_LEFT)
			return;
		
		// Right steer is the positive square: 0.2 s gives 0.36.
		motorSteer = btn.presstime * 3;
		motorSteer *= motorSteer;
	}
	
	void TurnRightReleaseImp(RaceUI_ButtonX btn, bool press)
	{
		if(press)
		{
			spriteTurnRight.alpha = 0.5f;
			
			lastPressKey = PRESSKEY_RIGHT;
		}
		else
		{
			spriteTurnRight.alpha = 1f;
			lastPressKey = PRESSKEY_NONE;
			
			btnTurnLeft.ResetPressTime();
		}
	}

	/// <summary>
	/// Only acts on the guide level. It forces key input first, and because StopHelp clears
	/// tutorial, a fresh tutorial panel is created on each call.
	/// </summary>
	public override void ShowHelp()
	{
		if(RaceConst.IsNewGuideLevel) {
			if(inputMode != InputMode.KEY) {
				SwitchInputScreen();
			}
			StopHelp();
			if(tutorial == null) {
				GameObject newerTutorial = ShowPanel(prefabTutorial);
				tutorial = newerTutorial.AddComponent<NewerTutorial>();
				tutorial.ShowHelp(this);
			}
		}
	}
	
	/// <summary>
	/// Instantiates a prefab under panelRoot, which owns the returned panel until it is destroyed.
	/// </summary>
	GameObject ShowPanel(GameObject prefab)
	{
		GameObject obj = Instantiate(prefab) as GameObject;
		
		obj.transform.parent = panelRoot;

		return obj;
	}

	/// <summary>
	/// Selects the speaker sprite, falls back to a random taunt when words is null, and slides the
	/// bubble in. The hide coroutine is started only while this object is active, since Unity
	/// cannot run a coroutine on an inactive object.
	/// </summary>
	public override void BiBi(string words,bool boySay)
	{
		
		if(boySay)
		{
			biBiSprite.spriteName = "Motor_TIP";
		}else{
			biBiSprite.spriteName = "Motor_TIP01";
		}
		
		if(words != null)
			biBiWords.text = words;
		else
			biBiWords.text = bibiWords[GetBiBiWords()];
		
		biBiWords.GetComponent<SwitchWidget>().In();
		if(gameObject.activeSelf) {
			StartCoroutine(StopBiBi(boySay));
		}
	}
	
	/// <summary>
	/// The bubble stays 1.5 s for the boy and 3 s otherwise.
	/// </summary>
	IEnumerator StopBiBi(bool boySay)
	{
		if(boySay)
			yield return new WaitForSeconds(1.5f);
		else
			yield return new WaitForSeconds(3);

		biBiWords.GetComponent<SwitchWidget>().Out();
	}
	
	private int GetBiBiWords() {
		// The integer overload of Random.Range excludes its maximum, so the index stays within 0
		// to Length - 1.
		float n =  UnityEngine.Random.Range(0,bibiWords.Length);
		return (int)n;
	}
	
	public override void StopHelp()
	{
		if(tutorial != null)
		{
			Destroy(tutorial.gameObject);
			tutorial = null;
		}
	}
	
	public override void SuspendHelp()
	{
		if(tutorial != null)
			tutorial.Suspend();
	}
	
	public override void ContinueHelp()
	{
		if(tutorial != null)
			tutorial.Continue();
	}
	
	public void EnableSwitchInputButton(bool enable)
	{
		btnSwitchInput.gameObject.SetActive(enable);
	}
	
	public override void NextCheckPoint(bool newLap)
	{
		raceModeUI.NextCheckPoint(newLap);
	}
	
	///////////////////////////////////////////////////////////////////////////////////////////

	RaceConst.RandomProperty current_super_prop = RaceConst.RandomProperty.NONE;
	float super_prop_move_time = 0;

	/// <summary>
	/// Sets the move timer to 0.25 and picks the icon and background colour. Values outside the
	/// three cases leave the sprites unchanged.
	/// </summary>
	public override void ShowSuperProp(RaceConst.RandomProperty prop)
	{
		current_super_prop = prop;
		super_prop_move_time = 0.25f;
		switch(prop)
		{
		case RaceConst.RandomProperty.MANGENT:
			spriteSuperItem.spriteName = "efx_superMagnet";
			spriteSuperBackground.color = color_super_magnet;
			break;
		case RaceConst.RandomProperty.NITRO:
			spriteSuperItem.spriteName = "efx_superN2o";
			spriteSuperBackground.color = color_super_nitro;
			break;
		case RaceConst.RandomProperty.POWER:
			spriteSuperItem.spriteName = "efx_superDash";
			spriteSuperBackground.color = color_super_boost;
			break;
		}
	}

	Vector3 super_prop_position = new Vector3(-540, 85, 0);
	Vector3 super_prop_back = new Vector3(240, 0, 0);

	/// <summary>
	/// Slides the super prop panel horizontally from the timer. With a prop and timer 0.25, x =
	/// -540 - 480 * 0.25 * 4 = -1020. With NONE, timer 0 gives -1020 and 0.25 gives -540.
	/// </summary>
	void UpdateSuperProp()
	{
		if(current_super_prop != RaceConst.RandomProperty.NONE)
		{
			super_prop_position.x = -540 - 480 * super_prop_move_time * 4;
		}
		else
		{
			super_prop_position.x = -1020 + 480 * super_prop_move_time * 4;
		}
		
		transSuperProp.localPosition = super_prop_position;
	}
	

	int shakeModifier = 5;
	
	/// <summary>
	/// Each call flips the offset sign, so successive calls alternate the background between y = -5
	/// and y = 5.
	/// </summary>
	void ShakeSuperProp()
	{
		shakeModifier = -shakeModifier;
		super_prop_back.y = shakeModifier;
		spriteSuperBackground.cachedTransform.localPosition = super_prop_back;
	}
	
	void ResetSuperProp()
	{
		current_super_prop = RaceConst.RandomProperty.NONE;
		super_prop_move_time = 0;
		
		UpdateSuperProp();
	}
	
	///////////////////////////////////////////////////////////////////////////////////////////
	
	public override void ShowCoinNum(int total, bool coinModeLimit)
	{
		// With coinModeLimit set, the counter is shown only in coin mode; otherwise it is always
		// shown.
		if(coinModeLimit)
		{
			if(RaceManager.levelConfig.mode == ModeInfoData.MODE_COIN)
				coinNum.Show(total);
		}
		else
		{
			coinNum.Show(total);
		}
	}
	
	public override void ShowCrashNum(int total)
	{
		// Only impact mode shows crashes. The total is stored and shown 0.5 s later with the kill
		// sound, so a second call inside that delay overwrites the stored total.
		if(RaceManager.levelConfig.mode == ModeInfoData.MODE_IMPACT)
		{
			tmpCrashTotal = total;
			Invoke("PlaySoundKill", 0.5f);
		}
	}

	int tmpCrashTotal;
	
	protected void PlaySoundKill()
	{
		crashNum.Show(tmpCrashTotal);
		
		raceManager.sound.PlayToolSound(SoundController.SoundType.AUDIO_MODEIMPACTKILL);
	}
	
	void HideAchievement()
	{
		coinNum.Hide();
		crashNum.Hide();
	}
	
	/// <summary>
	/// Activates the HUD and creates the mode intro panel once, unless the player chose to skip it
	/// for this mode. Returns the panel's RaceUI_ModeInfo, or null when no panel exists.
	/// </summary>
	public override RaceUI_ModeInfo ShowRaceInfo()
	{
		gameObject.SetActive(true);
		
		if(!GameSettings.GetSkipModeIntroduce(RaceManager.levelConfig.mode) 
			&& raceInfo == null)
		{
			raceInfo = ShowPanel(prefabRaceInfo);
		}
		
		ShowHelp();
		return raceInfo != null ? raceInfo.GetComponent<RaceUI_ModeInfo>() : null;
	}
	
	public override void HideRaceInfo()
	{
		if(raceInfo != null)
		{
			DestroyImmediate(raceInfo);
			raceInfo = null;
		}
	}
	
	/// <summary>
	/// Works only while racing and when the nitro bar is empty. If the stock is not cooling down,
	/// shift starts and the start distance is recorded, but FireProp is called in either case.
	/// </summary>
	public override void NitroFire()
	{
		if(raceManager.Status != RaceStatus.Racing)
			return;
		
		if(itemNitro.ItemProgress > 0)
			return;
		
		if(raceManager.sound) {
			raceManager.sound.PlayToolSound(SoundController.SoundType.AUDIO_USEN2O);
		}
		if(!watchMotor.stockNitro.cd)
		{
			watchMotor.n2oStartDistance = watchMotor.register.leftDistance;
			watchMotor.shift = true;
		}
		watchMotor.stockNitro.FireProp();
	}
	
	/// <summary>
	/// With bullets in stock, a single-motor race targets the detected threat and a multi-motor
	/// race targets the motor from GetPreMotor. The stock is spent only after a target is found,
	/// and with none left the method buys more instead.
	/// </summary>
	public override void BulletFire()
	{
		if(raceManager.Status != RaceStatus.Racing)
			return;
		
		if(watchMotor.stockBullet.cd)
			return;
		
		if(watchMotor.stockBullet.count > 0)
		{
			if(raceManager.motors.Count == 1)
			{
				if(!watchMotor.Detect())
					return;
				TCarTest tc = watchMotor.threat;
				if(tc != null)
					watchMotor.PlayerBulletFire(tc.gameObject);
				else
					return;
			}
			else
			{
				MotorControl mc = raceManager.GetPreMotor();
				if(mc != null)
					watchMotor.PlayerBulletFire(mc.gameObject);
				else
					return;
			}
			watchMotor.stockBullet.FireProp();
		}
		else
		{
			PayForProp(127, itemBullet.GetBuyInfo(), BuyBulletSuccess, BuyFailed);
		}
	}

	void BuyBulletSuccess(GameObject go)
	{
		// 继续比赛
		raceManager.Continue();
		
		// The purchased amount replaces the count instead of adding to it.
		watchMotor.stockBullet.count = itemBullet.GetBuyInfo().Item;
		
		string change = null;
		change = "-500Gold";
		
		TitleBarInfoWidget.UpdateDataAfterGetReward();
		
		ToastWidget1.Toast( GameObject.FindGameObjectWithTag("ToastPanel"), change );
	}
	
	/// <summary>
	/// Right uses side 1 and left uses side 0. Each checks its own bar, but both spend the shared
	/// stockAttack.
	/// </summary>
	public void AttackRight()
	{
		if(raceManager.Status != RaceStatus.Racing)
			return;
		
		if(itemAttackRight.ItemProgress > 0)
			return;
		
		if(watchMotor.canAttack && !watchMotor.stockAttack.cd)
		{
			watchMotor.stockAttack.FireProp();
			watchMotor.AttackMotor(1);
		}
	}

	public void AttackLeft()
	{
		if(raceManager.Status != RaceStatus.Racing)
			return;
		
		if(itemAttackLeft.ItemProgress > 0)
			return;
		
		if(watchMotor.canAttack && !watchMotor.stockAttack.cd)
		{
			
			watchMotor.stockAttack.FireProp();
			watchMotor.AttackMotor(0);
		}
	}
	
	void BuyFailed(GameObject go)
	{
		// 继续比赛
		raceManager.Continue();
	}
	
	/// <summary>
	/// The racing-status check applies only when a charge is in stock, so buying can happen outside
	/// racing. Firing saves the current powerShift in powerShiftStock, forces it to full (100),
	/// turns shift on and enables super mode.
	/// </summary>
	public override void SuperFire()
	{
		
		if(watchMotor.stockSuper.cd)
			return;
		
		if(watchMotor.stockSuper.count > 0)
		{
			if(raceManager.Status != RaceStatus.Racing)
				return;
			
			if(itemSuper.ItemProgress > 0)
				return;
			
			watchMotor.powerShiftStock = watchMotor.powerShift;
			watchMotor.powerShift = 100;
			watchMotor.shift = true;
			
			watchMotor.superFiring = true;
			watchMotor.stockSuper.FireProp();
			watchMotor.EnableSuperMode();
		}
		else
		{
			PayForProp(126, itemSuper.GetBuyInfo(), BuySuperSuccess, BuyFailed);
		}
	}
	
	void BuySuperSuccess(GameObject go)
	{
		raceManager.Continue();
		
		watchMotor.stockSuper.count = itemSuper.GetBuyInfo().Item;
		
		string change = null;
		change = "-1000Gold";
		
		TitleBarInfoWidget.UpdateDataAfterGetReward();
		
		ToastWidget1.Toast( GameObject.FindGameObjectWithTag("ToastPanel"), change );
	}
	
	public override void MagnetFire()
	{
		if(watchMotor.stockMagnet.cd)
			return;
		
		if(watchMotor.stockMagnet.count > 0)
		{
			watchMotor.MagnetFire();
			watchMotor.stockMagnet.FireProp();
		}
		else
		{
			PayForProp(128, itemMagnet.GetBuyInfo(), BuyMagnentSuccess, BuyFailed);
		}
	}
	
	void BuyMagnentSuccess(GameObject go)
	{
		// 继续比赛
		raceManager.Continue();
		
		watchMotor.stockMagnet.count = itemMagnet.GetBuyInfo().Item;
		
		string change = null;
		change = "-500Gold";
		
		TitleBarInfoWidget.UpdateDataAfterGetReward();
		
		ToastWidget1.Toast( GameObject.FindGameObjectWithTag("ToastPanel"), change );
	}
	
	BuyInfo buyinfo = new BuyInfo();
	
	/// <summary>
	/// Deducts buyinfo.Currency from GameSettings.CountCoin and calls buySuccess synchronously with
	/// null when the player can afford it. Otherwise it only shows a toast and returns false. The
	/// given BuyInfo is also stored in the buyinfo field.
	/// </summary>
	bool PayForProp(int itemName, BuyInfo buyinfo, UIEventListener.VoidDelegate buySuccess, UIEventListener.VoidDelegate buyFailed)
	{
		this.buyinfo = buyinfo;
		if(GameSettings.CountCoin >= buyinfo.Currency)
		{
			GameSettings.CountCoin -= buyinfo.Currency;
			// Buy Successful!
			buySuccess(null);
			
			return true;
		}
		else
		{
			ToastWidget1.Toast("Your COINS is not enough, can not use");
			
			return false;
		}
	}
	
	public override void FlashScreen()
	{
		scrFlash.ShowScreenFlash();
	}
	
	public void SetBrakeBool()
	{
		// Each call flips the brake, so the button acts as a toggle.
		watchMotor.brake = !watchMotor.brake;
	}
}

/// <summary>
/// Shows a small number with one sprite per digit and hides it one second after the last Show.
/// </summary>
public class RaceUI_Num : AbstractWidget
{
	private static readonly string[] spriteNames = {
		"efx_0", "efx_1", "efx_2", "efx_3", "efx_4",
		"efx_5", "efx_6", "efx_7", "efx_8", "efx_9",
	};
	
	public UISprite[] spriteNums;
	public GameObject objCached;
	
	private int currentValue;
	public int maxValue = 999;

	int[] digits = new int[4];

	/// <summary>
	/// Expects num &gt;= 0, and values above maxValue are clamped. Digits are collected least
	/// significant first and written in reverse, so spriteNums[0] holds the most significant one.
	/// Example: 127 fills digits as 7, 2, 1 with i = 2, giving sprites 1, 2 and 7, and any
	/// remaining sprites are blanked.
	/// </summary>
	public void Show(int num)
	{
		if(num > maxValue) num = maxValue;
		
		if(currentValue == num) return;
		
		if(!objCached.activeSelf)
			objCached.SetActive(true);
		
		int i = 0;
		while(num >= 10)
		{
			digits[i++] = num % 10;
			
			num /= 10;
		}
		digits[i] = num;
		
		for(int n = 0; n <= i; n++)
		{
			spriteNums[n].spriteName = spriteNames[digits[i - n]];
		}
		
		for(int n = i + 1; n < spriteNums.Length; n++)
		{
			spriteNums[n].spriteName = null;
		}
		
		// Cancelling first restarts the one-second hide timer on every new value.
		CancelInvoke("Hide");
		Invoke("Hide", 1);
	}
	
	public override void Hide()
	{
		CancelInvoke("Hide");
		objCached.SetActive(false);
	}
}

/// <summary>
/// Shows the start-light countdown sprite with a shrink-in pop each time the number changes.
/// </summary>
public class ReadyGo : MonoBehaviour
{
	private static readonly string[] countdowns = {
		"ico_light_go", "ico_light_1", "ico_light_2", "ico_light_3"
	};
	
	public UISprite sprite;
	
	private Vector3 showScale = Vector3.one;

	private bool spriteChanged = false;
	private float lastTime;
	
	private int currentNum = 0;

	/// <summary>
	/// Uses real time, so the pop still plays when timeScale is zero. Scale is (1 - t)^2 * 2: 2 at
	/// t = 0 and about 0.98 at t = 0.3, after which it stops updating.
	/// </summary>
	void Update()
	{
		if(spriteChanged)
		{
			float t = Time.realtimeSinceStartup - lastTime;
			if(t < 0.3f)
			{
				showScale.x = showScale.y = (1 - t) * (1 - t) * 2;
				sprite.cachedTransform.localScale = showScale;
			}
			else
			{
				spriteChanged = false;
			}
		}
	}
	
	/// <summary>
	/// num indexes countdowns, so it must be 0 to 3, with 0 being "go". Reactivating the sprite
	/// resets currentNum to 0, so any non-zero number redraws.
	/// </summary>
	public void ShowNum(int num)
	{
		if(!sprite.cachedGameObject.activeSelf)
		{
			sprite.cachedGameObject.SetActive(true);
			currentNum = 0;
		}
		
		if(currentNum != num)
		{
			spriteChanged = true;
			lastTime = Time.realtimeSinceStartup;
			sprite.cachedTransform.localScale = new Vector3(2, 2, 2);
			sprite.spriteName = countdowns[num];
			currentNum = num;
		}
	}
	
	public void Hide()
	{
		sprite.cachedGameObject.SetActive(false);
	}
}

public class Help0_WelCome : HelpStepBase
{
	public Help0_WelCome(TutorialView tutorial, float preTime) : base(tutorial, new int[] {275, 276}, 494, preTime) { }
	
	/// <summary>
	/// The welcome step hides the info panel and every control, then enables the screen collider
	/// without a mask.
	/// </summary>
	public override void Show()
	{
		base.Show();

		tutorial.ShowControl_InfoPanel(false);
		
		tutorial.ShowControl_SwitchInput(false);
		tutorial.ShowControl_Pause(false);
		tutorial.ShowControl_Nitro(false);
		tutorial.ShowControl_Bullet(false);
		tutorial.ShowControl_Turn(false);
		
		tutorial.EnableScreenCollider(true, HelpStepBase.ALPHA_NOMASK);
	}
}

public class Help10_InfoMode : HelpStepBase
{
	public Help10_InfoMode(TutorialView tutorial, float preTime) : base(tutorial, new int[] {288}, 494, preTime) { }
	
	/// <summary>
	/// The info-mode selector is shown before base.Show and removed after base.Hide, together with
	/// the info pane highlight.
	/// </summary>
	public override void Show()
	{
		tutorial.ShowSelector_InfoMode(true);
		
		base.Show();
	}
	
	public override void Hide()
	{
		base.Hide();

		tutorial.ShowSelector_InfoMode(false);

		tutorial.HiliControl_InfoPane(false);
	}
}
