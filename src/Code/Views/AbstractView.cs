using UnityEngine;

/// <summary>
/// 维护当前已激活的所有View
/// </summary>
public class AbstractView : MonoBehaviour
{
	/// <summary>
	/// 返回按键处理接口
	/// </summary>
	public delegate bool BackDelegate ();
	
	private const int MaxViewDepth = 10;
	
	/// <summary>
	/// 维护当前已显示的视图
	/// </summary>
	private static AbstractView[] viewList = new AbstractView[MaxViewDepth];
	
	/// <summary>
	/// 视图数量
	/// </summary>
	private static int viewCount = 0;
	
	private BackDelegate backHandler;
	
	/// <summary>
	/// 添加视图
	/// </summary>
	/// <param name='view'>
	/// 视图组件
	/// </param>
	private static void AddView (AbstractView view)
	{
		viewList [viewCount++] = view;
	}

	/// <summary>
	/// 移除视图
	/// </summary>
	/// <param name='view'>
	/// 视图组件
	/// </param>
	private static void RemoveView (AbstractView view)
	{
		for (int i = 0; i < viewCount; ++i) {
			if (view == viewList [i]) {
				for (int j = i + 1; j < viewCount; ++j) {
					viewList [j - 1] = viewList [j];
				}
				viewCount--;
				return;
			}
		}
	}
	
	/// <summary>
	/// 获取视图数量
	/// </summary>
	/// <value>
	/// 视图数量
	/// </value>
	public static int ViewCount {
		get {
			return viewCount;
		}
	}
	
	/// <summary>
	/// 获取视图
	/// </summary>
	/// <param name='index'>
	/// 展示顺序
	/// </param>
	public static AbstractView GetView (int index)
	{
		return viewList [index];
	}
	
	/// <summary>
	/// 获取顶层视图
	/// </summary>
	/// <returns>
	/// 顶层视图
	/// </returns>
	public static AbstractView GetTopView ()
	{
		if (viewCount > 0) {
			return viewList [viewCount - 1];
		}
		return null;
	}
	
	private void OnEnable ()
	{
		AddView (this);
	}
	
	private void OnDisable ()
	{
		RemoveView (this);
	}
	
	/// <summary>
	/// 设置 返回处理接口
	/// </summary>
	/// <param name='handler'>
	/// Handler.
	/// </param>
	public void SetBackHandler (BackDelegate handler)
	{
		backHandler = handler;
	}
	
	/// <summary>
	/// unity中Update的执行晚于Input，这里处理返回按键逻辑
	/// </summary>
	private void LateUpdate ()
	{
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if (this == GetTopView ()) {
			}
		}
	}
	
	/// <summary>
	/// 隐藏View
	/// </summary>
	/// <param name="destroy">引用是否没用True：释放消耗</param>
	public void Hide (bool destroy)
	{
		if (destroy) {
			Destroy (this.gameObject);
		} else {
			this.gameObject.SetActive (false);
		}
	}
}
