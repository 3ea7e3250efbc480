/*
 * Holds the game's shared constants and a few static helpers: scene names, tag names, prefab paths
 * and PlayerPrefs keys, plus methods that build per-id keys by joining a fixed prefix or suffix to
 * an id. Scene changes go through ReplaceScene or ReplaceSceneWithLoading, which keep the outgoing
 * and target scene names in static fields exposed by SceneNameLast and SceneName2Load. Several
 * Check methods read an integer flag from PlayerPrefs, where a missing key returns a default, and
 * write the opposite value so the one-time branch runs only once; some also report an event
 * through UMengConstant.onEvent. IsDeadTime stores a flag once a fixed cutoff date passes, and
 * only checks when a private switch is on.
 */
using System;
using UnityEngine;

/// <summary>
/// Every member is static or const, so no instance is needed; the static fields keep their values
/// across Application.LoadLevel calls because they live with the class, not with any scene object.
/// </summary>
public class Constant{
	public const float designWidth = 960f;
	public const float designHeight = 540f;
	/// <summary>
	/// Unlike the const design size above, these ratios are mutable statics that start at 1f, so
	/// any code reading them gets 1 until something assigns a new value.
	/// </summary>
	public static float ratioWidth = 1f;
	public static float ratioHeight = 1f;
	public static float ratioChanged = 1f;
	
	/// <summary>
	/// Both "unknown" defaults (here and VAL_DEFAULT_PHONE_MODEL) are ordinary strings, so a reader
	/// cannot tell them apart from a real value that happens to equal "unknown".
	/// </summary>
	public const string VAL_PHONE_NUMBER_DEFAULT = "unknown";
	public const string VAL_VER = "1.0.00";
	
	//动画变量
	public const string ANI_TOAST = "AniItemToast";
	
	//场景名称
	public const string SCENE_NAME_COMMON = "PrimaryScene";
	public const string SCENE_NAME_HELP = "HelpScene";
	public const string SCENE_NAME_ABOUT = "AboutScene";
	public const string SCENE_NAME_SETTING = "SettingScene";
	public const string SCENE_NAME_MAIN = "MainScene";
	public const string SCENE_NAME_LEVEL = "LevelScene";
	
	//TAG标签变量
	public const string TAG_UI_ROOT = "UIRoot";
	public const string TAG_PANEL_RACETOASE = "ToastPanel";
	
	public const string TAG_UI_PROP_BULLET = "BulletBtn";
	public const string TAG_UI_PROP_MAGNET = "MagnetBtn";
	public const string TAG_UI_PROP_SUPER = "SuperBtn";
	
	public const string TAG_PANEL_ROOT = "PanelRoot";
	public const string TAG_VIEW_SIGN_IN = "ViewSignIn";
	public const string TAG_VIEW_ABOUT = "ViewAbout";
	public const string TAG_VIEW_HELP = "ViewHelp";
	public const string TAG_VIEW_SETTING = "ViewSetting";
	public const string TAG_VIEW_LEVEL_DETAIL = "ViewLevelDetail";
	public const string TAG_ITEM_GUIDE = "ItemGuide";
	public const string TAG_VIEW_GUIDE = "Guide";
	public const string TAG_SOUND_BACKGROUND = "SoundBackground";
	public const string TAG_SOUND_EFFECT = "SoundEffect";
	public const string TAG_TITLE_BAR_INFO = "TitleBarInfo";
	public const string TAG_ITEM_MASK = "ItemMask";
	public const string TAG_CAMERA_BG = "CameraBG";
	public const string TAG_VIEW_STORE = "ViewStore";
	public const string TAG_VIEW_SHOP = "ViewShop";
	public const string TAG_DIALOG_COMMON = "DialogCommon";
	public const string TAG_DIALOG_LOADING = "DialogLoading";
	
	//道具变量
	public const string RES_ITEM_PROFILE = "Prefabs/View/ItemProfile";
	
	public const string RES_BASE_CAR = "Prefab/Vehicles/";
	
	public const string RES_ITEM_TOAST = "Prefabs/View/ItemToast";
	public const string RES_ITEM_TOAST01 = "Prefabs/View/ItemToast01";
	
