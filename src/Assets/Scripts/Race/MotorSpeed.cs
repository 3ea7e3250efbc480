/// <summary>
/// 摩托车当前的快慢 (相对于它的最高速度), 决定转弯多久开始刹车
/// </summary>
public enum MotorSpeed
{
	/// <summary>
	/// Update waits 0.5 s of hard steering here before braking, 0.3 s at MIDDLE and 0.1 s at FAST.
	/// </summary>
	SLOW,		// 低于最高速度的 1/3
	MIDDLE,		// 低于最高速度的 2/3
	FAST		// 其余
}
