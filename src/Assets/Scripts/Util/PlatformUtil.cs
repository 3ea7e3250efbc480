// 与运行平台相关的工具
public class PlatformUtil {

	// 默认的车手名字 (不超过8个字符)
	private const string DEFAULT_HERO_NAME = "Player";

	/// <summary>
	/// Returns the fixed name; nothing in this method varies by platform.
	/// </summary>
	public static string GetDefaultHeroName() {
		return DEFAULT_HERO_NAME;
	}
}
