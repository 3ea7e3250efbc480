/// <summary>
/// 车手名字过滤: 不允许包含的词
/// </summary>
public class InvalidNames
{
    /// <summary>
    /// All entries are lowercase, so matching after ToLower catches any letter case; ToLower leaves
    /// the Chinese entries unchanged.
    /// </summary>
    private static readonly string[] words = new string[]
    {
        "fuck",
        "shit",
        "bitch",
        "admin",
        "system",
        "操你",
        "傻逼",
        "妈的",
        "管理员",
        "客服",
        "系统",
    };

    public static bool isValidName(string name)
    {
        string lower = name.ToLower();
        foreach (string word in words)
        {
            // This is a substring match: "Admin123" becomes "admin123", which contains "admin", so
            // the name is rejected.
            if (lower.Contains(word))
            {
                return false;
            }
        }
        return true;
    }
}
