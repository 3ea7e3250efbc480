/*
 * Runs a test-drive race with a car the player may not own. Create instantiates the view prefab
 * beside the panel root and copies the root's rotation. Init wires the LevelDetailView so its
 * select-car button calls StartTest. Start pushes this controller onto the garage CarController's
 * view stack. StartTest spends a daily test chance and hands a VehicleInfo, built from the hero's
 * name, head and the given MotorInfo, to RaceManager. Back restores the garage view and destroys
 * this object.
 */
using UnityEngine;

// 试驾界面控制器：用未解锁的赛车跑一场试驾关卡
public class TestDrivecontroller : AbstractController
{
	// 每日试驾次数
	const int COUNT_TEST_CHANCE = 2;

	// 试驾赛车信息，RaceManager按其涂装创建主角赛车
	public static VehicleInfo vehicleinfo;

	LevelDetailView levelDetailView;
	CommonController commonController;

	LevelInfo levelInfo;
	MotorInfo motorInfo;

	void Awake () {
		levelDetailView = GetComponent<LevelDetailView>();
	}

	void Start () {
		// 压入车库界面，由标题栏返回键退回
		GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarController>().PushView(this);
	}

	void Init (LevelInfo level, MotorInfo info, CommonController commonController) {
		this.levelInfo = level;
		this.motorInfo = info;
		this.commonController = commonController;

		levelDetailView.parentController = this;
		levelDetailView.SetLevelInfo(level);
		levelDetailView.SetDelSelectCar(StartTest);
	}

	void StartTest (GameObject button) {
		// CountTestChance goes up by one on each start while HasTestChance is 1, and UseTestChance
		// is called once the count reaches COUNT_TEST_CHANCE (2). With a fresh counter, that
		// happens on the second start.
		if(GameSettings.HasTestChance == 1)
		{
			GameSettings.CountTestChance = GameSettings.CountTestChance + 1;
			if(GameSettings.CountTestChance >= COUNT_TEST_CHANCE)
			{
				GameSettings.UseTestChance();
			}

			// The static vehicleinfo is filled in before StartLevel runs. The race is sized by the
			// level's PlayerArray length.
			CarController.TestMotor = true;
			vehicleinfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, motorInfo);
			RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelInfo), vehicleinfo, levelInfo.PlayerArray.Length);
		}
		else {
			ComponentConstant.CreateAlert(commonController, this, i18n.GetString(StringData.STR_TEST_DRIVE_USED));
		}
	}

	/// <summary>
	/// Shows the garage main panel and car view again before removing this controller from the view
	/// stack and destroying its object at once.
	/// </summary>
	public override void Back (GameObject button) {
		GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().ShowPanMain();
		commonController.ShowCarView();

		Remove();
		DestroyImmediate(gameObject);
	}

	public static AbstractController Create(LevelInfo level, MotorInfo info, UIEventListener.VoidDelegate delShowCarSelect, CommonController commonController)
	{
		GameObject prefab = Instantiate(Resources.Load(Constant.RES_VIEW_TEST)) as GameObject;
		GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		prefab.transform.parent = panelRoot.transform.parent;
		prefab.transform.localPosition = new Vector3(0, 0f, 0f);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);
		prefab.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

		TestDrivecontroller controller = prefab.GetComponent<TestDrivecontroller>();
		controller.Init(level, info, commonController);
		return controller;
	}
}
