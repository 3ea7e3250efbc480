/// <summary>
/// Gives how many items EquipInfoData.datas lists, three there.
/// </summary>
public class EquipInfoModel
{
    public static int GetTotalCount()
    {
        return EquipInfoData.datas.Length;
    }
}
