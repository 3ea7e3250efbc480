/// <summary>
/// 关卡类型, 即 LevelInfoData.datas 中的分组序号
/// </summary>
public class LevelType
{
    public const int TUTORIAL = 0;      // 新手关卡
    public const int CAREER = 1;        // 生涯关卡
}
