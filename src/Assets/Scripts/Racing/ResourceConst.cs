/// <summary>
/// 比赛界面使用的资源编号
/// </summary>
public class ResourceConst
{
    // 文字资源, 即 StringData 中的编号
    public enum String
    {
        String18 = StringData.STR_GAME_MODE_RANK_CONDITION      // {0}名
    }

    // 倒计时图片, 即倒计时的秒数
    public class Texture
    {
        public const int IMAGE_COUNT_5 = 5;
        public const int IMAGE_COUNT_10 = 10;
    }
}
