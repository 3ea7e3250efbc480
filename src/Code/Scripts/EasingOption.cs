// Easing 中的缓动方式
public enum EasingOption {
	/// <summary>
	/// The values are 0 to 4 in the order declared, so reordering changes the meaning of any stored
	/// number.
	/// </summary>
	Linear,
	OutCubic,
	Bounce,
	Elastic,
	OutBackCubic
}
