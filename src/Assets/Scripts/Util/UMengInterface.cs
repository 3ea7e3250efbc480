// 友盟统计接口, 由 UMengEditor / UMengAndroid 实现
public interface UMengInterface {
	/// <summary>
	/// The three onEvent overloads share an event id and differ only in whether a label is passed,
	/// and whether it is a string or an int.
	/// </summary>
	void onEvent(string eventId);

	void onEvent(string eventId, string label);

	void onEvent(string eventId, int label);

	void onEventCalculate(string eventId, string val);

	/// <summary>
	/// Keys and values arrive as two separate string arrays.
	/// </summary>
	void onEventCalculate(string eventId, string[] keys, string[] vals);

	void StartLevel(string level);

	void FailLevel(string level);

	void FinishLevel(string level);

	/// <summary>
	/// One Pay overload takes an amount with coin; the other takes an amount with an item, its
	/// number and its price.
	/// </summary>
	void Pay(double money, double coin);

	void Pay(double money, string item, int number, double price);

	void Buy(string item, int number, double price);

	void Use(string item, int number, double price);

	void Resume();

	void Pause();

	void FlushData();

	string GetPhoneNumber();

	string GetVersionName();

	string GetUMengChannel();
}
