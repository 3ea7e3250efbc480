/// <summary>
/// Holds the fixed table of paint choices, one inner array per car, that PaintInfoModel searches.
/// Each row lists the paints of one CarId; its first entry is passed locked false with no buy id,
/// the others locked true with a buy id. Because the table is built in a static initializer, each
/// PaintInfo constructor, and with it GameSettings.GetPaintLocked, runs once when the class is
/// first used, so lock states reflect the settings at that moment.
/// </summary>
public class PaintInfoData
{
	/// <summary>
	/// Ids in the table run 0 to 32 with 13 absent, and within a row they are not always ascending
	/// (the CarId 7 row ends with 23).
	/// </summary>
	public const int PAINT_CAR_WRANGLER_1 = 0;
	public const int PAINT_CAR_WRANGLER_2 = 1;
	public const int PAINT_CAR_WRANGLER_3 = 2;
	public const int PAINT_CAR_WRANGLER_4 = 3;
	public const int PAINT_CAR_AE86_1 = 4;
	public const int PAINT_CAR_AE86_2 = 5;
	public const int PAINT_CAR_AE86_3 = 6;
	public const int PAINT_CAR_CAMARO_1 = 7;
	public const int PAINT_CAR_CAMARO_2 = 8;
	public const int PAINT_CAR_CAMARO_3 = 9;
	public const int PAINT_CAR_X6_1 = 10;
	public const int PAINT_CAR_X6_2 = 11;
	public const int PAINT_CAR_X6_3 = 12;
	public const int PAINT_CAR_X6_4 = 13;
	public const int PAINT_CAR_911_1 = 14;
	public const int PAINT_CAR_911_2 = 15;
	public const int PAINT_CAR_911_3 = 16;
	public const int PAINT_CAR_F458_1 = 17;
	public const int PAINT_CAR_F458_2 = 18;
	public const int PAINT_CAR_F458_3 = 19;
	public const int PAINT_CAR_LP570_1 = 20;
	public const int PAINT_CAR_LP570_2 = 21;
	public const int PAINT_CAR_LP570_3 = 22;
	public const int PAINT_CAR_HX_1 = 23;
	public const int PAINT_CAR_HX_2 = 24;
	public const int PAINT_CAR_HX_3 = 25;
	public const int PAINT_CAR_HX_4 = 26;
	public const int PAINT_CAR_VENENO_1 = 27;
	public const int PAINT_CAR_VENENO_2 = 28;
	public const int PAINT_CAR_VENENO_3 = 29;
	public const int PAINT_CAR_VEYRON_1 = 30;
	public const int PAINT_CAR_VEYRON_2 = 31;
	public const int PAINT_CAR_VEYRON_3 = 32;
	/// <summary>
	/// One past the highest constant.
	/// </summary>
	public const int _ID_MAX = 33;
	/// <summary>
	/// Row i holds CarId i here, but GetPaintList matches on each row's first CarId, not the
	/// position, so every row must stay non-empty. Second texture names are real names or the
	/// literal text "null" or "None"; the race setup skips loading only for a C# null or "None", so
	/// "null" is passed on as a resource name.
	/// </summary>
	public static readonly PaintInfo[][] datas = new PaintInfo[][]
	{
		new PaintInfo[]
		{
			new PaintInfo(0, 0, "M01_01_01", "null", 11796480, 0, 213, false, null),
			new PaintInfo(1, 0, "M01_01_03", "null", 1310910, 300, 430, true, 68),
			new PaintInfo(2, 0, "M01_01_04", "null", 14237951, 0, 431, true, 68),
			new PaintInfo(3, 0, "M01_01_02", "null", 16776960, 300, 451, true, 68)
		},
		new PaintInfo[]
		{
			new PaintInfo(4, 1, "M01_02_02", "null", 2550, 25840, 213, false, null),
			new PaintInfo(5, 1, "M01_02_03", "null", 255206209, 255102000, 432, true, 125),
			new PaintInfo(6, 1, "M01_02_01", "null", 300, 16776960, 433, true, 126)
		},
		new PaintInfo[]
		{
			new PaintInfo(7, 2, "M01_03_02", "null", 16776960, 255206209, 213, false, null),
			new PaintInfo(8, 2, "M01_03_01", "null", 25840, 0, 434, true, 69),
			new PaintInfo(9, 2, "M01_03_03", "null", 7326463, 0, 435, true, 69)
		},
		new PaintInfo[]
		{
			new PaintInfo(10, 3, "M01_04_02", "null", 2550, 7471826, 213, false, null),
			new PaintInfo(11, 3, "M01_04_03", "null", 9846860, 255100, 437, true, 125),
			new PaintInfo(12, 3, "M01_04_01", "null", 14237951, 7471826, 436, true, 126)
		},
		new PaintInfo[]
		{
			new PaintInfo(14, 4, "M01_05_02", "null", 16776960, 255200, 213, false, null),
			new PaintInfo(15, 4, "M01_05_01", "null", 1310910, 255200, 438, true, 70),
			new PaintInfo(16, 4, "M01_05_03", "null", 16711680, 255200, 439, true, 70)
		},
		new PaintInfo[]
		{
			new PaintInfo(17, 5, "M01_06_01", "null", 7326463, 300, 213, false, null),
			new PaintInfo(18, 5, "M01_06_02", "null", 16776960, 310, 440, true, 125),
			new PaintInfo(19, 5, "M01_06_03", "null", 16711680, 320, 441, true, 126)
		},
		new PaintInfo[]
		{
			new PaintInfo(20, 6, "M01_07_01", "M07_02", 16777215, 13421772, 213, false, null),
			new PaintInfo(21, 6, "M01_07_03", "M07_04", 1310910, 300, 442, true, 70),
			new PaintInfo(22, 6, "M01_07_02", "M07_03", 16777215, 0, 443, true, 70)
		},
		new PaintInfo[]
		{
			new PaintInfo(24, 7, "M01_08_02", "M08_03", 16776960, 16750848, 214, false, null),
			new PaintInfo(25, 7, "M01_08_03", "M08_04", 16711680, 2550, 444, true, 127),
			new PaintInfo(26, 7, "M01_08_04", "None", 7326463, 2550, 445, true, 130),
			new PaintInfo(23, 7, "M01_08_01", "M08_01", 14237951, 0, 446, true, 128)
		},
		new PaintInfo[]
		{
			new PaintInfo(29, 8, "M01_09_03", "null", 7326463, 25840, 214, false, null),
			new PaintInfo(27, 8, "M01_09_01", "null", 7326463, 255100, 447, true, 127),
			new PaintInfo(28, 8, "M01_09_02", "null", 16711680, 0, 448, true, 128)
		},
		new PaintInfo[]
		{
			new PaintInfo(30, 9, "M01_10_01", "M010_M01", 14237951, 0, 214, false, null),
			new PaintInfo(31, 9, "M01_10_02", "M010_M02", 2550, 0, 449, true, 130),
			new PaintInfo(32, 9, "M01_10_03", "M010_M04", 16750848, 25840, 450, true, 129)
		}
	};
}
