/*
 * Holds per-level award amounts for a race. Each AwardInfo splits one base result award into gold,
 * silver and copper amounts by fixed ratios, and also carries a break-record award and a default
 * coin award. AwardInfoData builds a static table of 89 entries with level ids 0 to 88, so each
 * entry's array index equals its LevelId, and every entry uses the same amounts. Callers read the
 * amount for a place through GetAward2Result with a zero-based rank.
 */
using UnityEngine;

public class AwardInfo
{
    /// <summary>
    /// The constructor multiplies the base result award by these ratios and truncates each product
    /// to int instead of rounding it.
    /// </summary>
    public const float RATIO_GOLD = 1f;    //金牌比例
    public const float RATIO_SILVER = 0.6f;  //银牌比例
    public const float RATIO_COPPER = 0.2f;  //铜牌比例

    private int levelId;
    private int award2BreakRecord;
    private int defaultAwardCoin;
    /// <summary>
    /// The array has six slots, but the constructor fills only indices 0 to 2. Indices 3 to 5 keep
    /// their default of 0, so ranks below third get 0 from GetAward2Result.
    /// </summary>
    private int[] award2ResultArray = new int[6];

    /// <summary>
    /// With award2Result 300, the array becomes 300, 180 and 60 for ranks 0, 1 and 2.
    /// </summary>
    public AwardInfo(int levelId, int award2Result, int award2BreakRecord, int defaultAwardCoin)
    {
        this.levelId = levelId;
        award2ResultArray[0] = (int)(award2Result * RATIO_GOLD);
        award2ResultArray[1] = (int)(award2Result * RATIO_SILVER);
        award2ResultArray[2] = (int)(award2Result * RATIO_COPPER);
        this.award2BreakRecord = award2BreakRecord;
        this.defaultAwardCoin = defaultAwardCoin;
    }

    /// <summary>
    /// 根据名次获取获奖数额
    /// @param rank : 名次
    /// </summary>
    public int GetAward2Result(int rank)
    {
        // Rank is zero-based and 0 is gold. Ranks 3 to 5 return 0, and a rank below 0 or above 5
        // throws IndexOutOfRangeException.
        return award2ResultArray[rank];
    }

    /// <summary>
    /// Gets the level identifier.
    /// </summary>
    /// <value>The level identifier.</value>
    public int LevelId
    {
        get
        {
            return this.levelId;
        }
        set
        {
            this.levelId = value;
        }
    }
    /// <summary>
    /// Gets or sets the award2 result array.
    /// </summary>
    /// <value>The award2 result array.</value>
    public int[] Award2ResultArray
    {
        get
        {
            // Returns the stored array itself, so writes through it change this entry's awards.
            return this.award2ResultArray;
        }
        set
        {
            // Setting a new array skips the ratio split, and GetAward2Result then reads whatever
            // array was set.
            this.award2ResultArray = value;
        }
    }
    /// <summary>
    /// Gets or sets the award2 break record.
    /// </summary>
    /// <value>The award2 break record.</value>
    public int Award2BreakRecord
    {
        get
        {
            return this.award2BreakRecord;
        }
        set
        {
            this.award2BreakRecord = value;
        }
    }
    /// <summary>
    /// Gets or sets the default award coin.
    /// </summary>
    /// <value>The default award coin.</value>
    public int DefaultAwardCoin
    {
        get
        {
            return this.defaultAwardCoin;
        }
        set
        {
            this.defaultAwardCoin = value;
        }
    }
}

