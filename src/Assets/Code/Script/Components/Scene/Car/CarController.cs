/*
 * Runs the car-selection screen: Awake points each CarView button delegate at a handler here,
 * Create instantiates the prefab and calls Init to store the CommonController most handlers use,
 * and Start then registers the controller and checks the daily test-drive chance. Handlers move
 * the selected car index in GameSettings, buy or repaint cars, open upgrade, store and task
 * panels, and leave by replacing scenes. Several actions run their work through Invoke by method
 * name after a short delay, so renaming those methods breaks them without a compile error.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarController : AbstractController
{
	CarView carView;
	public static bool showAfterWin = false;

	CommonController commonController;
	CarPaintController carPaintController;
	
	List<ItemLevelWidget> itemLevelList = new List<ItemLevelWidget>();
	
	int showIndex = -1;
	
	ChapterInfo chapterInfo;
	
	UIEventListener.VoidDelegate delShowCarSelect;
	
	public static bool TestMotor;
	
	void Awake () {
		carView = GetComponent<CarView>();
		carView.delSelectPrev = SelectPrev;
		carView.delSelectNext = SelectNext;
		carView.delBuyCar = BuyCar;
		carView.delChangePaint = ChangePaint;
		carView.delSwitchPaint = SwitchPaint;
		carView.delUpgrade = Upgrade;
		carView.delContinue = Continue;
		carView.delMain = ShowMain;
		
		carView.delBuyDuoBao = ShowDuoBao;
		carView.delTask = ShowTask;
		carView.delShop = ShowShop;
		carView.delBuyCarPackage = ShowCarPackage;
		carView.delTestDrive = TestDirve;
		
	}
	
	/// <summary>
	/// Runs after Create has called Init, so commonController is already set when it is passed to
	/// the view here.
	/// </summary>
	void Start () {
		PushView(this);
		
		carView.SetNeededController(this,commonController);
		
		RefreshLaunchTime();
	}
	
	public override void Update()
	{
		base.Update();
	}
	void OnApplicationPause(bool isPause)
	{
		// Re-checks the day only on resume, not on pause.
		if(!isPause)
		{
			RefreshLaunchTime();
		}
	}
	public static bool showAfterWinTest = false;
	
	void TestDirve(GameObject button)
	{
		// A value of 1 means today's chance is still available; otherwise the button is hidden and
		// the player is told the chance is used.
		if(GameSettings.HasTestChance == 1)
		{
			Invoke("TestDirveInvoke",0.1f);
		}
		else {
			carView.btnTestDrive.Hide();
			ComponentConstant.CreateAlert(commonController,this,i18n.GetString(StringData.STR_TEST_DRIVE_USED));
		}
	}
	
	protected void TestDirveInvoke()
	{
       if(LevelInfoModel.PlayLevelTest()){
		    CarView.entry=(int)CarView.EntryEnum.test;
	   		commonController.HideCarView();
			MotorInfo info;
			LevelInfo level;
			LevelInfoModel.Test(out info,out level);
			VehicleInfo data = new VehicleInfo(true,GameSettings.HeroName,GameSettings.HeroHead,info);
			GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().HidePanMain();
			// delShowCarSelect was set in Init to this class's TestDirve handler.
			TestDrivecontroller.Create(level,info,delShowCarSelect,commonController);
		}
			 
	}
	
	/// <summary>
	/// Steps back one car, wrapping to the last car of the previous class; the class index changes
	/// before its count is read, so the count is for the new class.
	/// </summary>
	public void SelectPrev(GameObject button)
	{
		int carItem = GameSettings.IndexCarItem;
		carItem--;
		if(carItem < 0)
		{
			GameSettings.SubIndexCarClass();
			carItem = MotorInfoModel.GetClassSubCount(GameSettings.IndexCarClass) - 1;
		}
		GameSettings.IndexCarItem = carItem;
		
		carView.UpdateCarInfo();
	}
	/// <summary>
	/// Steps forward, wrapping to car 0 of the next class; with 3 cars in a class, index 2 becomes
	/// 3, which is not below 3, so the class advances.
	/// </summary>
	public void SelectNext(GameObject button)
	{
		int carItem = GameSettings.IndexCarItem;
		carItem++;
		if(carItem >= MotorInfoModel.GetClassSubCount(GameSettings.IndexCarClass))
		{
			GameSettings.AddIndexCarClass();
			carItem = 0;
		}
		GameSettings.IndexCarItem = carItem;
		
		carView.UpdateCarInfo();
	}
	/// <summary>
	/// Asks for confirmation showing the price and car name; confirming calls DelBuy, which passes
	/// BuyCarSuccess to the purchase.
	/// </summary>
	public void BuyCar(GameObject button)
	{
		MotorInfo info = MotorInfoModel.GetSelected();
		BuyInfo buyInfo = BuyInfoModel.GetInfo(info.BuyId);
		Debug.Log(info.Id);
		ComponentConstant.CreateDialog(commonController,this,string.Format(i18n.GetString(455),buyInfo.Currency,i18n.GetString(info.NameId)), DelBuy);
		
	}
	void DelBuy(GameObject button)
	{
		MotorInfo info = MotorInfoModel.GetSelected();
		BuyInfoModel.Buy(info.BuyId,i18n.GetString(info.NameId),this ,BuyCarSuccess);
	}
	/// <summary>
	/// Reads the selection again, so it unlocks whichever car is selected when the purchase
	/// completes.
	/// </summary>
	void BuyCarSuccess(GameObject button){
		MotorInfo info = MotorInfoModel.GetSelected();
		GameSettings.UnlockCar(info);
		carView.ShowCarLocked(info);
		TitleBarInfoWidget.UpdateDataAfterGetReward();
		commonController.EnableView();
	}
	
	public void ChangePaint(GameObject button)
	{
		carView.Show4Paint();
		carPaintController = CarPaintController.Create(commonController,BuyCar);
	}
	
	/// <summary>
	/// Ignored while the upgrade view is open; otherwise it toggles between the paint view and the
	/// normal view.
	/// </summary>
	public void SwitchPaint(GameObject button)
	{
		if(carView.IsUpgradeView)
			return ;
		
		if(carView.IsPaintView)
		{
			if(carPaintController)
				carPaintController.Back(button);
				
		}
		else
			ChangePaint(button);
	}
	
	/// <summary>
	/// LaunchTime holds seconds counted from DateTime's zero value, and the check compares whole
	/// day numbers, so crossing midnight is enough: stored day 100 and current day 101 give subDay
	/// 1, which stores now and restores the chance.
	/// </summary>
	void RefreshLaunchTime()
	{
		System.DateTime now  = System.DateTime.Now;
		System.TimeSpan goSpan = new System.TimeSpan(now.Ticks);
		double secs = goSpan.TotalSeconds;
		
		double launchSecs = System.Convert.ToDouble(GameSettings.LaunchTime);
		System.DateTime launchTime = new System.DateTime().AddSeconds(launchSecs);
		int subDay = (now - new System.DateTime()).Days - (launchTime - new System.DateTime()).Days;
		if(subDay > 0)
		{
			GameSettings.LaunchTime = secs.ToString();
			GameSettings.RecoverTestChance();
			carView.btnTestDrive.Enabled();
		}
		
	}
	
	
	public void Upgrade(GameObject button)
	{
		// The upgrade panel is created only when the view agrees to switch to upgrade mode.
		if(carView.Show4Upgrade()){
		Invoke("UpgradeInvoke",0.1f);
		}
	}
	void CheckNeedDuoBao(GameObject btn)
	{
		commonController.ShowCarView();
	}
	
	protected void UpgradeInvoke()
	{
		carView.ObjCarUpgrade = CarUpgradeController.Create(carView.UpdateCarInfo,carView.ShowEffectUpgradePerformance);
	}
	
	public void Continue(GameObject button)
	{
		if(CheckPerformance())
			ContinueDel(button);
	}
	public void ContinueDel(GameObject button)
	{
		Invoke("ContinueDelInvoke",0.1f);
	}
	protected void ContinueDelInvoke()
	{
		// The first continue plays the guide level and marks it done; later ones go to the level
		// scene.
		if(!GameSettings.GuideFinished4Key){
			LevelInfoModel.PlayLevelGuide(true);
			GameSettings.GuideFinished4Key=true;
		}else{
		     SceneConstant.ReplaceScene(this,SceneIdentity.Primary,SceneIdentity.Level);
		}
		
	}
	
	void ShowMain(GameObject button)
	{
		carView.MoveOut();
		Invoke("ShowMainInvoke",0.01f);
	}
	protected void ShowMainInvoke()
	{
			SceneConstant.ReplaceScene(this,SceneIdentity.Car,SceneIdentity.Level);
	}
	
	/// <summary>
	/// Only drift mode has a requirement, a Control value of at least VAL_MIN_CONTROL; a failing
	/// check makes Continue do nothing.
	/// </summary>
	private bool CheckPerformance()
	{
		LevelInfo levelInfo = LevelInfoModel.GetSelected();
		if(levelInfo.ModeInfo.Id== ModeInfoData.MODE_DRIFT)
		{
			MotorInfo motorInfo = MotorInfoModel.GetSelected();
			if(motorInfo.Control >= GameData.VAL_MIN_CONTROL)
			{
				return true;
			}
			return false;
		}
		else if(levelInfo.ModeInfo.Id == ModeInfoData.MODE_IMPACT)
		{
			return true;
		}
		else {
			return true;
			
		}
	}
	
	protected void StartGameInvoke()
	{
	}
	protected void StartGameDel(GameObject button)
	{
		StartGameInvoke();
	}
	
	public void Init(CommonController controller)
	{
		delShowCarSelect = carView.delTestDrive;
		commonController = controller;
		if(commonController)
			commonController.ShowOperateView();
		carView.carShowWidget = commonController.carShowWidget;
		
		// When this screen is opened with showAfterWinTest set, the test drive reopens once and
		// the flag is cleared.
		if(showAfterWinTest && LevelInfoModel.PlayLevelTest()){
		     showAfterWinTest = false;
		     GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().HidePanMain();
		 	LevelInfo levelTest;
			MotorInfo info;
			LevelInfoModel.Test(out info,out levelTest);
			TestDrivecontroller.Create(levelTest,info,delShowCarSelect,commonController);
		   }
		
		if(showAfterWin)
		{
			showAfterWin = false;
		}
			
	}
	void ShowDuoBao(GameObject button)
	{
		AbstractController controller = DuoBaoController.Create();
		PushView(controller);
		
	}
	void ShowTask(GameObject button)
	{
		TaskController.Create(this,(int)TaskController.TaskEnum.DEFAULT,CarView.UpdateTaskCount);
	}
	void ShowShop(GameObject button)
	{
		StoreController.Create(this,(int)StoreController.StoreEnum.DEFAULT,commonController);
	}
	void ShowCarPackage(GameObject button)
	{
		StoreController.Create(this,(int)StoreController.StoreEnum.CAR_PACK,commonController);
	}
	
	public override void Back (GameObject button )
	{
		carView.MoveOut();
		Invoke("BackInvoke",0.1f);
	}
	
	protected void BackInvoke()
	{
		SceneConstant.ReplaceScene(this,SceneIdentity.Car,SceneIdentity.Primary);
	}
	
	/// <summary>
	/// Awake runs during Instantiate, so the view delegates exist before Init copies delTestDrive.
	/// </summary>
	public static void Create(CommonController commonController)
	{
		GameObject prefab = Instantiate(Resources.Load("Prefabs/View/ViewCar")) as GameObject;
		CarController controller = prefab.GetComponent<CarController>();
		controller.Init(commonController);
	}
	
	void BeforeDuoBao(GameObject button ){
	}
	
}
