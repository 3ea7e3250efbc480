// Stand-in for NGUI's UISpriteData: one sprite of an atlas, its size and border.
public class UISpriteData
{
	public string name = "Sprite";
	public int width = 0;
	public int height = 0;
	public int borderLeft = 0;
	public int borderRight = 0;
	public int borderTop = 0;
	public int borderBottom = 0;

	public bool hasBorder { get { return (borderLeft | borderRight | borderTop | borderBottom) != 0; } }
}
