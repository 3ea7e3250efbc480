/*
 * Controller for the loading pop-up. Back only logs, so the back action never dismisses it; it is
 * closed through ComponentConstant.RemoveDialogLoading.
 */
using UnityEngine;

/// <summary>
/// 载入提示页控制器.
/// </summary>
public class DialogLoadingController : AbstractController
{
    //---------------------------------------------------------------------------------------
    private void Start()
    {

    }

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// 后退操作.
    /// </summary>
    /// <param name="button">Button.</param>
    public override void Back(GameObject button)
    {
        Debug.Log("back");
    }
}
