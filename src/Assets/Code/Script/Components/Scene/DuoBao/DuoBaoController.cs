/*
 * Opens and closes the DuoBao panel: Create instantiates the view prefab, makes it a sibling of
 * the object tagged PanelRoot with that object's rotation, and returns its controller; Awake sets
 * the title and back handler; Back removes the panel and destroys it at once.
 */
using UnityEngine;

// 夺宝界面控制器（车库夺宝按钮打开，返回键关闭）
public class DuoBaoController : AbstractController
{
	public TitleBarNormalWidget titleBar;

	void Awake () {
		titleBar.SetTitle(i18n.GetString(223));
		titleBar.SetDelBack(Back);
	}

	public override void Back (GameObject button) {
		Remove();
		DestroyImmediate(gameObject);
	}

	public static AbstractController Create()
	{
		GameObject prefab = Instantiate(Resources.Load(Constant.RES_VIEW_DUOBAO)) as GameObject;
		GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		prefab.transform.parent = panelRoot.transform.parent;
		prefab.transform.localPosition = new Vector3(0, 0f, 0f);
		prefab.transform.localScale = new Vector3(1f, 1f, 1f);
		prefab.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		return prefab.GetComponent<DuoBaoController>();
	}
}
