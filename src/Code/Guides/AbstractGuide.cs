/*
 * Drives a tutorial overlay made of a mask texture, a tip label and a skip button. Create
 * instantiates the GuideScene prefab under a parent, or under the object tagged PanelRoot, and
 * calls Init to lift those widgets above a caller-given depth. After that, NextStep walks
 * guideList one delegate at a time. The skip button opens a confirmation dialog, and the Skip*
 * handlers mark guide stages finished before leaving. Tapping the mask can be routed to
 * DelSpeedUpChatMsg to hurry the assistant's chat text.
 */
using UnityEngine;

public class AbstractGuide : MonoBehaviour
{
	protected ItemAssistantWidget assistantWidget;
	
	protected int step;
	
	protected BetterList<Constant.VoidVoidDelegate> guideList;
	
	public UITexture mask;
	
	public UILabel labelTip;
	
	public LabelButtonWidget btnSkip;
	
	public UIEventListener.VoidDelegate delConfirm;
	
	private string invokingMethod;
	
	private void Start ()
	{
		btnSkip.SetDelegate (Skip);
	}

	private void Skip (GameObject button)
	{
		// delConfirm is passed as the confirm callback, so nothing is skipped unless the player
		// confirms the dialog.
		ComponentConstant.CreateDialog (null, null, i18n.GetString (StringData.STR_DIALOG_SKIP_TIP), delConfirm, null);
	}
	
	public void SkipOne (GameObject button)
	{
		GuideConstant.FinishGuideOne ();
		SceneConstant.ShowCommonScene (0);
	}

	public void SkipTwo (GameObject button)
	{
		GuideConstant.FinishGuideTwo ();
		GuideConstant.FinishGuideThree ();
		SceneConstant.ShowCommonScene (0);
	}

	public void SkipThree (GameObject button)
	{
		GuideConstant.FinishGuideThree ();
		SceneConstant.ShowCommonScene (0);
	}

	/// <summary>
	/// Skips the simple car.
	/// </summary>
	/// <param name="button">Button.</param>
	public void SkipSimple (GameObject button)
	{
		GuideConstant.FinishGuideSimpleCar ();
		GuideConstant.FinishGuideSimpleCarEquip ();
		GuideConstant.FinishGuideSimpleMain ();
		
		// Every object tagged ItemGuide is destroyed at once, so no highlight from the skipped
		// guides stays on screen after this overlay goes.
		GameObject[] itemGuideWidgetArray = GameObject.FindGameObjectsWithTag ("ItemGuide");
		foreach (GameObject itemGuideWidget in itemGuideWidgetArray) {
			DestroyImmediate (itemGuideWidget);
		}
		
		Remove ();
	}

	public void Init (int minDepth)
	{
		// Depths are added to rather than set, so calling Init twice stacks another minDepth +
		// 100.
		mask.depth += minDepth + 100;
		labelTip.depth += minDepth + 100;
		labelTip.gameObject.SetActive (false);
		btnSkip.AdjustDepth (minDepth + 100);
	}
	
	public static GameObject Create (GameObject parent, int minDepth)
	{
		GameObject obj = (GameObject)Instantiate (Resources.Load ("Prefabs/View/GuideScene"));
		GameObject panelRoot = null != parent ? parent : GameObject.FindGameObjectWithTag ("PanelRoot");
		obj.transform.parent = panelRoot.transform;
		obj.transform.localPosition = panelRoot.transform.localPosition;
		obj.transform.localScale = panelRoot.transform.localScale;
		obj.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		obj.GetComponent<AbstractGuide> ().Init (minDepth);
		return obj;
	}

	public void NextStep ()
	{
		// The index is raised before the call, so the first NextStep runs guideList[1]; once past
		// the end nothing runs.
		step++;
		if (step < guideList.size) {
			guideList [step] ();
		}
	}

	public void InheritComponent (AbstractGuide guide, UIEventListener.VoidDelegate del)
	{
		mask = guide.mask;
		labelTip = guide.labelTip;
		btnSkip = guide.btnSkip;
		if (null != del) {
			delConfirm = del;
		} else {
			// With no confirm callback the guide cannot be skipped, so the skip button is removed.
			btnSkip.Remove ();
		}
	}

	public void SetMaskDelegate (UIEventListener.VoidDelegate del)
	{
		UIEventListener.Get (mask.gameObject).onClick = del;
	}

	public void SpeedUpChatMsg (string invoke)
	{
		invokingMethod = invoke;
		SetMaskDelegate (DelSpeedUpChatMsg);
	}

	protected void DelSpeedUpChatMsg (GameObject button)
	{
		// The mask is unhooked first so only one tap counts; the pending call is then rescheduled
		// 0.1 s out so the next step follows the fully printed text.
		SetMaskDelegate (null);
		assistantWidget.PrintChatImmediately ();
		CancelInvoke (invokingMethod);
		Invoke (invokingMethod, 0.1f);
	}

	public void SetLabelTip (string tip)
	{
		labelTip.text = tip;
		if (string.IsNullOrEmpty (tip)) {
			labelTip.gameObject.SetActive (false);
		} else {
			labelTip.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Remove this instance.
	/// </summary>
    public void Remove()
    {
        Destroy(this.gameObject);
    }
}
