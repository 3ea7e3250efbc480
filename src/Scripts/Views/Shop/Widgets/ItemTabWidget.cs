/*
 * A shop category tab built on a UIToggle. Selected switches the toggle on. OnChange moves the
 * active tab to y 185 and calls the stored delegate with null, and moves an inactive tab to y 191.
 */
using UnityEngine;

public class ItemTabWidget : AbstractWidget 
{
	private UIToggle toggle;
	public UISprite background;
	public UILabel label;
	
	private UIEventListener.VoidDelegate delChange;
	
	//　初始化
	void Awake()
	{
		AdaptView();
		toggle = this.GetComponent<UIToggle>();
	}
	
	// Use this for initialization
	public override void Start () 
	{
		
	}
	
	//Set Label 标签
	public void SetLabel(int labelId)
	{
		label.text = i18n.GetString(labelId);
	}
	
	//SetDelChange 改变委托
	public void SetDelChange(UIEventListener.VoidDelegate del)
	{
		delChange = del; 
	}
	
	//Selected 选择
	public void Selected()
	{
		toggle.value = true;
	}
	
	//OnChange 改变
	// UIToggle中的method
	public void OnChange()
	{
		if(toggle.value)
		{
			this.gameObject.transform.localPosition = new Vector3(0,185,0);
			if(delChange!=null)
			{
				delChange(null);
			}
		}
		else
		{
			this.gameObject.transform.localPosition = new Vector3(0,191,0);
		}
	}
}
