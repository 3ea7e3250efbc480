/// <summary>
/// 比赛道具, 顺序与比赛界面的道具按钮一致
/// </summary>
public class EquipInfoData
{
    public static readonly EquipInfo[] datas = new EquipInfo[]
    {
        new EquipInfo(26),      // 无敌
        new EquipInfo(27),      // 导弹
        new EquipInfo(28),      // 磁铁
    };
}
