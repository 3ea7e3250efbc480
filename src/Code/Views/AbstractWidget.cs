/*
 * Base component for UI widgets. On Start it caches its GameObject and Transform, then rescales
 * position and size by the ratios in Constant. It keeps a click handler that Disabled and Enabled
 * detach and reattach. It can also raise selected child widgets above a depth to highlight them
 * under an ItemGuideWidget, which HideGuide later undoes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AbstractWidget : MonoBehaviour
{
    [HideInInspector]
    public	GameObject cachedGameObject;

    [HideInInspector]
    public	Transform cachedTransform;

    public	bool	needAdapt = true;
	public	bool	needScale;
	public	bool	needStretch;

	private bool	isEnable = true;
	
	/// <summary>
	/// 按钮点击
	/// </summary>
	private UIEventListener.VoidDelegate delClick;
	
	private ItemGuideWidget itemGuide;
	
	public virtual void Start ()
	{
        cachedGameObject = gameObject;
        cachedTransform = transform;

		AdaptView ();
	}

	/// <summary>
	/// 自适应分辨率
	/// </summary>
	public void AdaptView ()
	{
		// Each call multiplies the current values again, so running AdaptView more than once
		// compounds the scaling.
		if (needAdapt) {
			SwitchWidget switchWidget = gameObject.GetComponent<SwitchWidget> ();
			// A SwitchWidget with isPosFix is placed at posOut, and its posFix target is scaled
			// instead of the current position.
			if (null == switchWidget || !switchWidget.isPosFix) {
				transform.localPosition = Vector3.Scale (transform.localPosition, new Vector3 (Constant.ratioWidth, Constant.ratioHeight, 1));
			} else if (switchWidget.isPosFix) {
				transform.localPosition = switchWidget.posOut;
				switchWidget.posFix = Vector3.Scale (switchWidget.posFix, new Vector3 (Constant.ratioWidth, Constant.ratioHeight, 1));
			}
		}
		
		if (needScale) {
			SwitchScaleWidget switchScaleWidget = gameObject.GetComponent<SwitchScaleWidget> ();
			Vector3 scaleWidgetScale = transform.localScale;
			if (null == switchScaleWidget || !switchScaleWidget.scaleAble) {
				transform.localScale = Vector3.Scale (transform.localScale, new Vector3 (Constant.ratioChanged, Constant.ratioChanged, 1));
				scaleWidgetScale = transform.localScale;
			} else {
				transform.localScale = switchScaleWidget.scaleOut;
				switchScaleWidget.scaleIn = Vector3.Scale (switchScaleWidget.scaleIn, new Vector3 (Constant.ratioChanged, Constant.ratioChanged, 1));
				scaleWidgetScale = switchScaleWidget.scaleIn;
			}
			UIButtonScale buttonScale = GetComponent<UIButtonScale> ();
			if (buttonScale) {
				buttonScale.MScale = scaleWidgetScale;
				buttonScale.hover = Vector3.Scale (buttonScale.hover, new Vector3 (Constant.ratioChanged, Constant.ratioChanged, 1));
			}
		} else if (needStretch) {
			transform.localScale = Vector3.Scale (transform.localScale, new Vector3 (Constant.ratioWidth, Constant.ratioHeight, 1));
		}
	}

	public void SetPos (Vector3 pos)
	{
		transform.localPosition	= pos;
	}
	
	public virtual void Show ()
	{
		if (!gameObject.activeSelf) {
			gameObject.SetActive (true);
		}
	}

	public virtual void Hide ()
	{
		if (gameObject.activeSelf) {
			gameObject.SetActive (false);
		}
	}
	
	/// <summary>
	/// 移除游戏物体（等待一帧，防止移除时出现一闪而过的UI）
	/// </summary>
    public void Remove ()
    {
        StartCoroutine (Wait ());
    }

    private IEnumerator Wait ()
    {
        yield return new	WaitForEndOfFrame ();

        Destroy (gameObject);
    }

	/// <summary>
	/// 移出界面，需要移出界面的元素，重写此方法
	/// </summary>
	public virtual void OutView ()
	{
	}

	/// <summary>
	/// 如需再次进入界面，重写此方法
	/// </summary>
	public virtual void InView ()
	{
	}
	
	/// <summary>
	/// The handler is kept in delClick so that Enabled can restore it after Disabled has cleared
	/// the listener.
	/// </summary>
	public void SetDelegate(UIEventListener.VoidDelegate delClick) {
		this.delClick = delClick;
		UIEventListener.Get(gameObject).onClick = delClick;
	}

	public virtual void Disabled ()
	{
		UIEventListener.Get (gameObject).onClick = null;
		isEnable = false;
	}

	public virtual void Enabled ()
	{
		UIEventListener.Get (gameObject).onClick = delClick;
		isEnable = true;
	}

	public bool IsEnable {
		get {
			return isEnable;
		}
		// Setting the flag alone leaves the click listener as it is; Disabled and Enabled change
		// both.
		set { 
			isEnable = value;
		}
	}

	/// <summary>
	/// 设置该组件的所有子级UIWidget图片透明度
	/// </summary>
	/// <param name="alpha">目标透明度</param>
	public void SetAlpha (float alpha)
	{
		UIWidget[] allWidgets = GetComponentsInChildren<UIWidget> ();
		foreach (UIWidget widget in allWidgets) {
			widget.alpha = alpha;
		}
	}

	/// <summary>
	/// 新手引导（0：左，1：右，2：上，3：下）
	/// </summary>
	public void ShowGuide (List<string> objNameList, int minDepth, 
		int direction = 0, System.Nullable<int> tipId = null, UIEventListener.VoidDelegate delGuide = null
	)
	{
		ShowGuide (objNameList, minDepth, direction, tipId, delGuide, null);
	}

	public void ShowGuide (List<string> objNameList, int minDepth, 
		int direction, System.Nullable<int> tipId, UIEventListener.VoidDelegate delGuide, Vector3[] offset
	)
	{
		Vector3 localPos = transform.localPosition;
		int max = 0;
		Vector3 scale = new Vector3 (5, 5, 0);
		UIWidget topWidget = null;
		// 将该gameobject下的所有子级UIWidget深度+指定深度，并将高亮显示屏蔽层和点击监听都设置填满界面
		UIWidget[] widgets = gameObject.GetComponentsInChildren<UIWidget> ();
		foreach (UIWidget widget in widgets) {
			// A null name list selects every child widget. max starts at 0, so a widget becomes
			// topWidget only if its raised depth is above 0.
			if (null == objNameList || objNameList.Contains (widget.name)) {
				widget.depth += minDepth;
				if (widget.depth > max) {
					max = widget.depth;
					topWidget = widget;
				}
			}
		}

		if (null != gameObject.GetComponent<BoxCollider> ()) {
			// The guide area is the collider size enlarged by 20%, or a 5 by 5 default when there
			// is no collider.
			scale = gameObject.GetComponent<BoxCollider> ().size;
			scale = Vector3.Scale (scale, new Vector3 (1.2f, 1.2f, 1.2f));
		}
		
		// The guide is placed one above the highest raised depth: child depths 3 and 7 with
		// minDepth 100 become 103 and 107, and the guide gets 108.
		itemGuide = ItemGuideWidget.Create (gameObject, localPos, max + 1,
		                         scale, topWidget, direction, tipId, delGuide);

		if (null != offset) {
			itemGuide.AdjustPosition (offset);
		}
	}

	/// <summary>
	/// 隐藏新手引导
	/// </summary>
	public void HideGuide (List<string> objNameList, int minDepth)
	{
		// 将该gameobject下的所有子级UIWidget深度-指定深度
		UIWidget[] widgets = gameObject.GetComponentsInChildren<UIWidget> ();
		foreach (UIWidget widget in widgets) {
			if (null == objNameList || objNameList.Contains (widget.name)) {
				// This restores the depths only when given the same name list and minDepth that
				// ShowGuide used.
				widget.depth -= minDepth;
			}
		}
		if (null != itemGuide) {
			GameObject.DestroyImmediate (itemGuide.gameObject);
			itemGuide = null;
		}
	}

	public UIEventListener.VoidDelegate DelClick {
		get {
			return delClick;
		}
	}

}