	public const string RES_VIEW_PRIMARY = "Prefabs/View/PrimaryScene";
	public const string RES_VIEW_ABOUT = "Prefabs/View/AboutScene";
	public const string RES_VIEW_HELP = "Prefabs/View/helpScene";
	public const string RES_VIEW_SETTING = "Prefabs/View/SettingScene";
	public const string RES_VIEW_RESULT = "Prefabs/View/ViewResult";
	public const string RES_VIEW_RESULT_AFTER_WIN = "Prefabs/View/ViewResultAfterWin";
	public const string RES_ITEM_GUIDE = "Prefabs/View/ItemGuide";
	public const string RES_ITEM_MARK_CORNER = "Prefabs/Component/ItemMarkCorner";
	public const string RES_ITEM_PLAYER_RESULT = "Prefabs/Component/ItemPlayerResult";
	public const string RES_VIEW_CAR = "Prefabs/View/ViewCar";
	public const string RES_ITEM_CHAPTER = "Prefabs/View/ItemChapter";
	public const string RES_ITEM_LEVEL = "Prefabs/View/ItemLevel";
	public const string RES_VIEW_LEVEL = "Prefabs/View/ViewLevel";	
	public const string RES_VIEW_LEVELMODEL = "Prefabs/View/ViewLevelModel";
	public const string RES_VIEW_GUIDE = "Prefabs/View/GuideScene";
	public const string RES_ITEM_MASK = "Prefabs/View/ItemMask";
	public const string RES_VIEW_LEVEL_DETAIL = "Prefab/View/ViewLevelDetail";
	public const string RES_ITEM_AWARD = "Prefabs/View/ItemAward";
	public const string RES_ITEM_EQUIPMENT = "Prefabs/View/ItemEquipment";
	public const string RES_VIEW_CAR_UPGRADE = "Prefabs/View/ViewCarUpgrade";
	public const string RES_VIEW_DETAIL = "Prefabs/View/ViewLevelDetail";
	public const string RES_VIEW_TEST = "Prefabs/View/ViewLevelHao";
	public const string RES_ITEM_TITLE_BAR_INFO = "Prefabs/View/TitleBarInfo";
	public const string RES_ITEM_CLASS_TAB = "Prefabs/View/ItemClassTab";
	public const string RES_ITEM_ASSISTANT = "Prefabs/View/ItemAssistant";
	
	public const string RES_ITEM_DUOBAO = "Prefabs/View/ItemDuoBao";
	public const string RES_VIEW_DUOBAO = "Prefabs/View/ViewDuoBao";
	public const string RES_VIEW_PAUSE = "Prefabs/View/ViewPause";
	
	public const string RES_ITEM_STORE_GOODS = "Prefabs/View/ItemStoreGoods";
	public const string RES_ITEM_GIFT_GOODS_SCROLL = "Prefabs/View/ItemGiftGoodsScroll";
	public const string RES_ITEM_SHOPTAB_GOODS = "Prefabs/View/ItemShopTabGoods";
	public const string RES_ITEM_PAINTYIFU = "Prefabs/View/ItemPaintYiFu";
	
	public const string RES_VIEW_GIFT = "Prefabs/View/ViewGift";
	public const string RES_VIEW_TASK = "Prefabs/View/ViewTask";
	public const string RES_ITEM_TASK = "Prefabs/View/ItemTask";
	
	public const string RES_VIEW_CAR_PAINT = "Prefabs/View/ViewCarPaint";
	public const string RES_DIALOG_COMMON = "Prefabs/View/DialogCommon";
	public const string RES_DIALOG_LOADING = "Prefabs/View/DialogLoading";
	public const string RES_ITEM_PAINT = "Prefabs/View/ItemPaint";
	public const string RES_VIEW_SHOP = "Prefabs/View/ViewShop";
	public const string RES_VIEW_STORE = "Prefabs/View/ViewStore";
	
	public const string RES_ITEM_SIGNIN = "Prefabs/View/ItemSignIn";
	public const string RES_VIEW_SIGN_IN = "Prefabs/View/ViewSignIn";
	
