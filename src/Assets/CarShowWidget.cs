/*
 * Drives the 3D showroom: it swaps the displayed car model, applies paints to the car and the
 * rider body, and moves the camera and car between a normal framing and an upgrade framing.
 * ViewUpgrade and ViewNormal record start values and per-value deltas. Update then calls
 * UpdateCarView every frame, which eases those values over half a second and keeps carShow's mouse
 * rotation disabled until the move ends. Each time the main camera's field of view changes, it is
 * copied to lightCamera so both cameras keep the same framing. The two Reset methods place this
 * widget, toggle the garage and platform, and set carShow's zoom and angle limits.
 */
using UnityEngine;

public class CarShowWidget : AbstractWidget
{
    public GameObject carView;
    public RotateWithMouse carShow;
    public GameObject carCube;
    public GameObject garage;
    public GameObject platform;

    // Image Effect Areas
    public GameObject imgShadow;

    // camera
    public GameObject mainCamera;
    public GameObject lightCamera;
    public GameObject PlayerBody;

    /// <summary>
    /// Start values for the tween that UpdateCarView reads. After ViewUpgrade they hold the
    /// pre-upgrade pose, which ViewNormal later returns to.
    /// </summary>
    private Vector3 mainCameraPos;  //临时存储照相机的转换信息
    private Vector3 mainCameraEuler;
    private float mainCameraView;
    private Vector3 carViewPos;
    private Vector3 carViewParentEuler;
    private Vector3 carViewEuler;

    /// <summary>
    /// Each delta is the target minus the start value. UpdateCarView passes it to Easing.OutCubic
    /// as the change, next to the matching start value.
    /// </summary>
    private Vector3 deltaMainCameraPos;
    private float deltaMainCameraView;
    private Vector3 deltaCarViewPos;
    private Vector3 deltaCarViewParentEuler;
    private Vector3 deltaCarViewEuler;

    /// <summary>
    /// Applied by ResetCarView4BackgroundView to this widget's own transform, not to the camera.
    /// </summary>
    static private Vector3 CAMERA_POS_BACKGROUND = new Vector3(-50f, 17f, 45f);
    static private Vector3 CAMERA_ROT_BACKGROUND = new Vector3(9f, 143f, 0f);
    static private Vector3 PLAYER_POS_BACKGROUND = new Vector3(-35f, 17f, 35f);
    static private Vector3 PLAYER_ROT_BACKGROUND = new Vector3(-20f, -80f, 0f);
    /// <summary>
    /// A field of view of 35 gives carShow a zoom range of 30 to 40.
    /// </summary>
    static private int CAMERA_VIEW_FIELD_BACKGROUND = 35;
    static private float CAMERA_ANGLE_MIN_BACKGROUND = 13;
    static private float CAMERA_ANGLE_MAX_BACKGROUND = 45;

    static private Vector3 CAMERA_POS_OPERATE = new Vector3(-27f, 11.5f, 29.3f);
    static private Vector3 CAMERA_ROT_OPERATE = new Vector3(9f, 143f, 0f);
    /// <summary>
    /// A field of view of 40 gives carShow a zoom range of 35 to 45.
    /// </summary>
    static private int CAMERA_VIEW_FIELD_OPERATE = 40;
    static private float CAMERA_ANGLE_MIN_OPERATE = 13;
    static private float CAMERA_ANGLE_MAX_OPERATE = 45;

    /// <summary>
    /// A value above 0 means a tween is running. UpdateCarView sets both this and the elapsed time
    /// back to 0 when the tween finishes.
    /// </summary>
    private float duration2CarUpgrade ;//升级界面持续时间
    private float elapsed2CarUpgrade ;


    void Awake()
    {
        this.AdaptView();
    }

    /// <summary>
    /// The field of view is divided in place, so this relies on Unity calling Start only once per
    /// instance.
    /// </summary>
    override public void Start()
    {
        // 双镜头的居中问题
        this.mainCamera.GetComponent<Camera>().fieldOfView /= Constant.ratioChanged;
        this.lightCamera.GetComponent<Camera>().fieldOfView = this.mainCamera.GetComponent<Camera>().fieldOfView;
    }
	
