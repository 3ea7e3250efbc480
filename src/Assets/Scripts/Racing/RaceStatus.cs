/// <summary>
/// 比赛的状态, 也是 RaceManager.statusItems 的下标
/// </summary>
public enum RaceStatus
{
	Invalid = -1,	// 尚未开始
	Idle = 0,		// 预览赛道, 介绍比赛模式
	Ready = 1,		// 倒计时
	Racing = 2,		// 比赛中
	Paused = 3,		// 暂停
	Stoped = 4		// 比赛结束
}
