using UnityEngine;

/// <summary>
/// 分段进度条（撞击性能），ProgressContinuousWidget 的分段版本
/// </summary>
public class ProgressDisperseWidget : AbstractWidget
{
}
