// 界面场景编号, 传给 SceneConstant.ReplaceScene (SceneConstant.SceneEnum 的数值)
public class SceneIdentity
{
	/// <summary>
	/// Renumbering breaks LevelController, which passes the raw numbers 2 and 3 instead of these
	/// names.
	/// </summary>
	public const int Primary = 0;
	public const int Level = 2;
	public const int Car = 3;
}
