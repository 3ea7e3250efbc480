/// <summary>
/// Carries one race's outcome from ResultController to ResultView. The controller fills the plain
/// properties, and the view reads them along with the two derived coin awards, which return 0 when
/// the level has no AwardInfo.
/// </summary>
public class ResultInfo
{
    private LevelInfo levelInfo;

    private int countMedalOld;
    private int countMedal;
    private int rank;
    private bool isBreakRecord;

    private int countCoinPickup;

    public int CoinRank
    {
        get
        {
            if (levelInfo.AwardInfo != null)
            {
                // Passes the number of medals short of the per-level maximum, so a result with
                // fewer medals passes a larger argument.
                return levelInfo.AwardInfo.GetAward2Result(LevelInfoModel.COUNT_MEDAL_ONE_LEVEL - countMedal);
            }
            return 0;
        }
    }

    public int CoinBreak
    {
        get
        {
            if (isBreakRecord && levelInfo.AwardInfo != null)
            {
                return levelInfo.AwardInfo.Award2BreakRecord;
            }
            return 0;
        }
    }

    public LevelInfo LevelInfo
    {
        get { return levelInfo; }
        set { levelInfo = value; }
    }

    public int CountMedalOld
    {
        get { return countMedalOld; }
        set { countMedalOld = value; }
    }

    public int CountMedal
    {
        get { return countMedal; }
        set { countMedal = value; }
    }

    public int Rank
    {
        get { return rank; }
        set { rank = value; }
    }

    public bool IsBreakRecord
    {
        get { return isBreakRecord; }
        set { isBreakRecord = value; }
    }

    public int CountCoinPickup
    {
        get { return countCoinPickup; }
        set { countCoinPickup = value; }
    }
}