	//首选项Key值
	public const string KEY_MAIN_CAR_ID = "main_car_id";
	public const string KEY_GUIDE_FINISHED_ONE = "guide_finished_one";
	public const string KEY_GUIDE_FINISHED_TWO = "guide_finished_two";
	public const string KEY_GUIDE_FINISHED_THREE = "guide_finished_three";
	public const string KEY_GUIDE_FINISHED_SIMPLE_CAR = "guide_finished_simple_car";
	public const string KEY_GUIDE_FINISHED_SIMPLE_CAR_EQUIP = "guide_finished_simple_car_equip";
	public const string KEY_GUIDE_FINISHED_SIMPLE_MAIN = "guide_finished_simple_main";
	public const string KEY_GUIDE_FINISHED = "guide_finished";
	public const string KEY_GUIDE_FINISHED4KEY = "guide_finished4key";
	public const string KEY_GUIDE_FINISHED4GRAVITY = "guide_finished4gravity";
	public const string KEY_IS_CHARGED = "is_charged";
	public const string KEY_SUB_COUNTDATE_TIME = "sub_countdate_time";
	//是否是第一次玩游戏 0为第一次，-1否
	public const string KEY_IS_FIRST_GAME = "is_first_game";
	
	public const string KEY_SIGNIN_DATE_TIME = "signin_date_time";
	public const string KEY_COUNT_SIGNIN = "count_signin";
	public const string KEY_COUNT_SIGNIN_CONTINUE = "count_signin_continue";
	public const string KEY_COUNT_DASH  = "count_dash";//加速
	public const string KEY_COUNT_MAGNET  = "count_magnet";//磁性
	public const string KEY_COUNT_BULLET = "count_bullet";//子弹
	public const string KEY_COUNT_SUPER  = "count_super";//超级
	public const string KEY_COUNT_CHANCE  = "count_chance";//换乘机会
	public const string KEY_CONTROL_WAY = "control_way";
	public const string KEY_DRIVE_VIEW = "drive_view";
	public const string KEY_MUSIC_SWITCH = "music_switch";
	public const string KEY_SOUND_SWITCH = "sound_switch";
	public const string KEY_FLUENCY_SWITCH = "fluency_switch";	
	public const string KEY_COUNT_COIN = "count_coin";
	public const string KEY_COUNT_N2O = "count_n2o";
	public const string KEY_COUNT_DIAMOND = "count_diamond";
	public const string KEY_COUNT_GAS = "count_gas";//magic
	public const string KEY_HERO_NAME = "hero_name";
	public const string VAL_DEFAULT_HERO_NAME = "Hero";
	
	public const string KEY_HERO_HEAD = "hero_head";
	public const string VAL_HERO_HEAD_DEFAULT = "userHead01";
	
	public const string VAL_DEFAULT_PHONE_MODEL = "unknown";
	
	public const string KEY_COUNT_DAILY_MEDAL = "daily_count_medal";
	public const string KEY_COUNT_DAILY_LEVEL = "daily_count_level";
	public const string KEY_DIST_N2O = "dist_n2o";
	public const string KEY_COUNT_COINGET = "daily_count_coinGet";
	
	public const string KEY_INDEX_CAR_CLASS = "index_car_class";
	
	public const string KEY_INDEX_LEVEL_PAGE = "index_level_page";
	public const string KEY_CHAPTER_NEW = "chapter_new";
	public const string KEY_INDEX_LEVEL_ITEM = "index_level_item";
	
	public const string KEY_COUNT_MEDAL = "count_medal";
	
	public const string KEY_INDEX_CAR_ITEM = "index_car_item";

	public const string KEY_INDEX_YIFU_PAINT = "index_yifu_item";
	
	public const string KEY_FIRST_LAUNCH_TIME = "first_launch_time";
	public const string KEY_LAUNCH_TIME = "launch_time";
	public const string KEY_PASS_LEVEL_COUNT = "pass_level_count";
	public const string KEY_PASS_LEVEL4QUICK_COUNT = "pass_level4quick_count";

