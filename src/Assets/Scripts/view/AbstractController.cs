/*
 * Base behaviour for UI screens: it holds a retain flag, a back-stack of child screens, and tag
 * lookups that toggle the level and store screens. A child screen registers itself with PushView
 * when it is created. PopView then walks that stack from the top, drops entries Unity has already
 * destroyed, shows an ad chosen by the top screen's object name, and calls that screen's Back.
 */
using UnityEngine;
using System.Collections.Generic;

// 界面抽象控制器
public class AbstractController : MonoBehaviour {

	/// <summary>
	/// Set only by Retain and read by PopView through IsRetain; once true it stays true.
	/// </summary>
	private bool isRetain; // 是否保留
	/// <summary>
	/// Screens opened from this one, newest last. An entry compares equal to null once Unity
	/// destroys its object, and PopView prunes those entries.
	/// </summary>
	private List<AbstractController> viewList = new List<AbstractController> ();
	public virtual void Back(GameObject button)
	{
	}
	public void Remove() {
        try
        {
            Destroy(gameObject);    
            Remove(false);
        }
        catch (System.Exception e) {
            Debug.LogWarning("报错啊?" + e.Message);
        }
    }
	/// <summary>
	/// 淘汰界面
	/// </summary>
	public void Remove(bool isClean) 
	{
		// The clean path destroys at once, unloads assets that are no longer referenced and forces
		// a collection. The other path only schedules destruction for the end of the frame.
		if (isClean) {
			DestroyImmediate (this.gameObject);
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
		} else {
			Destroy (this.gameObject);
		}
	}
	/// <summary>
	/// 保留视图
	/// </summary>
	public void Retain()
	{
		isRetain = true;
	}
	/// <summary>
	/// 检测是否保留界面
	/// </summary>
	public bool IsRetain()
	{
		return isRetain;
	}
	/// <summary>
	/// 压入界面，方便层层退回
	/// </summary>
	public void PushView(AbstractController view)
	{
		viewList.Add (view);
	}
	public void PopView()
	{
		int countList = viewList.Count;
        if (countList > 0)
        {
            // Trims destroyed entries from the top. Example: with [A, B, C] where B and C are
            // destroyed, countList drops from 3 to 1 and A becomes the screen to go back to.
            for (; countList > 0 && null == viewList[countList-1]; countList--)
		    {
			    viewList.RemoveAt(countList - 1);
		    }
        }
        if (countList == 0)
        {
            return;
        }
		AbstractController back_view = viewList [countList - 1];
		string viewname = back_view.gameObject.name;;
        // Names must match exactly, and Instantiate appends (Clone) to a prefab's name, so
        // renaming a prefab drops its ad.
        Debug.Log("viewname: " + back_view.gameObject.name);

		/* 返回视为而调用事件, 字符串不随语言变化. 前言为Prefabs文件中加载路径 */
		if (viewname.Equals ("ViewLevel(Clone)")) {
			SDKManager.Instance.ShowAdMob(eAdMobType.adLevelBackHall);
		} else if (viewname.Equals ("ViewCarUpgrade(Clone)")) {
			SDKManager.Instance.ShowAdMob(eAdMobType.adUpgradelBackHall);
		} else if (viewname.Equals ("ViewCarPaint(Clone)")) {				
			SDKManager.Instance.ShowAdMob(eAdMobType.adColorBackHall);
		} else if (viewname.Equals ("ViewCar(Clone)")) {
			SDKManager.Instance.ShowAdMob(eAdMobType.adHallBackToStart);
		}
		back_view.Back (null);
		// The bottom entry is never removed here, and a retained screen stays so a later pop
		// reaches it again. Example: [A, B] pops B and leaves [A]; a second pop calls A.Back but
		// keeps A.
		if (countList > 1 && !viewList [countList - 1].IsRetain())
		{
			viewList.RemoveAt(countList - 1);
		}
	} 
	
	public virtual void Update()
	{
	}
	
	private void LateUpdate()
	{
		
	}

	/// <summary>
	/// 判断当前界面，是否需要展示车辆模型还：目前返回TRUE NEED SWITCH
	/// </summary>
	/// <returns><c>true</c>, if need switch car view was ised, <c>false</c> otherwise.</returns>
	public bool IsNeedSwitchCarView()
	{
		// True only when the UIRoot-tagged object carries a PrimaryController or a CarController;
		// false when no such object exists.
		GameObject obj = GameObject.FindGameObjectWithTag ("UIRoot");
		if (null!= obj) {
			if ( (null != obj.GetComponent<PrimaryController> ()) || (null != obj.GetComponent<CarController> ()) ) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 隐藏关卡界面
	/// </summary>
	public void HideLevelView()
	{
		// Hides the main level panel unless both the level detail and store screens are found; if
		// either tag is missing, the panel is hidden.
		if ((null == GameObject.FindGameObjectWithTag("ViewLevelDetail")) || (null == GameObject.FindGameObjectWithTag("ViewStore"))) 
		{
			GameObject obj = GameObject.FindGameObjectWithTag ("UIRoot");
			if (null != obj && null != obj.GetComponent<LevelView> ()) {
				obj.GetComponent<LevelView> ().HidePanMain ();
			}
		}
	}

	public void ShowLevelView() {
		if ((null == GameObject.FindGameObjectWithTag("ViewLevelDetail")) || (null == GameObject.FindGameObjectWithTag("ViewStore")))
		{
			GameObject obj = GameObject.FindGameObjectWithTag("UIRoot");
			if (null != obj && null != obj.GetComponent<LevelView>())
			{
				obj.GetComponent<LevelView>().ShowPanMain();
			}
		}
	}
	
	/// <summary>
	/// 禁用关卡界面
	/// </summary>
	public void DisableLevelView()
	{
		GameObject obj = GameObject.FindGameObjectWithTag ("UIRoot");
		if (null != obj && null != obj.GetComponent<LevelView> ()) {
			obj.GetComponent<LevelView> ().IsMoveable = false;
		}
	}

	/// <summary>
	/// 启用关卡界面
	/// </summary>
	public void EnableLevelView()
	{
		GameObject obj = GameObject.FindGameObjectWithTag ("UIRoot");
		if (null != obj && null != obj.GetComponent<LevelView> ()) {
			obj.GetComponent<LevelView> ().IsMoveable = true;
		}
	}
	
	/// <summary>
	/// 禁用商店界面
	/// </summary>
	public void DisableStoreView()
	{
        // Store touch is switched through StoreController.TouchEnable; nothing happens when no
        // ViewStore-tagged object with that controller exists.
        GameObject obj = GameObject.FindGameObjectWithTag("ViewStore");
        if (null != obj && null != obj.GetComponent<StoreController>())
            {
                obj.GetComponent<StoreController>().TouchEnable = false;
            }
	}
	
	/// <summary>
	/// 启用商店界面
	/// </summary>
	public void EnableStoreView()
	{
        GameObject obj = GameObject.FindGameObjectWithTag("ViewStore");
        if (null != obj && null != obj.GetComponent<StoreController>())
        {
            obj.GetComponent<StoreController>().TouchEnable = true;
        }
	}

}
