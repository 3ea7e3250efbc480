/*
 * Routes analytics calls for events, levels, payments and item use through one shared
 * UMengInterface object. It also holds the event IDs and label strings that callers pass to those
 * calls. The Instance getter creates the object lazily, and every static method below forwards its
 * arguments unchanged to it, so callers never create or hold an implementation themselves. In the
 * code shown, that object is always a UMengEditor, so each call ends in a log line or a fixed
 * return value.
 */
using UnityEngine;

public class UMengConstant {
	/// <summary>
	/// Shared by every static call; it stays null until Instance is first read, then keeps the same
	/// object for the life of the program.
	/// </summary>
	private static UMengInterface umengImp;
	
	public static UMengInterface Instance {
		get {
			// The first read of Instance, from any static method, creates the object and later
			// reads reuse it, so no call needs an earlier setup step.
			if(umengImp == null) {
				umengImp = new UMengEditor();
			}
			
			return umengImp;
		}
	}
	
	////////////////////////////// 事件ID //////////////////////////////

	// 关卡解锁并制定类型
	public const string EVENT_ID_LEVEL_UNLOCK_BY_COIN	= "LevelUnlockByCoin";

	////////////////////////////// 在线参数 //////////////////////////////
	// 在线参数 关卡解锁
	public const string ONLINE_CONFIG_REGISTER_LEVEL = "register_level";

	///////////////////////////// 计费 ///////////////////////////////
	public const string EVENT_ID_PAY = "Pay";	

	////////////////////////////////// 步骤 ///////////////////////////////
	public const string EVENT_ID_STEP = "Step";

	/// <summary>
	/// The two-digit prefixes put the step values in flow order from 00 to 17, so they also sort
	/// that way as plain strings.
	/// </summary>
	public const string VAL_STEP_START = "00-Start";
	public const string VAL_STEP_IDLE = "01-Idle";
	
	public const string VAL_STEP_CLICK_SCENE = "02-Click_Scene";
	public const string VAL_STEP_INTO_SCENE = "03-Into_Scene";
	public const string VAL_STEP_INTO_SCENE_TIME = "04-Into_Scene_";
	
	public const string VAL_STEP_CLICK_CAR = "05-Click_Car";
	public const string VAL_STEP_INTO_CAR = "06-Into_Car";
	public const string VAL_STEP_INTO_CAR_TIME = "07-Into_Car_";
	
	public const string VAL_STEP_CLICK_CAR_UP = "08-Click_CarUp";
	public const string VAL_STEP_INTO_CAR_UP = "09-Into_CarUp";

	public const string VAL_STEP_CLICK_START = "10-Click_Start";
	public const string VAL_STEP_INTO_START = "11-Into_Start";
	public const string VAL_STEP_INTO_START_TIME = "12-Into_Start_";

	public const string VAL_STEP_INTO_RACE = "13-Into_Race";

	public const string VAL_STEP_INTO_GUIDE = "14-Into_Guide";
	public const string VAL_STEP_CLICK_GUIDE = "15-Click_Guide";
	public const string VAL_STEP_END_GUIDE = "16-End_Guide";

	public const string VAL_STEP_END_RACE = "17-End_Race";

	////////////////////////////////// 过关 ////////////////////////////////
	public const string EVENT_ID_PASS = "Pass";	

