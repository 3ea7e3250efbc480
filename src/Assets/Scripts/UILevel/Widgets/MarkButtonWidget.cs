/*
 * An image button with a text label and a corner mark that shows a count.
 */
using UnityEngine;

public class MarkButtonWidget : ImageButtonWidget{
	
	public UILabel label;
	
	public ItemMarkCornerWidget markLabel;
	
	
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

	public void SetMarkValue(int val){
		// Zero or negative values hide the mark instead of showing a number.
		if (val>0){
			markLabel.Show();
			markLabel.SetValue(val);
		}else{
			markLabel.Hide();
		}
	}
}
