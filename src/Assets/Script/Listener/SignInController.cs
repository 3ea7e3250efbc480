/*
 * Runs the daily sign-in popup. The static CheckShowSignIn compares the current local time with
 * the saved sign-in time to decide whether a sign-in is due, and works out the next reward slot
 * and streak. When a sign-in is due, or when isActive is set, it calls Create, which instantiates
 * the view prefab, calls Init and pushes the view onto the calling controller. Init runs the
 * before-callback and stores the computed values. Pressing the sign-in button runs SignIn, which
 * grants the DailyInfoData reward at index signInCount, saves the time and counts to GameSettings,
 * and fires the after-callback once the toast delay has passed.
 */
using UnityEngine;
using System;
using System.Text;

public class SignInController : AbstractController
{
	/// <summary>
	/// Fetched in Awake; Init and SignIn both use it.
	/// </summary>
	private SignInView signInView;

	// 签到时间
	private double signInTime;
	// 本次签到次数
	private int signInCount;
	// 连续签到次数
	private int signInCountContinue;
	// 是否需要签到
	private bool isNeedSignIn;
	// 是否已经签到
	private bool isSignIned;

	private ItemSignInWidget itemSign;

	/// <summary>
	/// Called with null after the toast delay once a sign-in completes.
	/// </summary>
	private UIEventListener.VoidDelegate delAfterSign;

    void Awake() {
		signInView = GetComponent<SignInView>();

		// The view's buttons call back into this controller through these delegates, so they must
		// be set before the view's Start binds them.
		signInView.delSignIn = SignIn;
		signInView.delClose = Back;
		signInView.delExit = Exit;
    }

	// Use this for initialization
	void Start () {
		SDKManager.Instance.ShowAdMob(eAdMobType.SignIn);
	}

	public void SignIn(GameObject button) {
		signInView.texture.gameObject.SetActive(true);

		if(null != itemSign){
			itemSign.SetStateGetted();
		}
		signInView.UnableBtnSignIn();

		// CheckShowSignIn resets the count to 0 once it reaches DailyInfoData._ID_MAX, so this
		// index stays below that bound.
		DailyInfo dailyInfo = DailyInfoData.datas[signInCount];
		string itemType = dailyInfo.AwardType;
		int itemCount = dailyInfo.AwardCount;
		
		string itemName = null;
		
		// Award types are matched by the enum member's name, except "bullet", which is a literal.
		// An unmatched type grants nothing and leaves itemName null, so no toast is shown.
		if(itemType.Equals(GameData.ItemTypeEnum.coin.ToString())) {
			GameSettings.AddCountCoin(itemCount);
			itemName = i18n.GetString(StringData.STR_ITEM_COIN);
		} else if(itemType.Equals(GameData.ItemTypeEnum.magnet.ToString())) {
			GameSettings.AddCountMagnet(itemCount);
			itemName = i18n.GetString(StringData.STR_ITEM_MAGNET);
		} else if(itemType.Equals(GameData.ItemTypeEnum.n2o.ToString())) {
			GameSettings.AddCountN2O(itemCount);
			itemName = i18n.GetString(StringData.STR_ITEM_N2O);
		} else if(itemType.Equals(GameData.ItemTypeEnum.dash.ToString())) {
			GameSettings.AddCountDash(itemCount);
			itemName = i18n.GetString(StringData.STR_ITEM_DASH);
		} else if(itemType.Equals("bullet")) {
			GameSettings.AddCountBullet(itemCount);
			itemName = i18n.GetString(dailyInfo.AwardDescId);
		} else if(itemType.Equals(GameData.ItemTypeEnum.super.ToString())) {
			GameSettings.AddCountSuper(itemCount);
			itemName = i18n.GetString(dailyInfo.AwardDescId);
		} else if(itemType.Equals(GameData.ItemTypeEnum.diamond.ToString())) {
			GameSettings.AddCountDiamond(itemCount);
			itemName = i18n.GetString(dailyInfo.AwardDescId);
		}

		// This 0.5 s default is used only when no toast is shown; otherwise the delay is the toast
		// animation's length, so the after-callback waits for it to finish.
		float delay = 0.5f;
		if(itemName != null) {
			delay = ToastWidget.Toast(string.Format(i18n.GetString(StringData.STR_NOTICE_GET_AWARD), itemName, itemCount));
		}

		isSignIned = true;

		GameSettings.SignInDataTime = signInTime.ToString();
		GameSettings.CountSignIn = signInCount;
		GameSettings.CountSigninContinue = signInCountContinue;

		// 加工SignCon
		if(signInCountContinue > 999) {
			signInCountContinue = 999;
		}

		// Invoke looks the method up by its name as a string, so renaming AfterSignInvoke breaks
		// this call without a compile error.
		Invoke("AfterSignInvoke", delay);
	}

