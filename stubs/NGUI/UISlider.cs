// Stand-in for NGUI's UISlider: a progress bar that the player can set.
public class UISlider : UIProgressBar
{
}
