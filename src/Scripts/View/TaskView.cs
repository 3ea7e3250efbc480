/*
 * Task screen view that holds inspector-wired widgets and fits the scroll area to
 * Constant.ratioChanged. It also exposes the tab selection, page switching and exit animation that
 * TaskController drives.
 */
using UnityEngine;

// 任务界面
public class TaskView : AbstractView
{
	public GameObject mask;
	public ImageButtonWidget btnClose;
	public UIPanel viewScroll;
	public GameObject itemGird;
	public UICenterOnChild GridItem;
	public SwitchScaleWidget[] switchScaleArray;
	public GameObject[] panTaskPage;
	public ItemTaskBtnWidget[] BtnArray;
	public LabelButtonWidget btnDailyTask;
	public LabelButtonWidget btnStoryTask;

	public UIEventListener.VoidDelegate delCancel;
	public UIEventListener.VoidDelegate delDailyTask;
	public UIEventListener.VoidDelegate delStoryTask;

    [HideInInspector]
    public GameObject carshow;
	
    void Awake()
    {
        // If the CarShow object is missing, Awake returns before setting tab labels or scaling the
        // scroll area.
        carshow = GameObject.Find("Mtr_A/CarShow");
        if (carshow != null)
        {
            if (gameObject != null)
            {
                carshow.gameObject.GetComponent<RotateWithMouse>().enabled = false;
            }
        }
        else
        {
            return;
        }
		btnDailyTask.SetLabel(i18n.GetString(StringData.STR_BTN_DAILY_TASK));
		btnStoryTask.SetLabel(i18n.GetString(StringData.STR_BTN_STORY_TASK));
		// Only the vertical position and the fourth clip value, the height in NGUI's clip range,
		// are scaled by the ratio.
		viewScroll.transform.localPosition = Vector3.Scale(viewScroll.transform.localPosition, new Vector3(1, Constant.ratioChanged, 1));
		viewScroll.clipRange = Vector4.Scale(viewScroll.clipRange, new Vector4(1, 1, 1, Constant.ratioChanged));
    }

	// Use this for initialization
	void Start () 
    {
        // Bound in Start rather than Awake because TaskController sets delCancel in its own Awake,
        // and every Awake runs before any Start.
        btnClose.SetDelegate(this.delCancel);
	}
	
	public void SetSelected(int index)
	{
		BtnArray[index].Selected();
	}
	
	public void SetDelegate(int index, UIEventListener.VoidDelegate del)
	{
		BtnArray[index].SetDelChange(del);
	}
	
	public void Init(int index)
	{
	}
	
	public void MoveOut()
	{
		foreach (SwitchScaleWidget switchScale in switchScaleArray)
		{
			switchScale.Out();
		}
		
		// Alpha stays at 1; the tween lasts 0.2 s, the same delay TaskController.Back waits before
		// removing the view.
		TweenAlpha ta = gameObject.AddComponent<TweenAlpha>();
		ta.from = 1f;
		ta.to = 1f;
		ta.duration = 0.2f;
	}
	
	public void SwitchTaskPage(int index)
	{
		GridItem.closestObj = panTaskPage[index].transform;
		GridItem.Recenter();
	}
}
