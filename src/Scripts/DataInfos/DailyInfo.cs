/*
 * Holds one daily sign-in reward: an id, a reward type string, an icon sprite name, a text id for
 * the description and a count. The constructor copies all five values, and each property reads and
 * writes its field without checks.
 */
using UnityEngine;

// 自动读取数据库，无需更改 生成于 2014/9/29 12:04:40 
public class DailyInfo
{

	/// <summary>
	/// In DailyInfoData.datas each id equals its array index, 0 through 6.
	/// </summary>
	private int id;
	
	// 奖励种类
	private string awardType;
	
    // 奖励的Icon
    private string awardImg;

	// 奖励文字描述ID
	private int awardDescId;
	
	// 奖励数量
	private int awardCount;

	public DailyInfo(int id, string awardType, string awardImg , int awardDescId, int awardCount)
	{
		this.id = id;
		this.awardType = awardType;
        this.awardImg = awardImg;
		this.awardDescId = awardDescId;
		this.awardCount = awardCount;
	}
	
	// ID的读写
	public int Id {
		get { return this.id; }
	    set { id = value; }
    }
	
	// 奖励种类的读写
	public string AwardType {
		get { return this.awardType; }
		set { awardType = value; }
    }

    // 奖励Icon的读写
    public string AwardImg
    {
        get { return this.awardImg; }
        set { awardImg = value; }
    }
	
	// 奖励文字描述ID的读写
	public int AwardDescId {
		get { return this.awardDescId; }
	    set { awardDescId = value; }
    }
	
	// 奖励数量的读写
	public int AwardCount {
		get { return this.awardCount; }
	    set { awardCount = value; }
    }
}
