/*
 * Shrinks a top or bottom border's background height by Constant.ratioChanged. It moves the border
 * by half the removed height, so the outer edge stays fixed if the sprite is centred. When a
 * SwitchWidget is present, the shift goes into its posFix instead of the transform.
 */
using UnityEngine;

public class BorderWidget : MonoBehaviour
{
	public  bool isTop;
	public	bool isBottom;
	public	bool isLeft;
	public	bool isRight;
	
	public	UISprite background;
	
	void Start ()
	{
		SwitchWidget switchWidget = gameObject.GetComponent<SwitchWidget> ();
		if (background) {
			if (isTop) {
				if (null == switchWidget) {
					// height / 2 uses integer division, so height 101 with ratio 0.8 shifts 50 *
					// 0.2 = 10 units.
					transform.localPosition += new Vector3 (0,  background.height / 2 * (1 - Constant.ratioChanged), 0);
				} else {
					switchWidget.posFix += new Vector3 (0,  background.height / 2 * (1 - Constant.ratioChanged), 0);
				}
				background.height = Mathf.RoundToInt (background.height * Constant.ratioChanged);
			} else if (isBottom) {
				if (null == switchWidget) {
					transform.localPosition -= new Vector3 (0,  background.height / 2 * (1 - Constant.ratioChanged), 0);
				} else {
					switchWidget.posFix -= new Vector3 (0,  background.height / 2 * (1 - Constant.ratioChanged), 0);
				}
				background.height = Mathf.RoundToInt (background.height * Constant.ratioChanged);
			}
		}
		// Marks the SwitchWidget ready even when there is no background or no side flag is set.
		if (null != switchWidget) {
			switchWidget.IsReady = true;
		}
	}
}