	public const string KEY_IS_FIRST_LAUNCH = "is_first_launch";
	public const string KEY_IS_FIRST_COLOR = "is_first_color";
	public const string KEY_IS_FIRST_MAIN_VIEW = "is_first_main_view";
	
	public const string KEY_IS_FIRST_ABOUT_VIEW = "is_first_about_view";
	public const string KEY_IS_FIRST_HELP_VIEW = "is_first_help_view";
	public const string KEY_IS_FIRST_EXIT_VIEW = "is_first_exit_view";
	public const string KEY_IS_FIRST_SETTING_VIEW = "is_first_setting_view";
	
	public const string KEY_IS_FIRST_CLICK_LEVEL = "is_first_click_level";
	public const string KEY_IS_FIRST_INTO_LEVEL = "is_first_into_level";
	
	public const string KEY_IS_FIRST_CLICK_CAR = "is_first_click_car";
	public const string KEY_IS_FIRST_INTO_CAR = "is_first_into_car";
	public const string KEY_IS_FIRST_GARAGE_VIEW = "is_first_garage_view";
	
	public const string KEY_IS_FIRST_PERSONAL_VIEW = "is_first_personal_view";
	public const string KEY_IS_FIRST_CHANGE_HEAD = "is_first_change_head";
	public const string KEY_IS_FIRST_CHANGE_NAME = "is_first_change_name";
	
	public const string KEY_IS_FIRST_STORE_VIEW = "is_first_store_view";
	public const string KEY_IS_FIRST_COIN_BUY = "is_first_coin_buy";
	
	public const string KEY_IS_FIRST_CLICK_CAR_UP = "is_first_click_car_up";
	public const string KEY_IS_FIRST_INTO_CAR_UP = "is_first_into_car_up";
	
	public const string KEY_IS_FIRST_CLICK_START = "is_first_click_start";
	
	//是否死亡
	public const string KEY_IS_DEAD = "is_dead";
	/// <summary>
	/// Gate for IsDeadTime: while this stays false, that method returns false at once and never
	/// reads or writes KEY_IS_DEAD.
	/// </summary>
	private static bool needCheckDeadTime = false;
	
	/// <summary>
	/// Callback shapes named by return type then parameter type, e.g. FloatIntDelegate takes an int
	/// and returns a float; BuyResponseDelegate receives the id of the purchase being answered.
	/// </summary>
	public delegate float FloatVoidDelegate();
	
	public delegate float FloatIntDelegate(int i);
	
	public delegate void VoidBoolDelegate(bool b);
	
	public delegate void VoidVoidDelegate();
	
	public delegate void BuyResponseDelegate(int buyId);
	
	/// <summary>
	/// The values mirror the 1 / -1 convention of the flag ints kept in PlayerPrefs, so
	/// (int)TruthEnum.FALSE is -1, the value CheckFirstLaunch writes; 0 matches neither member.
	/// </summary>
	public enum TruthEnum {//布尔变量
		TRUE = 1, FALSE = - 1
	}
	
	//场景名称
	public const string SCENE_NAME_LOADING = "LoadingScene";
	public const string KEY_HAS_TEST_CHANCE = "has_test_chance";
	
	public const string KEY_TEST_CAR_ID = "test_car_id";

	/// <summary>
	/// Null until a scene change is made with a non-empty current name, so readers of SceneNameLast
	/// must handle null on the first scene.
	/// </summary>
	private static string sceneNameLast = null;
	private static string sceneName2Load = null;
	private static double timeBegin;
	private static double timeEnd;
	public static bool needShowCommendCar;
	/// <summary>
	/// Records where the player came from, then loads the next scene directly with no loading scene
	/// in between. A null or empty current name leaves the previous sceneNameLast in place rather
	/// than clearing it.
	/// </summary>
	public static void ReplaceScene(string sceneNameCurrent, string sceneNameNext){
		if(!string.IsNullOrEmpty(sceneNameCurrent)){
			sceneNameLast = sceneNameCurrent;
		}
		// The named scene has to be among the scenes included in the build, or Unity fails to load
		// it; the static fields set above survive the switch.
		Application.LoadLevel(sceneNameNext);
	}
	