	////////////////////////////////// 访问 ////////////////////////////////
	public const string EVENT_ID_VISIT = "Visit";
	public const string VAL_VISIT_ABOUT = "About";
	public const string VAL_VISIT_HELP = "Help";
	public const string VAL_VISIT_EXIT = "Exit";
	public const string VAL_VISIT_SETUP = "Setup";
	public const string VAL_VISIT_GARAGE = "Garage";
	public const string VAL_VISIT_PERSON = "Person";
	/// <summary>
	/// Same string as EVENT_ID_HEAD below, and VAL_VISIT_COLOR shares its value with
	/// EVENT_ID_COLOR, so the string alone does not tell which constant a caller used.
	/// </summary>
	public const string VAL_VISIT_HEAD = "Head";
	public const string VAL_VISIT_NAME = "Name";
	public const string VAL_VISIT_SHOP = "Shop";
	public const string VAL_VISIT_RACE_MODE_1 = "RaceMode1";
	public const string VAL_VISIT_RACE_MODE_2 = "RaceMode2";
	public const string VAL_VISIT_N2O = "N2";
	public const string VAL_VISIT_COIN_BUY = "CoinBuy";
	public const string VAL_VISIT_COIN2SANLIN = "CoinToMits";
	public const string VAL_VISIT_COIN2BUGA = "CoinToBuga";
	public const string VAL_VISIT_COLOR = "Color";

	///////////////////////////////////派发//////////////////////////////////
	public const string EVENT_ID_CAR_USE = "CarUse";
	public const string EVENT_ID_CARUP = "CarUp";
	public const string EVENT_ID_DRIVE = "Drive";
	public const string EVENT_ID_HEAD = "Head";
	public const string EVENT_ID_FPS = "FPS";
	public const string EVENT_ID_CHECK_IN = "CheckIn";
	public const string EVENT_ID_COLOR = "Color";

	/// <summary>
	/// Numbers are assigned explicitly and jump from 8 to 25, so casting a member to int gives
	/// exactly these values; renumbering changes any number derived from them.
	/// </summary>
	public enum PayWay {
		APP_STORE			= 1,
		ZHI_FU_BAO			= 2,
		WANG_YIN			= 3,
		CAI_FU_TONG			= 4,
		YI_DONG_TONG_XIN	= 5,
		LIAN_TONG_TONG_XIN	= 6,
		DIAN_XIN_TONG_XIN	= 7,
		PAY_PAL				= 8,
		ZHI_YI_FU			= 25,
	}

	/// <summary>
	/// Each static wrapper below reads Instance, so whichever is called first creates the shared
	/// object; none adds checks, so null or empty arguments reach the implementation as given.
	/// </summary>
	public static void onEvent(string eventId) {
		Instance.onEvent(eventId);
	}

	public static void onEvent(string eventId, string label) {
		Instance.onEvent(eventId, label);
	}

	public static void onEvent(string eventId, int label) {
		Instance.onEvent(eventId, label);
	}

	public static void onEventCalculate(string eventId, string val) {
		Instance.onEventCalculate(eventId, val);
	}

	public static void onEventCalculate(string eventId, string[] keys, string[] vals) {
		Instance.onEventCalculate(eventId, keys, vals);
	}

	public static void StartLevel(string level) {
		Instance.StartLevel(level);
	}
	
	public static void FailLevel(string level) {
		Instance.FailLevel(level);
	}
	
	public static void FinishLevel(string level) {
		Instance.FinishLevel(level);
	}

	public static void Pay(double money, double coin) {
		Instance.Pay(money, coin);
	}
	
	public static void Pay(double money, string item, int number, double price) {
		Instance.Pay(money, item, number, price);
	}

	public static void Buy(string item, int number, double price) {
		Instance.Buy(item, number, price);
	}

	public static void Use(string item, int number, double price) {
		Instance.Use(item, number, price);
	}

	public static void Resume() {
		Instance.Resume();
	}
	
	public static void Pause() {
		Instance.Pause();
	}
	
	public static void FlushData() {
		Instance.FlushData();
	}

	/// <summary>
	/// Return values come straight from the implementation; with UMengEditor this gives "unknown",
	/// a fixed version string and a null channel, so callers must handle null.
	/// </summary>
	public static string GetPhoneNumber() {
		return Instance.GetPhoneNumber();
	}

	public static string GetVersionName() {
		return Instance.GetVersionName();
	}
		
	public static string GetUMengChannel() {
		return Instance.GetUMengChannel();
	}
}
