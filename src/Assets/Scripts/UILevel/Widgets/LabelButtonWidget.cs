/*
 * An image button with a text label whose colour follows the enabled state. Disabling greys the
 * label, and enabling restores the colour saved when it was disabled.
 */
using UnityEngine;


public class LabelButtonWidget : ImageButtonWidget {

	public UILabel label;
	
	private Color labelColor=new Color(1.0f, 1.0f, 1.0f);
	
	void Awake () {
		AdaptView();
	}
	
	public override void Start ()
	{
		
	}
	
	public void SetLabel(string txt){
		label.text=txt;
	}
	
	public void SetLabel(int labelId){
		this.SetLabel(i18n.GetString(labelId));
	}
	
	public void SetLabelColor(Color c){
		this.label.color=c;
	}

	public GameObject GetObjLabel(){
		return this.label.gameObject;
	}

	public override void Disabled ()
	{
		Disabled(true);
	}

	public override void Disabled (bool changeColor)
	{
		bool wasEnable=IsEnable;
		base.Disabled(changeColor);
		if (changeColor){
			// The colour is saved only while the button was enabled, so a second Disabled call
			// does not save grey as the colour to restore.
			if (wasEnable){
				labelColor=label.color;
			}
			label.color=new Color(0.6f, 0.6f, 0.6f);
		}
	}
	
	public override void Enabled ()
	{
		Enabled(true);
	}

	public override void Enabled (bool changeColor)
	{
		base.Enabled(changeColor);
		if (changeColor){
			label.color=labelColor;
		}
	}

	public override void AdjustDepth (int minDepth)
	{
		base.AdjustDepth (minDepth);
		// The label's depth is raised by the same minDepth, added to its current value.
		label.depth+=minDepth;
	}


}
