/*
 * Holds the fixed table of ten YiFuPaintInfo entries, built once as a static readonly array;
 * YiFuPaintInfoModel reads it for lookups by position or by Id, for counts, random picks and
 * unlocking.
 */
using UnityEngine;
public class YiFuPaintInfoData
{

    /// <summary>
    /// Each constant equals the array position of the entry built with it, so PAINT_YIFU_n sits at
    /// index n-1.
    /// </summary>
    public const int PAINT_YIFU_1 = 0; 
    public const int PAINT_YIFU_2 = 1;
    public const int PAINT_YIFU_3 = 2;
    public const int PAINT_YIFU_4 = 3;
    public const int PAINT_YIFU_5 = 4;
    public const int PAINT_YIFU_6 = 5;
    public const int PAINT_YIFU_7 = 6;
    public const int PAINT_YIFU_8 = 7;
    public const int PAINT_YIFU_9 = 8;
    public const int PAINT_YIFU_10 = 9;
    /// <summary>
    /// Matches the ten entries in datas; keep both in step when adding an entry.
    /// </summary>
    public const int _ID_MAX = 10;
    /// <summary>
    /// Order matters because entries are also fetched by array position, so reordering changes
    /// which entry an index yields.
    /// </summary>
    public static readonly YiFuPaintInfo[] datas = new YiFuPaintInfo[]
	{
		new YiFuPaintInfo(PAINT_YIFU_1,"MA_A_1","MA_A_1_1",  255000	, 0		, 417			, false	, null	),
		new YiFuPaintInfo(PAINT_YIFU_2,"MA_A_2","MA_A_2_1",  16777215	, 0		, 418			, true	, 116	),
		new YiFuPaintInfo(PAINT_YIFU_3,"MA_A_3","MA_A_3_1",  255206209	, 0		, 419			, true	, 117	),
		new YiFuPaintInfo(PAINT_YIFU_4,"MA_A_4","MA_A_4_1",  25525580	, 0		, 420			, true	, 118	),
		new YiFuPaintInfo(PAINT_YIFU_5,"MA_A_5","MA_A_5_1",  3289650	, 0		, 421			, true	, 119	),
		new YiFuPaintInfo(PAINT_YIFU_6,"MA_A_6","MA_A_6_1",  30000		, 0		, 422			, true	, 120	),
		new YiFuPaintInfo(PAINT_YIFU_7,"MA_A_7","MA_A_7_1",  255200	, 2550	, 423		    , true	, 121	),
		new YiFuPaintInfo(PAINT_YIFU_8,"MA_A_8","MA_A_8_1",  255206209	, 206209	, 424			, true	, 122	),
		new YiFuPaintInfo(PAINT_YIFU_9,"MA_A_9","MA_A_9_1",  254900	, 0		, 425			, true	, 123	),
		new YiFuPaintInfo(PAINT_YIFU_10,"MA_A_10","MA_A_10_1",  16757760	, 255206209	, 426			, true	, 124	),

    };
}
