/*
 * Controller for the shared confirm dialog. In Awake it puts its own Confirm and Cancel into the
 * view's confirm and cancel slots, so every button press runs through this class. Both handlers
 * re-enable the view's CommonController, call the view's additional callback, and then close.
 * Closing either plays the view's MoveOut and removes the dialog 0.2 seconds later, or removes it
 * at once when scaling is off. InitText, AppendBuyInfo and DisableScale return this so callers can
 * chain setup after creation.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 弹窗页控制器.
/// </summary>
public class DialogCommonController : AbstractController
{
    /// <summary>
    /// 弹窗页视图页.
    /// </summary>
    private DialogCommonView dialogCommonView;

    //---------------------------------------------------------------------------------------
    private void Awake()
    {
        // Later handlers read the view's fields, so this lookup must succeed.
        dialogCommonView = this.GetComponent<DialogCommonView>();

        //继承确认.
        dialogCommonView.DelConfirm = this.Confirm;
        //继承取消.
        dialogCommonView.DelCancel = this.Cancel;
    }

    private void Start()
    {

    }

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Inits the text.
    /// </summary>
    /// <returns>The text.</returns>
    /// <param name="titleId">Title identifier.</param>
    /// <param name="confirmId">Confirm identifier.</param>
    /// <param name="cancelId">Cancel identifier.</param>
    public DialogCommonController InitText(int? titleId, int? confirmId, int? cancelId)
    {
        dialogCommonView.InitText(titleId, confirmId, cancelId);
        return this;
    }

    /// <summary>
    /// Appends the buy info.
    /// </summary>
    /// <returns>The buy info.</returns>
    /// <param name="info">Info.</param>
    public DialogCommonController AppendBuyInfo(BuyInfo info)
    {
        if (info != null)
        {
            // A purchase whose Id matches any entry in BuyInfoData.chapterIds is skipped entirely.
            for (int i = 0; i < BuyInfoData.chapterIds.Length; i++)
            {
                if (info.Id == BuyInfoData.chapterIds[i])
                {
                    return this;
                }
            }
        }
        // Only purchases with a positive Currency are shown; a Currency of 0 leaves the dialog
        // text unchanged.
        if (info != null && info.Currency > 0)
        {
            dialogCommonView.AppendBuyInfo(info);
        }
        return this;
    }

    /// <summary>
    /// Disables the scale.
    /// </summary>
    /// <returns>The scale.</returns>
    public DialogCommonController DisableScale()
    {
        dialogCommonView.DisableScale();
        return this;
    }

    /// <summary>
    /// 确认按钮回调过程.
    /// </summary>
    /// <param name="button">Button.</param>
    private void Confirm(GameObject button)
    {
        if (null != dialogCommonView.CommonController)
        {
            dialogCommonView.CommonController.EnableView();
        }
        // The additional callback runs after the CommonController is re-enabled and before the
        // dialog closes.
        if (dialogCommonView.delConfirmAdditional != null)
        {
            dialogCommonView.delConfirmAdditional(button);
        }
        // Confirm also re-enables the store view; Cancel skips that step.
        this.EnableStoreView();
        this.EnableLevelView();
        //销毁弹窗.
        this.Close();
    }

    /// <summary>
    /// 取消按钮回调过程.
    /// </summary>
    /// <param name="button">Button.</param>
    private void Cancel(GameObject button)
    {
        if (null != dialogCommonView.CommonController)
        {
            dialogCommonView.CommonController.EnableView();
        }
        if (dialogCommonView.delCancelAdditional != null)
        {
            dialogCommonView.delCancelAdditional(button);
        }
        this.EnableLevelView();
        //销毁弹窗.
        this.Close();
    }

    /// <summary>
    /// 关闭界面.
    /// </summary>
    private void Close()
    {
        if (dialogCommonView.ScaleAble)
        {
            dialogCommonView.MoveOut();
            // Waits 0.2 seconds so the MoveOut animation can play before removal. Invoke looks the
            // method up by name, so renaming CloseInvoke breaks this.
            Invoke("CloseInvoke", 0.2f);
        }
        else
        {
            this.CloseInvoke();
        }
    }

    /// <summary>
    /// Target of the delayed Invoke in Close.
    /// </summary>
    protected void CloseInvoke()
    {
        //从界面栈中弹出.
        this.Remove();
    }

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// 后退操作.
    /// </summary>
    /// <param name="button">Button.</param>
    public override void Back(GameObject button)
    {
        // Back calls the view's DelCancel, which Awake set to Cancel, so back behaves exactly like
        // the cancel button.
        dialogCommonView.DelCancel(button);
    }

    //---------------------------------------------------------------------------------------
}
