// Stand-in for NGUI's UIDrawCall: the render queue a widget is drawn in, and the panel clipping modes.
public class UIDrawCall
{
	public enum Clipping
	{
		None = 0,
		HardClip = 1,
		AlphaClip = 2,
		SoftClip = 3,
		ConstrainButDontClip = 4,
	}

	// NGUI's panels start at the transparent queue.
	public const int StartingRenderQueue = 3000;

	public int renderQueue = StartingRenderQueue;
}
