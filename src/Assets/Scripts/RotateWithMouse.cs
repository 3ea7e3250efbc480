/// <summary>
/// Drives a car camera that orbits the object this component sits on, and keeps lightCamera's field
/// of view equal to carCamera's. Update picks a mode from three flags: operate mode turns
/// one-finger or left-mouse drags into orbit and pitch, lets a released spin coast down, and maps a
/// two-finger pinch onto a clamped field of view; background mode plays a hands-off drift that is
/// re-randomized every ten seconds, optionally behind a mask callback; upgrade mode does nothing.
/// FixedUpdate separately eases the field of view toward a value set through TargetView. The Show*
/// methods and Enabled choose the mode, and InitBackgroundView supplies the pose that each
/// background reseed restores.
/// </summary>
public class RotateWithMouse : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Multipliers that turn the Mouse X and Mouse Y axis deltas into degrees per frame for yaw and
    /// pitch.
    /// </summary>
    private float scaleRotationX = 3f;
    private float scaleRotationY = 5f;
    private float rotationX;
    private float rotationY;
    private float positionX;
    private float positionY;
    private float positionZ;
	
	/// <summary>
	/// Used only as a divisor in the coasting decay, where it cancels against the factor 10 and the
	/// 0.1 value.
	/// </summary>
	private float scalePosiontX = 0.1f;
	
	/// <summary>
	/// Previous and current phase of a single touch; shifted on each Moved or Stationary frame and
	/// reset to Began on any other phase.
	/// </summary>
	private UnityEngine.TouchPhase[] touchArray = new UnityEngine.TouchPhase[2];
	
	private float minAngle = 7f; // è½¦ä½“ä¸­å¿ƒåˆ°åº•é¢ä¸Žç›¸æœºçš„å¤¹è§’çš„æœ€å°å€¼
	/// <summary>
	/// Elevation limits in degrees, as computed from asin(camera height / distance to pivot); drags
	/// and background pitching keep the camera between them.
	/// </summary>
	private float maxAngle = 45f;
	/// <summary>
	/// Screen-pixel band on y that a touch or mouse drag must start in to rotate; filled in Start.
	/// </summary>
	private float posYMin;
	private float posYMax;
	
	/// <summary>
	/// Finger distance from the previous pinch frame; -1 means no baseline yet, so the first pinch
	/// frame only records a distance.
	/// </summary>
	private float oldDis = -1f;
	
	/// <summary>
	/// Field-of-view limits; Start and ResetFieldOfViewRange divide them by Constant.ratioWidth.
	/// </summary>
	private float minView = 16f;
	private float maxView = 25f;
	private float elapsedView;
	/// <summary>
	/// Tween state for FixedUpdate; a null targetView means no tween is running.
	/// </summary>
	private float? targetView;
	private float? startView;
	private float offsetView;
	private float durationView = 0.2f; // seconds
	
	// section1ï¼šè¯¾ç¨‹æ¡æ·»åŠ ï¼ˆ2018.5.2ï¼‰
	public UnityEngine.Camera carCamera;
	// å¼€å‘å…‰ç…§ç›¸æœº
	public UnityEngine.Camera lightCamera;
	// end
	
	// æŽ§åˆ¶åœå¤ªé¡µé¢
	private bool isEnabled = true;
	// æ˜¯å¦æ“ä½œè§†å›¾
	private bool isOperateView;
	// æ˜¯å¦èƒŒæ™¯è§†å›¾
	private bool isBackgroundView;
	// æ˜¯å¦å‡çº§è§†å›¾
	private bool isUpgradeView;
	// æ˜¯å¦é²é—¨
	private int direction = 1;
	
	// åŠ¨æ€é‡‡æ ·æ—¶é—´
	private float timeBackground;
	// é®æŒ¡æ¶ˆå¤±çš„å›žè°ƒæ–¹æ³•ä¸Žå€¼
	private Constant.FloatIntDelegate delMask;
	// æ˜¯å¦æ˜¾ç¤ºé®æŒ¡
	private bool isMask;
	// æ˜¯å¦æ˜¯æ—‹è½¬
    private bool isRotate = true;
	// æ—‹è½¬é€»è¾‘
	private float random4RotateUp;
	// ä¸Šä¸‹æ—‹è½¬
	private float random4RotateRight;
	// å·¦å³æ—‹è½¬
	private float random4ViewField;
	// è§†é‡ŽèŒƒå›´
	// å¹³ç§»é€»è¾‘
	private float random4PosX;
	// x
	private float random4PosY;
	// y
	// æ‘„åƒæœºé»˜è®¤åˆå§‹åæ ‡ä¸Žé»˜è®¤åˆå§‹æ—‹è½¬è§’åº¦
	private UnityEngine.Vector3 posInit;
	/// <summary>
	/// Pose restored before each random background move; both stay zero until InitBackgroundView is
	/// called.
	/// </summary>
	private UnityEngine.Vector3 angleInit;
	
	// Use this for initialization
	private void Start()
	{
		// åˆå§‹åŒ–è®¾å®šè§¦æ‘¸æ£€æµ‹èŒƒå›´
		posYMin = 0.11111111f * UnityEngine.Screen.height;
		// For a 1080 px tall screen the band is 120 to 960 px, so drags near the top and bottom
		// edges are ignored.
		posYMax = 0.8888889f * UnityEngine.Screen.height;
		// Start runs once per component, so these defaults are scaled once; later ranges come
		// through ResetFieldOfViewRange.
		minView /= Constant.ratioWidth;
		maxView /= Constant.ratioWidth;
	}
	
	private void Update()
	{
		// Flags are tested in the order operate, background, upgrade, so if more than one is set
		// the first one wins.
		if (isEnabled)
		{
			// æžšä¸¾ç›¸æœºé€»è¾‘ç¼–ç¨‹

			if (isOperateView)
			{
				// é»˜è®¤æ“ä½œè§†å›¾
				this.OperateView();
			}
			else if (isBackgroundView)
			{
				// ç»å…¸èƒŒæ™¯è§†å›¾
				this.BackgroundView();
			}
			else if (isUpgradeView)
			{
				// æ‰“å¼€å‡çº§ä¿¡æ¯é¡µé¢ï¼Œå°†æ‰€æœ‰æ“ä½œç›¸å…³å–æ¶ˆ
			}
		}
	}
	
	private void FixedUpdate()
	{
		if (targetView != null)
		{
			// Inside FixedUpdate, Unity's Time.deltaTime returns the fixed step, so the 0.2 s
			// duration is counted in physics ticks.
			elapsedView += UnityEngine.Time.deltaTime;
			if (elapsedView < durationView)
			{
				// Eases from startView by offsetView over durationView; the light camera is copied
				// each tick so both cameras zoom together.
				carCamera.GetComponent<UnityEngine.Camera>().fieldOfView = Easing.OutCubic(elapsedView, (float)startView, offsetView, durationView);
				// section1ï¼šè¯¾ç¨‹æ¡æ·»åŠ ï¼ˆ2018.5.2ï¼‰
				lightCamera.GetComponent<UnityEngine.Camera>().fieldOfView = carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
				// end
			}
			else
			{
				// The last tick snaps to the exact target and clears the tween, so FixedUpdate
				// stops touching the field of view.
				carCamera.GetComponent<UnityEngine.Camera>().fieldOfView = (float)targetView;
				// section1ï¼šè¯¾ç¨‹æ¡æ·»åŠ ï¼ˆ2018.5.2ï¼‰
				lightCamera.GetComponent<UnityEngine.Camera>().fieldOfView = carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
				// end
				elapsedView = 0;
				targetView = null;
				startView = null;
			}
		}
	}
	
	private void OperateView()
	{
		float posY = 0;
		// å½“è§¦æ‘¸å±ä¸Šçš„ç‚¹å°‘äºŽ2ä¸ª
		if (UnityEngine.Input.touchCount < 2)
		{
			if (UnityEngine.Input.touchCount == 1)
			{
				// A moving finger inside the band rotates directly and returns, which skips the
				// coasting and pinch-reset code below.
				if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved)
				{
					touchArray[0] = touchArray[1];
					touchArray[1] = UnityEngine.Input.GetTouch(0).phase;
					posY = UnityEngine.Input.GetTouch(0).position.y;
					if (posY >= posYMin && posY <= posYMax)
					{
						// Horizontal axis is negated and scaled: an axis value of 0.5 gives
						// rotationX -1.5, which reviseView turns into an orbit of +1.5 degrees.
						rotationX = -UnityEngine.Input.GetAxis("Mouse X") * scaleRotationX;
						rotationY = UnityEngine.Input.GetAxis("Mouse Y") * scaleRotationY;
						reviseView();
						return;
					}
				}
				else if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Stationary)
				{
					touchArray[0] = touchArray[1];
					touchArray[1] = UnityEngine.Input.GetTouch(0).phase;
				}
				else
				{
					// Began, Ended or Canceled clears the phase history.
					touchArray[0] = UnityEngine.TouchPhase.Began;
					touchArray[1] = UnityEngine.TouchPhase.Began;
				}
			}
			else if (UnityEngine.Input.GetMouseButton(0))
			{
				posY = UnityEngine.Input.mousePosition.y;
				if (posY >= posYMin && posY <= posYMax)
				{
					rotationX = -UnityEngine.Input.GetAxis("Mouse X") * scaleRotationX;
					rotationY = UnityEngine.Input.GetAxis("Mouse Y") * scaleRotationY;
					reviseView();
					return;
				}
			}
			else
			{
				// NO-OPERATION
			}
			if (touchArray[0] != UnityEngine.TouchPhase.Ended && touchArray[1] == UnityEngine.TouchPhase.Ended)
			{
				rotationX *= 10;
			}
			// ç”±æ‹–æ‹½åˆ°åœæŒ‡æ—¶çš„å‡é€Ÿå› æ€¥å‰§å˜åŒ–å¯èƒ½ä¼šå¯¼è‡´ä¸æ­£å¸¸çš„åˆ‡æ¢ï¼Œæ‰€ä»¥è¿™é‡Œå°†å…¶è°ƒæ•´çš„æ˜¾è‘—ç‚¹
			if (UnityEngine.Input.touchCount == 0 && rotationX != 0)
			{
				// å†™æ­»æµ‹è¯•
				if (rotationX > 5f)
				{
					// Coasting speed is clamped to 5 degrees per frame in either direction.
					rotationX = 5f;
				}
				if (rotationX < -5f)
				{
					rotationX = -5f;
				}
				// tmpRotationValue keeps the sign from before the decay. The next line's factor
				// equals |rotationX| (divided by 0.1, then by 10), so each frame removes a fixed
				// share: 5 becomes 4.65, then about 4.32; below 1 the share drops to 3%, so 0.8
				// becomes 0.776.
				float tmpRotationValue = rotationX;
				// æ¨æµ‹å›ºå®šå¸§çŽ‡
				float tmpRotationAbs = UnityEngine.Mathf.Abs(rotationX / scalePosiontX / 10);
				// å½»åº•è§£å†³é«˜æ€§èƒ½çš„æ‰‹æœºï¼şè¿˜åŽŸï¼ˆæœ¬æ¥ä»¥ 60 FPS çš„æ ‡å‡†è¿›è¡Œç¼–å†™ï¼‰
				// å¤§å¤šæ•°ä»…æœ‰ 30~45fpsï¼›ç»Ÿä¸€é™é€Ÿï¼Œæ ‡å‡†çŸ«æ­£ï¼Œç”¨æµç•…æ˜¯çœå¿ƒï¼Œæ‰‹æœºå„å¼‚â˜ºSection2ï¼šè¯¾ç¨‹æ¡æ·»åŠ ï¼ˆ2018.4.28ï¼‰
				float reduceStep = 0.07f;
				if (UnityEngine.Mathf.Abs(rotationX) < 1.0f)
				{
					reduceStep = 0.03f;
				}
				if (rotationX > 0f)
				{
					rotationX -= reduceStep * tmpRotationAbs;
				}
				else
				{
					rotationX += reduceStep * tmpRotationAbs;
				}
				// The orbit continues only while the decayed value keeps its sign and the factor
				// is positive; otherwise the spin is zeroed. It uses -rotationX, the same
				// direction as a drag.
				if (tmpRotationValue * rotationX > 0 && tmpRotationAbs > 0)
				{
					carCamera.transform.RotateAround(this.transform.position, UnityEngine.Vector3.up, -rotationX);
				}
				else
				{
					rotationX = 0;
				}
			}
			
			// Any frame with fewer than two touches drops the pinch baseline, so a new pinch does
			// not jump from an old distance.
			oldDis = -1;
		}
		else
		{
			// GetTouch(1) is valid here because this branch runs only with two or more touches.
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved || UnityEngine.Input.GetTouch(1).phase == UnityEngine.TouchPhase.Moved)
			{
				UnityEngine.Vector2 posXY0 = UnityEngine.Input.GetTouch(0).position;
				UnityEngine.Vector2 posXY1 = UnityEngine.Input.GetTouch(1).position;
				float distance = UnityEngine.Vector2.Distance(posXY0, posXY1);
				if (oldDis > 0)
				{
					// ratio is old over new distance: spreading fingers from 200 to 250 px gives
					// 0.8 and narrows the field of view.
					float ratio = oldDis / distance;
					
					// Clamping rescales ratio so the product lands on the limit: at 20 with
					// minView 16, a ratio of 0.7 would give 14, so ratio becomes 0.8 and the view
					// becomes 16.
					if (carCamera.GetComponent<UnityEngine.Camera>().fieldOfView * ratio < minView)
					{
						ratio = minView / carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
					}
					else if (carCamera.GetComponent<UnityEngine.Camera>().fieldOfView * ratio > maxView)
					{
						ratio = maxView / carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
					}
					carCamera.GetComponent<UnityEngine.Camera>().fieldOfView = carCamera.GetComponent<UnityEngine.Camera>().fieldOfView * ratio;
					lightCamera.GetComponent<UnityEngine.Camera>().fieldOfView = carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
				}
				
				// The baseline is stored even on the first frame of a pinch, when no zoom is
				// applied.
				oldDis = distance;
			}
			else
			{
				// NO-OPERATION
			}
		}
	}
	
	private void BackgroundView()
	{
		// Drift runs only with no touch, no held left button and no mask showing; the ten-second
		// timer is paused too.
		if (UnityEngine.Input.touchCount == 0 && !UnityEngine.Input.GetMouseButton(0) && !isMask)
		{
			// æ–°æ–¹æ¡ˆä»£æ›¿(2018.6.26)
			if (isRotate)
			{
				// ä¸Šä¸‹å·¦å³æ—‹è½¬
				if (random4RotateUp.CompareTo(0) == 0 && random4RotateRight.CompareTo(0) == 0 && random4ViewField.CompareTo(0) == 0)
				{
					// If all three rates come out zero, yaw is forced to 1 so the camera never
					// sits still.
					random4RotateUp = 1;
				}
				// Yaw of 2 degrees per second times the rate, about the pivot's vertical axis.
				carCamera.transform.RotateAround(this.transform.position, UnityEngine.Vector3.up, UnityEngine.Time.deltaTime * 2 * random4RotateUp);
				// åˆ¤æ–­è§†é‡ŽèŒƒå›´ã€æ˜¯å¦éœ€è¦ä¸Šä¸‹é£˜åŠ¨æ¥æ˜¾ç¤ºå‡ºå•†åº—å¹¿å‘Šæ•ˆæžœ
				carCamera.GetComponent<UnityEngine.Camera>().fieldOfView += UnityEngine.Time.deltaTime * random4ViewField;
				// Field-of-view drift stops once it reaches either limit; it is not reversed.
				if (carCamera.GetComponent<UnityEngine.Camera>().fieldOfView <= minView)
				{
					random4ViewField = 0;
				}
				else if (carCamera.GetComponent<UnityEngine.Camera>().fieldOfView >= maxView)
				{
					random4ViewField = 0;
				}
				lightCamera.GetComponent<UnityEngine.Camera>().fieldOfView = carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
				// ä¸Šä¸‹æ—‹è½¬
				float nowAngle = UnityEngine.Mathf.Asin(carCamera.transform.position.y / UnityEngine.Vector3.Distance(carCamera.transform.position, this.transform.position)) / (UnityEngine.Mathf.PI / 180);
				// è½¦ä½“ä¸­å¿ƒ+1.5Yä½œä¸ºæ—‹è½¬ä¸­å¿ƒ
				carCamera.transform.RotateAround(this.transform.position + new UnityEngine.Vector3(0, 1.5f, 0),  carCamera.transform.right, UnityEngine.Time.deltaTime * 2 * random4RotateRight);
				// Pitching is about a point 1.5 above the pivot. Below minAngle the rate is made
				// positive and above maxAngle negative, so pitch bounces between the limits; a
				// zero rate stays zero.
				if (nowAngle <= minAngle)
				{
					random4RotateRight = UnityEngine.Mathf.Abs(random4RotateRight);
				}
				else if (nowAngle >= maxAngle)
				{
					random4RotateRight = -UnityEngine.Mathf.Abs(random4RotateRight);
				}
			}
			else
			{
				// å¹³ç§»
				if (random4PosX == 0 && random4PosY == 0)
				{
					// Same rule for panning: an all-zero pair becomes a rightward drift.
					random4PosX = 1;
				}
				// Lerp from a to a+d with t = deltaTime equals a + d·deltaTime, so the camera
				// moves about 0.08·rate units per second in x and 0.04·rate in y.
				carCamera.transform.localPosition = UnityEngine.Vector3.Lerp(carCamera.transform.localPosition, carCamera.transform.localPosition + new UnityEngine.Vector3(0.08f * random4PosX, 0.04f * random4PosY, 0), UnityEngine.Time.deltaTime);
			}
			// è®¡æ—¶å’Œé‡é‡‡é›†ä»£ç 
			timeBackground += UnityEngine.Time.deltaTime;
			// Every 10 s of unpaused drift, a new random background move is scheduled.
			if (timeBackground > 10)
			{
				timeBackground = 0;
				this.RandomBackgroundView();
			}
		}
	}

	private void RandomBackgroundView()
	{
		// Without a mask callback the cycle takes 1 s. With one, its return value for the argument
		// 0 sets the cycle length, and isMask pauses drift until the cycle ends.
		timeBackground = 0;
		float time = 1;
		if (delMask != null)
		{
			time = delMask(0);
			isMask = true;
		}
		// é®æŒ¡æ—¶é—´é—´éš”å³è¿‘é¡¾æ—¶é—´é—´éš”
		this.Invoke("RandomBackgroundViewHalfInvoke", time / 2);
		// The pose resets at half the time and new rates arrive at the full time, e.g. 0.5 s and 1
		// s. Invoke looks methods up by name, so these strings must match the method names.
		this.Invoke("RandomBackgroundViewInvoke", time);
	}
	
	// æ¢é’ˆ
	protected void RandomBackgroundViewHalfInvoke()
	{
		// åˆå§‹åŒ–ä½ç½®ä¸Žè§’åº¦
		carCamera.transform.localPosition = posInit;
		// Every reseed starts from the stored pose, so random moves do not build up.
		carCamera.transform.localEulerAngles = angleInit;
		// Integer Range(0, 2) returns 0 or 1: either a yaw of 0 to 180 degrees, or a pitch of 13
		// to 37 degrees about the raised pivot.
		int tmpPost = UnityEngine.Random.Range(0, 2);
		if (tmpPost == 0)
		{
			carCamera.transform.RotateAround(this.transform.position, UnityEngine.Vector3.up, UnityEngine.Random.Range(0f, 180f));
		}
		else
		{
			// ä»…ä¸Šä¸‹æ—‹è½¬
			carCamera.transform.RotateAround(this.transform.position + new UnityEngine.Vector3(0, 1.5f, 0), carCamera.transform.right, UnityEngine.Random.Range(13f, 37f));
		}
		// è§†é‡ŽèŒƒå›´åˆå§‹åŒ–è®¾å®šå€¼
		carCamera.GetComponent<UnityEngine.Camera>().fieldOfView = UnityEngine.Random.Range(minView - 5f * Constant.ratioWidth, maxView);
		// The lower bound is 5·ratioWidth below minView, so a reseed can start narrower than the
		// pinch limit allows.
		lightCamera.GetComponent<UnityEngine.Camera>().fieldOfView = carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
	}
	
	protected void RandomBackgroundViewInvoke()
	{
		// åˆ é™¤é®æŒ¡æ–‡æœ¬
		UnityEngine.GameObject objTipText = UnityEngine.GameObject.FindGameObjectWithTag("ItemMask");
		// Removes the first object tagged ItemMask, if there is one, before drift resumes.
		if(null != objTipText)
		{
			UnityEngine.Object.Destroy(objTipText);
		}
		// é®æŒ¡å®Œæˆåˆ¤æ–­
		isMask = false;
		// ç”Ÿäº§éšæœºéžå¯¹ç§°æ”»å‡»
		int attack = UnityEngine.Random.Range(1, 6);
		// Integer Range(1, 6) gives 1 to 5, so rotation is chosen 3 times in 5 and panning 2 times
		// in 5.
		if (attack <= 3)
		{
			isRotate = true;
			// ç”Ÿäº§å³æ—‹è½¬ä»£ç 
			random4RotateUp = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
			random4RotateRight = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
			random4ViewField = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
		}
		else
		{
			isRotate = false;
			// ç”Ÿäº§å·¦å³å¹³ç§»ä»£ç 
			random4PosX = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
			random4PosY = UnityEngine.Random.Range(-1, 2) * Constant.ratioWidth;
		}
	}
	
	// è®°å½•åˆå§‹åŒ–
	public void InitBackgroundView(UnityEngine.Vector3 posInit, UnityEngine.Vector3 angleInit)
	{
		// Only stored here; it takes effect at the next RandomBackgroundViewHalfInvoke.
		this.posInit = posInit;
		this.angleInit = angleInit;
	}
	
	private void reviseView()
	{
		// direction records the sign of the last horizontal drag; zero leaves it unchanged.
		if (rotationX > 0)
		{
			direction = -1;
		}
		else if (rotationX < 0)
		{
			direction = 1;
		}
        // è½¦å­æ—‹è½¬
		carCamera.transform.RotateAround(this.transform.position, UnityEngine.Vector3.up, -rotationX);
		// ç›¸æœºæ—‹è½¬
		if (UnityEngine.Mathf.Abs(rotationY) > 2f || UnityEngine.Mathf.Abs(rotationX) < 0.1f)
		{
			// Pitch applies only for a strong vertical drag (|rotationY| > 2) or an almost purely
			// vertical one (|rotationX| < 0.1). It is halved and clamped so that nowAngle -
			// tmpAngle stays in range: at 10 degrees with minAngle 7, a request of 5 becomes 3.
			float tmpAngle = rotationY / 2;
			
			float nowAngle = UnityEngine.Mathf.Asin(carCamera.transform.position.y / UnityEngine.Vector3.Distance(carCamera.transform.position, this.transform.position)) / (UnityEngine.Mathf.PI / 180);
			// è½¦ä½“ä¸­å¿ƒ+1.5Yä½œä¸ºæ—‹è½¬ä¸­å¿ƒ
			if (nowAngle - tmpAngle < minAngle)
			{
				tmpAngle = nowAngle - minAngle;
			}
			else if (nowAngle - tmpAngle > maxAngle)
			{
				tmpAngle = nowAngle - maxAngle;
			}
			carCamera.transform.RotateAround(this.transform.position + new UnityEngine.Vector3(0, 1.5f, 0),  carCamera.transform.right, -tmpAngle);
		}
	}

	public void Disabled()
	{
		// Only stops Update; a field-of-view tween already running in FixedUpdate still finishes.
		this.isEnabled = false;
	}
	
	// é»˜è®¤æ“ä½œçš„è§‚å¯Ÿæ—‹è½¬é¡µé¢
	public void Enabled()
	{
		// Keeps the current mode, with upgrade first, then operate, then background, and falls
		// back to operate if none is set; the result always has exactly one flag on.
		this.isEnabled = true;
		if (isUpgradeView)
		{
			isOperateView = false;
			isBackgroundView = false;
			isUpgradeView = true;
		}
		else if (this.isOperateView)
		{
			isOperateView = true;
			isBackgroundView = false;
			isUpgradeView = false;
		}
		else if (this.isBackgroundView)
		{
			isOperateView = false;
			isBackgroundView = true;
			isUpgradeView = false;
		}
		else
		{
			isOperateView = true;
			isBackgroundView = false;
			isUpgradeView = false;
		}
	}

	public void StopView()
	{
		// Ends any coasting spin immediately.
		rotationX = 0f;
	}

	public float RotationX{
		get{
			return rotationX;
		}
		set{
			rotationX = value;
		}
	}
	
	// é»˜è®¤æ“ä½œè§†å›¾
	public void ShowOperateView()
	{
		this.isEnabled = true;
		this.isOperateView = true;
		this.isBackgroundView = false;
		this.isUpgradeView = false;
	}

	// è‡ªä¸»è§‚å¯Ÿæ¨¡å¼
	public void ShowBackgroundView(Constant.FloatIntDelegate delMask)
	{
		// Stores the mask callback for later cycles and seeds rates through Invoke with zero
		// delay; this first seed shows no mask and does not reset the pose.
		this.delMask = delMask;
		this.isEnabled = true;
		this.isOperateView = false;
		this.isBackgroundView = true;
		this.isUpgradeView = false;
		timeBackground = 0;
		this.Invoke("RandomBackgroundViewInvoke", 0);
	}

	// è‡ªä¸»è§‚å¯Ÿæ¨¡å¼
	public void ShowUpgradeView()
	{
		this.isEnabled = true;
		this.isOperateView = false;
		this.isBackgroundView = false;
		this.isUpgradeView = true;
	}

	public bool IsUpgradeView {
		get {
			return isUpgradeView;
		}
		set {
			isUpgradeView = value;
		}
	}

	public void ResetFieldOfViewRange(float minView, float maxView)
	{
		// Takes unscaled values and divides them by ratioWidth, matching the scaling done in
		// Start.
		this.minView = minView / Constant.ratioWidth;
		this.maxView = maxView / Constant.ratioWidth;
	}

	public void ResetAngleRange(float minAngle, float maxAngle)
	{
		this.minAngle = minAngle;
		this.maxAngle = maxAngle;
	}

	public bool IsEnabled {
		get {
			return this.isEnabled;
		}
	}

	/// <summary>
	/// The value must be non-null, since the cast on the next lines fails for null. The tween
	/// starts from the current field of view, so the offset is the remaining distance.
	/// </summary>
	public float? TargetView {
		set {
			this.targetView = value;
			this.startView = carCamera.GetComponent<UnityEngine.Camera>().fieldOfView;
			this.offsetView = (float)this.targetView - (float)this.startView;
		}
	}

	public void ShowMaxView()
	{
		// Eases to minView, the narrowest field of view.
		this.TargetView = this.minView;
	}

	public void ShowMiddleView()
	{
		// Eases to the midpoint of the range, e.g. 16 and 25 give 20.5.
		this.TargetView = (this.minView + this.maxView) / 2;
	}
}
