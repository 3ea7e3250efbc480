// Stand-in for NGUI's UILabel: keeps its text and font settings; nothing is drawn.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Overflow
	{
		ShrinkContent,
		ClampContent,
		ResizeFreely,
		ResizeHeight,
	}

	public string text = "";
	public Font trueTypeFont;
	public int fontSize = 16;
	public FontStyle fontStyle = FontStyle.Normal;
	public Overflow overflowMethod = Overflow.ShrinkContent;
}
