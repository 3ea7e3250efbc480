// 自动读取数据库，无需更改 生成于 2014/9/29 12:04:40 
public class DailyInfoData 
{
	/// <summary>
	/// Zero-based indexes into datas. DAY_1 = 0 is the first day's reward.
	/// </summary>
	public const int DAY_1 = 0;
	public const int DAY_2 = 1;
	public const int DAY_3 = 2;
	public const int DAY_4 = 3;
	public const int DAY_5 = 4;
	public const int DAY_6 = 5;
	/// <summary>
	/// DAY_7 = 6 is the last valid index. datas has 7 entries, so _ID_MAX (7) is the count, one
	/// past the last index.
	/// </summary>
	public const int DAY_7 = 6;
    //ID的最大值
	public const int _ID_MAX = 7;

	// DailyInfo 信息
	public static readonly DailyInfo[] datas = new DailyInfo[]{
		new DailyInfo(
			0,// ItemIDA
			"coin",
            "Coin",//date1Icon
			219,//after500coins
			500),
		new DailyInfo(
			1,// ItemIDA
			"magnet",
            "Magnet",//date2Icon
			460,//magnetShield1
			1),
		new DailyInfo(
			2,// ItemIDA
			"coin",
            "Coin",//date3Icon
			219,//after1000coins
			1000),
		new DailyInfo(
			3,// ItemIDA
			"bullet",
            "Bullet",//date4Icon
			459,//antiTurbo
			2),
		new DailyInfo(
			4,// ItemIDA
			"coin",
            "Coin",//date5Icon
			219,//after1500coins
			1500),
		new DailyInfo(
			5,// ItemIDA
			"super",
            "Super",//date6Icon
			461,//superNitro
			2),
		new DailyInfo(
			6,// ItemIDA
			"diamond",
            "Diamond",//date7Icon
			220,//after20dia
			20)
	};
}
