/*
 * Android implementation of UMengInterface that forwards analytics calls through the Java bridge.
 * Event, level and item methods call static methods on the UMGameAgent Java class, passing the
 * current Unity activity first in the onEvent and onEventCalculate calls. Config, lifecycle and
 * device queries call instance methods on that activity. The activity handle is fetched once, as a
 * static, when the type initializes; the agent class handle is created for each instance.
 */
using UnityEngine;

public class UMengAndroid : UMengInterface {
	// 默认的Activity
	private static AndroidJavaObject objCurrentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer")
																.GetStatic<AndroidJavaObject>("currentActivity");
	
	// 获取消息参数
	public string GetConfigParams(string key) {
		// Returns whatever the activity's getConfigParams returns for the key; no fallback is
		// applied.
		return objCurrentActivity.Call<string>("getConfigParams", key);
	}

	// You can use this code to get UMGameAgent.class
	AndroidJavaClass classUMGameAgent = new AndroidJavaClass("com.umeng.analytics.game.UMGameAgent");
	
	// A method of event statics
	public void onEvent(string eventId) {
		// Each onEvent and onEventCalculate overload passes the activity as the first Java
		// argument.
		classUMGameAgent.CallStatic("onEvent", objCurrentActivity, eventId);
	}
	
	public void onEvent(string eventId, string label) {
		classUMGameAgent.CallStatic("onEvent", objCurrentActivity, eventId, label);
	}
	
	public void onEvent(string eventId, int label) {
		classUMGameAgent.CallStatic("onEvent", objCurrentActivity, eventId, label);
	}
	
	public void onEventCalculate(string eventId, string val) {
		classUMGameAgent.CallStatic("onEventCalculate", objCurrentActivity, eventId, val);
	}
	
	public void onEventCalculate(string eventId, string[] keys, string[] vals) {
		classUMGameAgent.CallStatic("onEventCalculate", objCurrentActivity, eventId, keys, vals);
	}

	/// <summary>
	/// The level calls pass only the level name, without the activity.
	/// </summary>
	public void StartLevel(string level) {
		classUMGameAgent.CallStatic("startLevel", level);
	}

	public void FailLevel(string level) {
		classUMGameAgent.CallStatic("failLevel", level);
	}

	public void FinishLevel(string level) {
		classUMGameAgent.CallStatic("finishLevel", level);
	}

	// 不再直接调用pay
	public void Pay(double money, double coin) {
	}
	
	public void Pay(double money, string item, int number, double price) {
	}

	public void Buy(string item, int number, double price) {
		classUMGameAgent.CallStatic("buy", item, number, price);
	}
	
	public void Use(string item, int number, double price) {
		classUMGameAgent.CallStatic("use", item, number, price);
	}

	// A method in unity sdk
	public void Resume() {
		objCurrentActivity.Call("resume");
	}
	
	public void Pause() {
		objCurrentActivity.Call("pause");
	}
	
	public void FlushData() {
		objCurrentActivity.Call("flushData");
	}
	
	// A method in native SDK
	public string GetPhoneNumber() {
		string phoneNumber = objCurrentActivity.Call<string>("getPhoneNumber");
		// Null or empty results become "unknown".
		if (!string.IsNullOrEmpty(phoneNumber)) {
			return phoneNumber;
		}
		return "unknown";
	}

	public string GetVersionName() {
		string version = objCurrentActivity.Call<string>("getVersionName");
		// Null or empty results become "1.0.00".
		if (!string.IsNullOrEmpty(version)) {
			return version;
		}
		return "1.0.00";
	}
	
	public string GetUMengChannel() {
		// Reads the "UMENG_CHANNEL" metadata entry and returns it as is, so unlike the two methods
		// above it has no fallback value.
		string channelId = objCurrentActivity.Call<string>("getMetaData", "UMENG_CHANNEL");
		return channelId;
	}

	public void FeedBack() {
	}

	public string GetModel() {
		return null;
	}
	
	public string GetPhoneModel() {
		return null;
	}
}