	protected void AfterSignInvoke() {
		if(delAfterSign != null) {
			delAfterSign(null);
		}
	}

	/// <summary>
	/// delBeforeSign runs first, before any state is stored or the reward items are built.
	/// </summary>
	public void Init(UIEventListener.VoidDelegate delBeforeSign, UIEventListener.VoidDelegate delAfterSign, double signInTime, int signInCount, int signInCountContinue, bool isNeedSignIn) {
		if(delBeforeSign != null) {
			delBeforeSign(null);
		}
		this.delAfterSign = delAfterSign;

		this.signInTime = signInTime;
		this.signInCount = signInCount;
		this.signInCountContinue = signInCountContinue;
		this.isNeedSignIn = isNeedSignIn;

		// The returned widget is the last non-null item the view created; SignIn marks it as
		// collected.
		itemSign = signInView.ShowItemSignIn(signInCount, isNeedSignIn);
	}

	public virtual void Exit(GameObject button)
	{
		DestroyImmediate(gameObject);
	}

	/// <summary>
	/// Parents the popup to PanelRoot's parent, which makes it a sibling of PanelRoot, at 0.8 scale
	/// with PanelRoot's rotation.
	/// </summary>
	public static void Create(AbstractController controller, UIEventListener.VoidDelegate delBeforeSign,
	                          UIEventListener.VoidDelegate delAfterSign, double signInTime, int signInCount, int signInCountContinue, bool isNeedSignIn) {
		
		GameObject instance = (GameObject)Instantiate(Resources.Load("Prefabs/View/ViewSignIn"));
		
		GameObject uiRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		instance.transform.parent = uiRoot.transform.parent;
		instance.transform.localPosition = new Vector3(0, 0, 0);
		instance.transform.localScale = new Vector3(0.8f,0.8f,1f);
		instance.transform.localEulerAngles = uiRoot.transform.localEulerAngles;
		
		instance.GetComponent<SignInController>().Init(delBeforeSign, delAfterSign, signInTime, signInCount, signInCountContinue, isNeedSignIn);
		controller.PushView(instance.GetComponent<SignInController>());
	}

