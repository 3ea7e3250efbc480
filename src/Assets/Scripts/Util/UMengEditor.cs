/*
 * Implements UMengInterface without calling any native backend: each reporting method only writes
 * its arguments to the Unity console with Debug.Log, the lifecycle methods do nothing, and the
 * getters return fixed values or null.
 */
using UnityEngine;

public class UMengEditor : UMengInterface {
	/// <summary>
	/// Returns null for every key, so code reading config parameters through this object must
	/// handle null.
	/// </summary>
	public string GetConfigParams(string key) {
		return null;
	}

	// A method in native SDK
	public void onEvent(string eventId) {
		Debug.Log("onEvent - eventId : " + eventId);
	}

	public void onEvent(string eventId, string label) {
		Debug.Log("onEvent - eventId : " + eventId + "; label : " + label);
	}

	public void onEvent(string eventId, int label) {
		Debug.Log("onEvent - eventId : " + eventId + "; label : " + label);
	}

	public void onEventCalculate(string eventId, string value) {
		Debug.Log("onEventCalculate - eventId : " + eventId + "; value : " + value);
	}

	public void onEventCalculate(string eventId, string[] keys, string[] vals) {
		Debug.Log("onEventCalculate - eventId : " + eventId + "; keys : " + keys + "; vals : " + vals);
	}

	public void StartLevel(string level) {
		Debug.Log("StartLevel - level : " + level);
	}
	
	public void FailLevel(string level) {
		Debug.Log("FailLevel - level : " + level);
	}
	
	public void FinishLevel(string level) {
		Debug.Log("FinishLevel - level : " + level);
	}

	public void Pay(double money, double coin) {
		Debug.Log("Pay - money : " + money + "; coin : " + coin);
	}
	
	public void Pay(double money, string item, int number, double price) {
		Debug.Log("Pay - money : " + money + "; item : " + item + "; number : " + number + "; price : " + price);
	}

	public void Buy(string item, int number, double price) {
		Debug.Log("Buy - item : " + item + "; number : " + number + "; price : " + price);
	}

	public void Use(string item, int number, double price) {
		Debug.Log("Use - item : " + item + "; number : " + number + "; price : " + price);
	}

	// A method in unity sdk
	public void Resume() {

	}
	
	public void Pause() {
	}
	
	public void FlushData() {

	}

	/// <summary>
	/// Fixed results independent of device: "unknown" here and a constant version string below.
	/// </summary>
	public string GetPhoneNumber() {
		return "unknown";
	}
	
	public string GetVersionName() {
		return "1.0.00";
	}

	/// <summary>
	/// Channel, model and phone model all return null, so callers must check for null before
	/// calling methods on the result.
	/// </summary>
	public string GetUMengChannel() {
		return null;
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