	// Update is called once per frame
	void Update()
    {
        // Advances any tween started by ViewUpgrade or ViewNormal; without a tween it does
        // nothing.
        this.UpdateCarView();    
	}

    /// <summary>
    /// 改变当前显示的车辆
    /// </summary>
    /// <param name="motorInfo">Info.</param>
    public void ShowCar(MotorInfo motorInfo)
    {
        // The new car is created at carCube's local pose. carCube is then destroyed and replaced
        // by the new car, so the next ShowCar or UpdateCarPaint acts on the current model.
        Transform parentTransform = this.carCube.GetComponent<Transform>();

        GameObject car = MotorFacotry.CreateViewCar(motorInfo.Alias, parentTransform.localPosition, parentTransform.localRotation);

        if (!car.GetComponent<Rigidbody>())
        {
            car.AddComponent("Rigidbody");
        }

        // Kinematic with no gravity, so physics cannot move the display car.
        car.GetComponent<Rigidbody>().useGravity = false;
        car.GetComponent<Rigidbody>().isKinematic = true;

        // Reparenting happens before the fixed scale and position are set, so those values apply
        // in the parent's local space.
        car.GetComponent<Transform>().parent = parentTransform.parent;

        //缩放
        car.transform.localScale = new Vector3(10f, 10f, 10f);
        car.transform.localPosition = new Vector3(-0.66f, -5.5f, 0.0192f);

        // 如果PlatForm是开启状态，清除自身阴影
        if (this.platform.activeSelf)
        {
            // The Shadow child is removed only while the platform is active. In the background
            // view the platform is off, so the car keeps its shadow.
            Transform shadow = car.transform.FindChild("Shadow");
            if (null != shadow)
            {
                GameObject.Destroy(shadow.gameObject);
            }
        }

        MaterialFactory.SetupForView(car, motorInfo.PaintCurrent);

        // The rider body is repainted from the saved GameSettings.YiFuPaint index on every car
        // change.
        YiFuPaintInfo info = YiFuPaintInfoModel.GetPaintInfoByIndex(GameSettings.YiFuPaint);

        MaterialYiFuFactory.SetupForView(PlayerBody, info);

        GameObject.Destroy(this.carCube);

        this.carCube = car;
    }

    public void UpdateCarPaint(PaintInfo info)
    {
        // Relies on carCube already pointing at the shown car, which ShowCar guarantees after its
        // first call.
        MaterialFactory.SetupForView(this.carCube, info);
    }

    public void UpdateYiFuPaint(YiFuPaintInfo info)
    {

        Debug.Log(info.Id + "motorInfo.YiFuPaintCurrent");
        MaterialYiFuFactory.SetupForView(this.PlayerBody, info);
    }
 
    public bool ViewUpgrade()
    {
        // The switch happens only when carShow.IsEnabled. UpdateCarView disables carShow during a
        // tween, and the caller gets false when nothing was started.
        if (this.carShow.IsEnabled)
        {
            // 保存车辆、环境坐标信息
            mainCameraPos = mainCamera.transform.localPosition;
            mainCameraEuler = mainCamera.transform.localEulerAngles;
            mainCameraView = mainCamera.GetComponent<Camera>().fieldOfView;

            carViewPos = carView.transform.localPosition;
            carViewParentEuler = carView.transform.localEulerAngles;
            carViewEuler = this.carShow.transform.localEulerAngles;

            //计算相应坐标变化
            mainCamera.transform.localEulerAngles = new Vector3(6.856901f, 121.9393f, 358.2538f);
            deltaMainCameraPos = new Vector3(-75f, 16f, 52f) - mainCameraPos;
            deltaMainCameraView = 15f / Constant.ratioChanged - mainCameraView;
            deltaCarViewPos = new Vector3(0f, 0f, 0f) - carViewPos;
            deltaCarViewParentEuler = new Vector3(0f, 0f, 0f) - carViewParentEuler;
            deltaCarViewEuler = new Vector3(0f, 0f, 0f) - carViewEuler;
            
            //动画
            duration2CarUpgrade = .5f;
            elapsed2CarUpgrade = 0f;

        	this.carShow.IsUpgradeView = true;
        }
        return this.carShow.IsEnabled;
    }

