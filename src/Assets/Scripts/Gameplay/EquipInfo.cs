/// <summary>
/// 比赛可装备的道具, 用完后可在比赛中用金币补充
/// </summary>
public class EquipInfo
{
    int buyId;      // 补充道具的购买编号

    /// <summary>
    /// Set only here; after construction the class exposes it read-only.
    /// </summary>
    public EquipInfo(int buyId)
    {
        this.buyId = buyId;
    }

    public int BuyId
    {
        get
        {
            return this.buyId;
        }
    }
}
