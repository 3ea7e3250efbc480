/*
 * Sizes both turn buttons as squares of 180 scaled by screen height and Constant.ratioChanged,
 * with the left button at x 0 and the right button flush with the screen's right edge.
 */
using UnityEngine;

public class TurnLeft_Button : AbstractWidget
{
	public RaceUI_NGUI gui;
	
	public override void Start()
	{
		base.Start();
		float rate = Screen.height / Constant.designHeight; // 当前分辨率的比例
		
		float x = 0;
		float size = 180 * rate * Constant.ratioChanged;
		float y = 0;
		gui.btnTurnLeft.rectAction.Set(x, y, size, size);
		
		x = Screen.width - size;
		gui.btnTurnRight.rectAction.Set(x, y, size, size);
	}
}