    public bool ViewNormal()
    {   
        if (this.carShow.IsEnabled)
        {
            //计算页面变化坐标信息
            mainCamera.transform.localEulerAngles = mainCameraEuler;
            deltaMainCameraPos = mainCameraPos - mainCamera.transform.localPosition;
            deltaMainCameraView = mainCameraView - mainCamera.GetComponent<Camera>().fieldOfView;
            deltaCarViewPos = carViewPos - carView.transform.localPosition;
            deltaCarViewParentEuler = carViewParentEuler - carView.transform.localEulerAngles;
            deltaCarViewEuler = carViewEuler - this.carShow.transform.localEulerAngles;

            // 保存车辆、环境坐标信息
            mainCameraPos = mainCamera.transform.localPosition;
            mainCameraEuler = mainCamera.transform.localEulerAngles;
            mainCameraView = mainCamera.GetComponent<Camera>().fieldOfView;

            carViewPos = carView.transform.localPosition;
            carViewParentEuler = carView.transform.localEulerAngles;
            carViewEuler = this.carShow.transform.localEulerAngles;

            //动画
            duration2CarUpgrade = .5f;
            elapsed2CarUpgrade = 0f;

        	this.carShow.IsUpgradeView = false;
        }
        return this.carShow.IsEnabled;
    }

    public void UpdateCarView()
    {
        // The elapsed time grows by Time.deltaTime each frame. While it is below the duration,
        // every component is eased again from the stored start value and delta.
        if (duration2CarUpgrade > 0)
        {
            elapsed2CarUpgrade += Time.deltaTime;
            if (elapsed2CarUpgrade < duration2CarUpgrade)
            {
                // Called on every tween frame so mouse rotation cannot fight the eased transforms;
                // RotationX is zeroed each frame as well.
                this.carShow.Disabled();
                this.carShow.RotationX = 0f;

                Vector3 resultPos;
                resultPos = new Vector3();

                var time = elapsed2CarUpgrade;

                resultPos.x = Easing.OutCubic(time, mainCameraPos.x, deltaMainCameraPos.x, duration2CarUpgrade);
                resultPos.y = Easing.OutCubic(time, mainCameraPos.y, deltaMainCameraPos.y, duration2CarUpgrade);
                resultPos.z = Easing.OutCubic(time, mainCameraPos.z, deltaMainCameraPos.z, duration2CarUpgrade);
                this.mainCamera.transform.localPosition = resultPos;
                this.mainCamera.GetComponent<Camera>().fieldOfView = Easing.OutCubic(time, mainCameraView, deltaMainCameraView, duration2CarUpgrade);

                // 双镜头的居中问题
                this.lightCamera.GetComponent<Camera>().fieldOfView = this.mainCamera.GetComponent<Camera>().fieldOfView;

                resultPos.x = Easing.OutCubic(time, carViewPos.x, deltaCarViewPos.x, duration2CarUpgrade);
                resultPos.y = Easing.OutCubic(time, carViewPos.y, deltaCarViewPos.y, duration2CarUpgrade);
                resultPos.z = Easing.OutCubic(time, carViewPos.z, deltaCarViewPos.z, duration2CarUpgrade);
                this.carView.transform.localPosition = resultPos;

                // resultPos is reused here for Euler angles. carView's rotation and carShow's
                // rotation are eased separately.
                resultPos.x = Easing.OutCubic(time, carViewParentEuler.x, deltaCarViewParentEuler.x, duration2CarUpgrade);
                resultPos.y = Easing.OutCubic(time, carViewParentEuler.y, deltaCarViewParentEuler.y, duration2CarUpgrade);
                resultPos.z = Easing.OutCubic(time, carViewParentEuler.z, deltaCarViewParentEuler.z, duration2CarUpgrade);
                this.carView.transform.localEulerAngles = resultPos;

                resultPos.x = Easing.OutCubic(time, carViewEuler.x, deltaCarViewEuler.x, duration2CarUpgrade);
                resultPos.y = Easing.OutCubic(time, carViewEuler.y, deltaCarViewEuler.y, duration2CarUpgrade);
                resultPos.z = Easing.OutCubic(time, carViewEuler.z, deltaCarViewEuler.z, duration2CarUpgrade);
                this.carShow.transform.localEulerAngles = resultPos;
            }
            else
            {
                // Once the elapsed time reaches the duration, rotation control returns and both
                // timers reset, which ends the tween.
                this.carShow.Enabled();
                elapsed2CarUpgrade = 0;
                duration2CarUpgrade = 0;
            }
        }
    }

