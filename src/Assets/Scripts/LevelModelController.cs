/*
 * Controller for the race-mode page. Create instantiates its prefab, and Init hides the shared car
 * view when a CommonController is given. The title bar's back button, bound in Awake, swaps the
 * scene from LevelModel back to Primary.
 */
using UnityEngine;

// 比赛模式界面控制器（SceneConstant.SceneEnum.LevelModel）
public class LevelModelController : AbstractController
{
    public TitleBarNormalWidget titleBar;

    void Awake()
    {
        titleBar.SetDelBack(Back);
    }

    public void Init(CommonController commonController)
    {
        if (commonController)
        {
            commonController.HideCarView();
        }
    }

    override public void Back(GameObject button)
    {
        SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.LevelModel, (int)SceneConstant.SceneEnum.Primary);
    }

    public static void Create(CommonController commonController)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load(Constant.RES_VIEW_LEVELMODEL));
        go.GetComponent<LevelModelController>().Init(commonController);
    }
}