public class AwardInfoData
{
    /// <summary>
    /// Finding an entry by position gives the entry for that level id only while entries stay in id
    /// order starting at 0. readonly stops the array from being reassigned, but each AwardInfo can
    /// still be changed through its setters.
    /// </summary>
    public static readonly AwardInfo[] datas = 
    {
		new AwardInfo(0, 300, 200, 100),
		new AwardInfo(1, 300, 200, 100),
		new AwardInfo(2, 300, 200, 100),
		new AwardInfo(3, 300, 200, 100),
		new AwardInfo(4, 300, 200, 100),
		new AwardInfo(5, 300, 200, 100),
		new AwardInfo(6, 300, 200, 100),
		new AwardInfo(7, 300, 200, 100),
		new AwardInfo(8, 300, 200, 100),
		new AwardInfo(9, 300, 200, 100),
		new AwardInfo(10, 300, 200, 100),
		new AwardInfo(11, 300, 200, 100),
		new AwardInfo(12, 300, 200, 100),
		new AwardInfo(13, 300, 200, 100),
		new AwardInfo(14, 300, 200, 100),
		new AwardInfo(15, 300, 200, 100),
		new AwardInfo(16, 300, 200, 100),
		new AwardInfo(17, 300, 200, 100),
		new AwardInfo(18, 300, 200, 100),
		new AwardInfo(19, 300, 200, 100),
		new AwardInfo(20, 300, 200, 100),
		new AwardInfo(21, 300, 200, 100),
		new AwardInfo(22, 300, 200, 100),
		new AwardInfo(23, 300, 200, 100),
		new AwardInfo(24, 300, 200, 100),
		new AwardInfo(25, 300, 200, 100),
		new AwardInfo(26, 300, 200, 100),
		new AwardInfo(27, 300, 200, 100),
		new AwardInfo(28, 300, 200, 100),
		new AwardInfo(29, 300, 200, 100),
		new AwardInfo(30, 300, 200, 100),
		new AwardInfo(31, 300, 200, 100),
		new AwardInfo(32, 300, 200, 100),
		new AwardInfo(33, 300, 200, 100),
		new AwardInfo(34, 300, 200, 100),
		new AwardInfo(35, 300, 200, 100),
		new AwardInfo(36, 300, 200, 100),
		new AwardInfo(37, 300, 200, 100),
		new AwardInfo(38, 300, 200, 100),
		new AwardInfo(39, 300, 200, 100),
		new AwardInfo(40, 300, 200, 100),
		new AwardInfo(41, 300, 200, 100),
		new AwardInfo(42, 300, 200, 100),
		new AwardInfo(43, 300, 200, 100),
		new AwardInfo(44, 300, 200, 100),
		new AwardInfo(45, 300, 200, 100),
		new AwardInfo(46, 300, 200, 100),
		new AwardInfo(47, 300, 200, 100),
		new AwardInfo(48, 300, 200, 100),
		new AwardInfo(49, 300, 200, 100),
		new AwardInfo(50, 300, 200, 100),
		new AwardInfo(51, 300, 200, 100),
		new AwardInfo(52, 300, 200, 100),
		new AwardInfo(53, 300, 200, 100),
		new AwardInfo(54, 300, 200, 100),
		new AwardInfo(55, 300, 200, 100),
		new AwardInfo(56, 300, 200, 100),
		new AwardInfo(57, 300, 200, 100),
		new AwardInfo(58, 300, 200, 100),
		new AwardInfo(59, 300, 200, 100),
		new AwardInfo(60, 300, 200, 100),
		new AwardInfo(61, 300, 200, 100),
		new AwardInfo(62, 300, 200, 100),
		new AwardInfo(63, 300, 200, 100),
		new AwardInfo(64, 300, 200, 100),
		new AwardInfo(65, 300, 200, 100),
		new AwardInfo(66, 300, 200, 100),
		new AwardInfo(67, 300, 200, 100),
		new AwardInfo(68, 300, 200, 100),
		new AwardInfo(69, 300, 200, 100),
		new AwardInfo(70, 300, 200, 100),
		new AwardInfo(71, 300, 200, 100),
		new AwardInfo(72, 300, 200, 100),
		new AwardInfo(73, 300, 200, 100),
		new AwardInfo(74, 300, 200, 100),
		new AwardInfo(75, 300, 200, 100),
		new AwardInfo(76, 300, 200, 100),
		new AwardInfo(77, 300, 200, 100),
		new AwardInfo(78, 300, 200, 100),
		new AwardInfo(79, 300, 200, 100),
		new AwardInfo(80, 300, 200, 100),
		new AwardInfo(81, 300, 200, 100),
		new AwardInfo(82, 300, 200, 100),
		new AwardInfo(83, 300, 200, 100),
		new AwardInfo(84, 300, 200, 100),
		new AwardInfo(85, 300, 200, 100),
		new AwardInfo(86, 300, 200, 100),
		new AwardInfo(87, 300, 200, 100),
		new AwardInfo(88, 300, 200, 100),
	};
}