	/// <summary>
	/// Two-step transition: the real target is stored in sceneName2Load and the loading scene is
	/// opened instead, so the target name is available through SceneName2Load. An empty next name
	/// keeps whatever target was stored before, e.g. ReplaceSceneWithLoading("MainScene", null)
	/// after an earlier call for "LevelScene" still leaves "LevelScene" as the target.
	/// </summary>
	public static void ReplaceSceneWithLoading(string sceneNameCurrent, string sceneNameNext){
		if(!string.IsNullOrEmpty(sceneNameCurrent)){
			sceneNameLast = sceneNameCurrent;
		}
		if(!string.IsNullOrEmpty(sceneNameNext)){
			sceneName2Load = sceneNameNext;
		}
		Application.LoadLevel(SCENE_NAME_LOADING);
	}
	
	/// <summary>
	/// The setters write the fields directly without the empty-string checks that ReplaceScene and
	/// ReplaceSceneWithLoading apply, so assigning null here does clear the stored name.
	/// </summary>
	public static string SceneNameLast{
		get{
			return sceneNameLast;
		}
		set{
			sceneNameLast = value;
		}
	}
	
	public static string SceneName2Load{
		get{
			return sceneName2Load;
		}
		set{
			sceneName2Load = value;
		}
	}
	
	/// <summary>
	/// Returns true once the stored flag is set or the current local time has reached the fixed
	/// cutoff; the flag makes the result stick, so after one true result later calls return true
	/// without comparing dates again.
	/// </summary>
	public static bool IsDeadTime(){
		if(!needCheckDeadTime){
			return false;
		}
		// A missing key reads as -1, meaning not yet marked; any stored value of 0 or more,
		// including 0, falls to the else branch and counts as marked.
		int isDead = PlayerPrefs.GetInt(KEY_IS_DEAD, -1);
		if(isDead < 0){
			DateTime dtNow = DateTime.Now;
			DateTime dtDead = new DateTime(2014, 9, 15);
			// CompareTo returns a negative number only when now is earlier than the cutoff; equal
			// or later times go to the else branch.
			if(dtNow.CompareTo(dtDead) < 0){//未达死亡时间，返回false
				return false;
			}else{
				// Writing 1 latches the state so the date is not consulted again; PlayerPrefs
				// keeps the value in memory until Unity saves it, such as at PlayerPrefs.Save or a
				// normal quit.
				PlayerPrefs.SetInt(KEY_IS_DEAD, 1);//设置为死亡
				return true;
			}
		}else{
			return true;
		}
	}
	
	//检查UMeng首次设置
	public static void CheckFirstSettingView(){
		// A missing key reads as 1, so the first call enters the branch, writes -1 and sends the
		// "Visit"/"Setup" event; every later call finds -1 and does nothing.
		int firstSettingView = PlayerPrefs.GetInt(KEY_IS_FIRST_SETTING_VIEW, 1);
		if(firstSettingView > 0){
			PlayerPrefs.SetInt(KEY_IS_FIRST_SETTING_VIEW, -1);
			UMengConstant.onEvent("Visit", "Setup");
		}
	}
	
	/// <summary>
	/// The task and gift key builders just append the id to a fixed prefix, e.g.
	/// GetKeyTaskCompleted(7) gives "TASK_COMPLETED_7" and GetKeyTaskGot(7) gives "TASK_GOT_7", so
	/// each id has its own stored value.
	/// </summary>
	public static string GetKeyTaskCompleted(int taskId){
		return "TASK_COMPLETED_" + taskId;
	}
	
	public static string GetKeyTaskGot(int taskId){
		return "TASK_GOT_" + taskId;
	}
	
	public static string GetKeyGiftGot(int giftId){
		return "GIFT_GOT_" + giftId;
	}
	
	//获取通关赛选关索引
	public static string GetKeyLevelIndex(int raceMode){
		// Here the mode number comes first: raceMode 2 gives "2_LEVEL_INDEX", so each race mode
		// keeps a separate selected level.
		return raceMode + "_LEVEL_INDEX";
	}
	
