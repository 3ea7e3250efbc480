/*
 * A static table of nine ChapterInfo entries built from literal values, where the first entry
 * passes null for its last two arguments.
 */
using UnityEngine;

/// <summary>
/// 配置关卡解锁关卡
/// </summary>
public class ChapterInfoData
{
    public static readonly ChapterInfo[] datas = 
    {
		new ChapterInfo(79,null,null),
		new ChapterInfo(80,22, 0),
		new ChapterInfo(81,52, 1),
		new ChapterInfo(82,78, 2),
		new ChapterInfo(83,107, 3),
		new ChapterInfo(84,123,111),
		new ChapterInfo(337,166,112),
		new ChapterInfo(338,194,113),
		new ChapterInfo(339,210,114),
	};

}
