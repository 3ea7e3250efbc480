/// <summary>
/// Fixed table of seven PropItemInfo entries, one per PROP_ constant, each built with that constant
/// as its id, so datas[id] finds ids 0 to 6 and _ID_MAX equals the entry count.
/// </summary>
public class PropItemInfoData {

	public const int PROP_NONE 			= 0;
	public const int PROP_BALANCED 		= 1;
	public const int PROP_GENERAL 		= 2;
	public const int PROP_FAST 			= 3;
	public const int PROP_VIOLENT 		= 4;
	public const int PROP_RICH 			= 5;
	public const int PROP_CROSS 		= 6;

	public const int _ID_MAX			= 7;

	/// <summary>
	/// Each row after PROP_NONE passes four rates that add to 1, e.g. 0.4+0.1+0.3+0.2 for
	/// PROP_GENERAL.
	/// </summary>
	public static readonly PropItemInfo[] datas = new PropItemInfo[]{
		new PropItemInfo(PROP_NONE, 0f, 0f, 0f, 0f),
		new PropItemInfo(PROP_BALANCED, 0.25f, 0.25f, 0.25f, 0.25f),
		new PropItemInfo(PROP_GENERAL, 0.4f, 0.1f, 0.3f, 0.2f),
		new PropItemInfo(PROP_FAST, 0.7f, 0.2f, 0f, 0.1f),
		new PropItemInfo(PROP_VIOLENT, 0.2f, 0.8f, 0f, 0f),
		new PropItemInfo(PROP_RICH, 0.2f, 0.1f, 0.6f, 0.1f),
		new PropItemInfo(PROP_CROSS, 0.1f, 0f, 0.1f, 0.8f),
	};
}