	//获取通关赛首次索引
	public static string GetKeyLevelFirst(int raceMode, int index){
		// Both numbers go into the key, e.g. raceMode 2 and index 5 give "2_LEVEL_FIRST_5".
		return raceMode + "_LEVEL_FIRST_" + index;
	}
	
	//获取每关游戏中的最大帧率
	public static string GetKeyLevelFirstFPS(string levelId){
		return "LEVEL_FIRST_FPS_" + levelId;
	}
	
	//获取关卡是否过关
	public static string GetKeyLevelFirstPass(string levelId){
		return "LEVEL_FIRST_PASS_" + levelId;
	}
	//获取关卡的结果是否首通
	public static string GetKeyLevelFirstPassResult(string levelId, string result){
		// Combines level and result, e.g. levelId "12" with result "1" gives
		// "LEVEL_FIRST_PASS_RESULT_12_1", so each result of a level is tracked separately from
		// GetKeyLevelFirstPass.
		return "LEVEL_FIRST_PASS_RESULT_" + levelId + "_" + result;
	}
	//获取关卡游戏次数
	public static string GetKeyLevelPlayCount(string levelId){
		return "LEVEL_PLAY_COUNT_" + levelId;
	}
	//获取关卡新标志
	public static string GetKeyLevelNew(int levelId){
		return "LEVEL_NEW_" + levelId;
	}
	//获取关卡新解锁标志
	public static string GetKeyLevelNewUnlock(int levelId){
		return "LEVEL_NEW_UNLOCK_" + levelId;
	}
	
	//判断新手大礼包是否和该关卡相同
	public static string GetKeyLevelShowedNoviceGift(int levelId){
		return "LEVEL_SHOWED_NOVICE_GIFT_" + levelId;
	}
	
	//获取关卡锁定标志
	public static string GetKeyLevelLocked(int levelId){
		return "LEVEL_LOCKED_" + levelId;
	}
	
	//获取关卡奖章
	public static string GetKeyLevelMedal(int levelId){
		return "LEVEL_MEDAL_" + levelId;
	}
	
	//获取关卡章节锁定标志
	public static string GetKeyChapterLocked(int chapterId){
		return "CHAPTER_LOCKED_" + chapterId;
	}
	
	//获取对应关卡是否过关
	public static string GetKeyLevelPass(string levelId){
		// There is no underscore between prefix and id, so levelId "12" gives "LEVEL_PASS12"; code
		// reading these keys has to build them the same way.
		return "LEVEL_PASS" + levelId;
	}
	
	//获取关卡地图锁定标志
	public static string GetKeyMapLocked(string mapId){
		// Same joining with no separator: mapId "3" gives "MAP_LOCKED3".
		return "MAP_LOCKED" + mapId;
	}
	
	//获取赛车锁定标志
	public static string GetKeyCarLocked(int carId){
		return "CAR_LOCKED_" + carId;
	}
	
	//获取赛车外观索引
	public static string GetKeyCarPaintIndex(int carId){
		return "CAR_PAINT_INDEX_" + carId;
	}
	/// <summary>
	/// The YIFUPAINT prefix keeps these keys apart from GetKeyCarPaintIndex, so id 4 produces
	/// "CAR_YIFUPAINT_INDEX_4" and "CAR_PAINT_INDEX_4" as two separate stored values.
	/// </summary>
	public static string GetKeyCarYiFuPaintIndex(int YiFupaintId){
		return "CAR_YIFUPAINT_INDEX_" + YiFupaintId;
	}
	
	//获取赛车外观的锁定状态
	public static string GetKeyCarPaintLocked(int paintId){
		return "CAR_PAINT_LOCKED_" + paintId;
	}
	public static string GetKeyCarYiFuPaintLocked(int paintId){
		return "CAR_YIFUPAINT_LOCKED_" + paintId;
	}
	
	//获取关卡排名
	public static string GetKeyLevelRank(string levelId){
		// The level id is the prefix here, e.g. "12" gives "12_RANK".
		return levelId + "_RANK";
	}
	