	/// <summary>
	/// Returns whether a sign-in is due. isActive opens the window even when no sign-in is due; in
	/// that case isNeedSignIn is false, and the view shows its texture instead of arming the
	/// button.
	/// </summary>
	public static bool CheckShowSignIn(AbstractController controller, UIEventListener.VoidDelegate delBeforeSign,
	                                   UIEventListener.VoidDelegate delAfterSign, bool isActive) {
		bool result = false;
		int signInCount = 0;
		int signInCountContinue = 0;

		DateTime dt  = DateTime.Now;
		
		// Seconds since 0001-01-01; this is the value that becomes signInTime and is saved after
		// signing.
		double currentTime = new System.TimeSpan(dt.Ticks).TotalSeconds;
		double saveTime  = Convert.ToDouble(GameSettings.SignInDataTime);
		
		// Rebuilds the saved moment by adding the stored seconds to DateTime.MinValue.
		DateTime saveOld = new DateTime(DateTime.MinValue.Ticks).AddSeconds(saveTime);
		
		// Difference in calendar days: each side is the count of whole days since 0001-01-01. For
		// example, saved at 23:50 yesterday and now 00:10 gives 1. Same-day or earlier times give
		// 0 or less.
		int day = (dt - new DateTime(DateTime.MinValue.Ticks)).Days - (saveOld - new DateTime(DateTime.MinValue.Ticks)).Days;
		signInCount = GameSettings.CountSignIn;
		
		// 已经签到 day < 1
		// 连续签到 day < 2
		// 签到失效 day > 2
		if(day < 1) {
			result = false;
		} else if(day < 2) {
			// Subtracting new DateTime(1,1,1).Minute and .Hour subtracts 0, so minute + hour * 60
			// is the difference in time of day, in minutes.
			int minute = (dt.Minute - new DateTime(1,1,1).Minute) - (saveOld.Minute - new DateTime(1,1,1).Minute);
			int hour = (dt.Hour - new DateTime(1,1,1).Hour) - (saveOld.Hour - new DateTime(1,1,1).Hour);
			
			// Applies only on the next calendar day. Saved at 10:00 and now 10:03 gives |3| < 5,
			// so no sign-in is due. Saved at 23:58 and now 00:01 gives |-57 + -23*60| = 1437, so a
			// sign-in is due.
			if(Mathf.Abs(minute + hour * 60) < 5) {
				result = false;
			} else {
				result = true;
				// Advances the reward slot and streak. Reaching _ID_MAX restarts the slot at 0,
				// while the streak keeps growing.
				signInCount = GameSettings.CountSignIn + 1;
				signInCountContinue = GameSettings.CountSigninContinue + 1;
				if(signInCount >= DailyInfoData._ID_MAX) {
					signInCount = 0;
				}
			}
		} else {
			// A gap of two or more calendar days resets the slot to 0 and the streak to 1.
			result = true;
			signInCount = 0;
			signInCountContinue = 1;
		}
		
		if(result || isActive) {
			// result is passed as isNeedSignIn, which decides whether the sign-in button gets
			// armed.
			Create(controller, delBeforeSign, delAfterSign, currentTime, signInCount, signInCountContinue, result);
		}

		// result:false,isActive:false 不创建窗口，直接显示主菜单
		// result:false,isActive:true 创建窗口，等待用户点击按钮
		// result:true,isActive:false 创建窗口，等待用户点击签到按钮
		// result:true,isActive:true 创建窗口，等待用户点击签到按钮
		return result;
	}

	/// <summary>
	/// Makes the same due/not-due decision as CheckShowSignIn, including the 5-minute window, but
	/// computes no counts and creates no window.
	/// </summary>
	public static bool CheckNeedSignIn() {
		bool result = false;

		DateTime dt  = DateTime.Now;

		double saveTime  = Convert.ToDouble(GameSettings.SignInDataTime);
		
		DateTime saveOld = new DateTime(DateTime.MinValue.Ticks).AddSeconds(saveTime);
		
		int day = (dt - new DateTime(DateTime.MinValue.Ticks)).Days - (saveOld - new DateTime(DateTime.MinValue.Ticks)).Days;
		
		// 已经签到 day < 1
		// 连续签到 day < 2
		// 签到失效 day > 2
		if(day < 1) {
			result = false;
		} else if(day < 2) {
			int minute = (dt.Minute - new DateTime(1,1,1).Minute) - (saveOld.Minute - new DateTime(1,1,1).Minute);
			int hour = (dt.Hour - new DateTime(1,1,1).Hour) - (saveOld.Hour - new DateTime(1,1,1).Hour);
			
			if(Mathf.Abs(minute + hour * 60) < 5) {
				result = false;
			} else {
				result = true;
			}
		} else {
			result = true;
		}
		
		return result;
	}
}
