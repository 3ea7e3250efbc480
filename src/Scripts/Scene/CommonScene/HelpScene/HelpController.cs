/*
 * Opens the help view and closes it again. Create loads the prefab at 0.8 scale with the panel
 * root's rotation and pushes its controller onto the caller. Awake wires the view's back delegate
 * to Back, which removes the controller and destroys its object at once.
 */
using UnityEngine;

// 帮助界面控制器
public class HelpController : AbstractController
{
    private HelpView helpView;

    void Awake()
    {
        helpView = GetComponent<HelpView>();
        helpView.delBack = Back;
    }

    public override void Back(GameObject button)
    {
        Remove();
        DestroyImmediate(gameObject);
    }

    public static void Create(AbstractController controller)
    {
        GameObject prefab = (GameObject)Instantiate(Resources.Load(Constant.RES_VIEW_HELP));
        GameObject panelRoot = GameObject.FindGameObjectWithTag(Constant.TAG_PANEL_ROOT);
        // Parented to the panel root's parent, so it sits beside the panel root rather than inside
        // it.
        prefab.transform.parent = panelRoot.transform.parent;
        prefab.transform.localPosition = new Vector3(0, 0, 0);
        prefab.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
        prefab.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        controller.PushView(prefab.GetComponent<HelpController>());
    }
}