	//获取每一关游戏后最佳纪录
	public static string GetKeyLevelRecord(int levelId)
	{
		return "LEVEL_RECORD_" + levelId;
	}
	
	//获取关卡最大速度属性
	public static string GetKeyLevelMaxspeed(int carId){
		// Despite the Level prefix in the name, this key and the three that follow are indexed by
		// car id, e.g. carId 3 gives "LEVEL_MAX_SPEED_3".
		return "LEVEL_MAX_SPEED_" + carId;
	}
	
	//获取关卡加速度属性
	public static string GetKeyLevelAccele(int carId){
		return "LEVEL_ACCELE_" + carId;
	}
	
	//获取赛车操控性属性
	public static string GetKeyLevelControl(int carId){
		return "LEVEL_CONTROL_" + carId;
	}
	
	//获取碰撞后恢复属性属性
	public static string GetKeyLevelCrash(int carId){
		return "LEVEL_CRASH_" + carId;
	}
	
	//获取跳过通关赛模式
	public static string GetKeySkipModeIntroduce(int mode){
		return "skip_mode_introduce_" + mode;
	}
	
	//获取比赛模式的第一次选择标志
	public static string GetKeyFirstRaceOfMode(int mode){
		return "first_race_of_mode_" + mode;
	}
	
	//检查UMeng首次启动
	public static void CheckFirstLaunch(){
		// Uses the same missing-means-1 pattern as CheckFirstSettingView, but only flips the flag
		// to -1 and sends no event.
		int firstLaunch = PlayerPrefs.GetInt(KEY_IS_FIRST_LAUNCH, 1);
		if(firstLaunch > 0){
			PlayerPrefs.SetInt(KEY_IS_FIRST_LAUNCH, -1);
		}
	}
	
	//检查UMeng第一次看中文
	public static void CheckFirstColor(){
		// Same pattern as CheckFirstLaunch, on its own key: the first call writes -1 and nothing
		// else happens.
		int firstColor = PlayerPrefs.GetInt(KEY_IS_FIRST_COLOR, 1);
		if(firstColor > 0){
			PlayerPrefs.SetInt(KEY_IS_FIRST_COLOR, -1);
		}
	}
	
	//检查UMeng首次进入主界面
	public static void CheckFirstMainView(){
		// Same pattern again for the main view flag; once -1 is stored, the call has no effect.
		int firstMainView = PlayerPrefs.GetInt(KEY_IS_FIRST_MAIN_VIEW, 1);
		if(firstMainView > 0){
			PlayerPrefs.SetInt(KEY_IS_FIRST_MAIN_VIEW, -1);
		}
	}
	
	//检查UMeng首次个性设置界面
	public static void CheckFirstPersonalChange(string nameOriginal, string headOriginal){
		// Compares the current head in GameSettings with the value captured before editing, so the
		// caller has to pass the original values taken before the change was made. This method
		// uses the opposite polarity from the checks above: a missing key reads as -1 and the
		// first change writes 1.
		if(!GameSettings.HeroHead.Equals(headOriginal)){
			int firstChangeHead = PlayerPrefs.GetInt(KEY_IS_FIRST_CHANGE_HEAD, -1);
			if(firstChangeHead < 0){
				PlayerPrefs.SetInt(KEY_IS_FIRST_CHANGE_HEAD, 1);
				UMengConstant.onEvent("Visit", "Head");
			}
			// Unlike the one-time "Visit" event above, this one is sent on every call where the
			// head differs, with the new head value as its label.
			UMengConstant.onEvent("Head", GameSettings.HeroHead);
		}
		// A name change only sends the one-time "Visit"/"Name" event; unlike the head branch, the
		// new name itself is not reported.
		if(!GameSettings.HeroName.Equals(nameOriginal)){
			int firstChangeName = PlayerPrefs.GetInt(KEY_IS_FIRST_CHANGE_NAME, -1);
			if(firstChangeName < 0){
				PlayerPrefs.SetInt(KEY_IS_FIRST_CHANGE_NAME, 1);
				UMengConstant.onEvent("Visit", "Name");
			}
		}
	}
}