    override public void Hide()
    {
        this.carView.SetActive(false);
    }

    override public void Show()
    {
        // Activates only when inactive; calling Show repeatedly has no further effect.
        if (!this.carView.activeSelf)
        {
            this.carView.SetActive(true);
        }
    }

    override public void OutView()
    {
        // Moves the car view 100 units up instead of deactivating it, so its objects stay active.
        // InView puts it back at the local origin.
        this.carView.transform.localPosition = new Vector3(0, 100, 0);
    }

    override public void InView()
    {
        this.carView.transform.localPosition = new Vector3(0, 0, 0);
    }

    override public void Disabled()
    {
        // Forwards to carShow, which is also disabled automatically during each tween.
        this.carShow.Disabled();
    }

    override public void Enabled()
    {
        this.carShow.Enabled();
    }
        
    public void ResetCarView4BackgroundView()
    {
        // This widget is placed at the background pose, and carShow receives the same pose through
        // InitBackgroundView before StopView.
        this.transform.localPosition = CAMERA_POS_BACKGROUND;
        this.transform.localEulerAngles = CAMERA_ROT_BACKGROUND;

        this.carShow.InitBackgroundView(CAMERA_POS_BACKGROUND, CAMERA_ROT_BACKGROUND);
        this.carShow.StopView();

        this.Show();
        this.garage.SetActive(true);
        // The platform is turned off here, so later ShowCar calls keep the car's Shadow child.
        this.platform.SetActive(false);

        this.mainCamera.GetComponent<Camera>().fieldOfView = CAMERA_VIEW_FIELD_BACKGROUND / Constant.ratioChanged;

        // 双镜头的居中问题
        this.lightCamera.GetComponent<Camera>().fieldOfView = this.mainCamera.GetComponent<Camera>().fieldOfView;

        this.carShow.ResetFieldOfViewRange(CAMERA_VIEW_FIELD_BACKGROUND - 5, CAMERA_VIEW_FIELD_BACKGROUND + 5);
        // Limits the camera angle to 13 to 45 for user rotation in this view.
        this.carShow.ResetAngleRange(CAMERA_ANGLE_MIN_BACKGROUND, CAMERA_ANGLE_MAX_BACKGROUND);
    }

	/// <summary>
	/// Reset the Camera with Unity's Coordinate that facing for operate UI
	/// </summary>
    public void ResetCarView4OperateView()
    {
        this.transform.localPosition = CAMERA_POS_OPERATE;
        this.transform.localEulerAngles = CAMERA_ROT_OPERATE;

        // Unlike the background reset, carShow gets no InitBackgroundView call here.
        this.carShow.StopView();

        this.Show();
        this.garage.SetActive(true);
        // The platform is turned on, so later ShowCar calls strip the car's Shadow child.
        this.platform.SetActive(true);

        this.mainCamera.GetComponent<Camera>().fieldOfView = CAMERA_VIEW_FIELD_OPERATE / Constant.ratioChanged;

        // 双镜头的居中问题
        this.lightCamera.GetComponent<Camera>().fieldOfView = this.mainCamera.GetComponent<Camera>().fieldOfView;

        this.carShow.ResetFieldOfViewRange(CAMERA_VIEW_FIELD_OPERATE-5, CAMERA_VIEW_FIELD_OPERATE+5);
        this.carShow.ResetAngleRange(CAMERA_ANGLE_MIN_OPERATE, CAMERA_ANGLE_MAX_OPERATE);
    }

	/// <summary>
    /// Shows the operate view.
	/// </summary>
    public void ShowOperateView()
    {
        this.carShow.ShowOperateView();
    }

	/// <summary>
    /// Shows the background view.
	/// </summary>
    public void ShowBackgroundView(Constant.FloatIntDelegate delMask)
    {
        // delMask is passed on to carShow unchanged.
        this.carShow.ShowBackgroundView(delMask);
    }

	/// <summary>
    /// Shows the upgrade view.
	/// </summary>
    public void ShowUpgradeView()
    {
        this.carShow.ShowUpgradeView();
    }
}
