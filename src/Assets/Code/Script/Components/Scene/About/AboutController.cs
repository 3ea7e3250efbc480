/*
 * Loads the About screen prefab, places it as a sibling of the PanelRoot-tagged object, and hands
 * its controller to the given controller's PushView. Awake links the view's back delegate to Back,
 * which calls Remove and then destroys the screen.
 */
using UnityEngine;

public class AboutController : AbstractController
{
	AboutView aboutView;

	void Awake () {
		aboutView = GetComponent<AboutView>();
		aboutView.delBack = Back;
	}

	void Start () {
	}
	
	public override void Back (GameObject button) {
		Remove();
		DestroyImmediate(gameObject);
	}

	public static void Create(AbstractController controller)
	{
		GameObject prefab = Instantiate(Resources.Load("Prefabs/View/AboutScene")) as GameObject;
		GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		// The parent is PanelRoot's parent, not PanelRoot, so the screen sits next to the panel
		// rather than inside it.
		prefab.transform.parent = panelRoot.transform.parent;
		prefab.transform.localPosition = new Vector3(0, 0f, 0f);
		prefab.transform.localScale = new Vector3(0.8f,0.8f,1.0f);
		prefab.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		controller.PushView(prefab.GetComponent<AboutController>());
	}
}
