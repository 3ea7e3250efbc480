/// <summary>
/// Holds one tip's integer id, readable and settable through TipId.
/// </summary>
public class TipInfo
{
    private int tipId;

    public TipInfo(int tipId)
    {
        this.tipId = tipId;
    }

    public int TipId { get { return tipId; } set { tipId = value; } }
}
