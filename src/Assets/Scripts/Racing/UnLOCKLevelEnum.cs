/// <summary>
/// 关卡锁定记录的取值 (见 GameSettings.GetLevelLocked: -1 为已解锁)
/// </summary>
public enum UnLOCKLevelEnum
{
    /// <summary>
    /// The only named value; casting any other number gives an unnamed enum value.
    /// </summary>
    Unlocked = -1
}
