using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 弹窗页.
/// </summary>
public class DialogCommonView : AbstractView
{
    /// <summary>
    /// 父类页.
    /// </summary>
    private CommonController commonController;

    /// <summary>
    /// 蒙盘.
    /// </summary>
    public UITexture mask;
    /// <summary>
    /// 内容面板.
    /// </summary>
    public GameObject panMain;
    /// <summary>
    /// 标题文字.
    /// </summary>
    public UILabel title;
    /// <summary>
    /// 内容文字.
    /// </summary>
    public UILabel content;
    /// <summary>
    /// 确认按钮.
    /// </summary>
    public LabelButtonWidget btnConfirm;
    /// <summary>
    /// 取消按钮.
    /// </summary>
    public LabelButtonWidget btnCancel;
    /// <summary>
    /// 关闭按钮.
    /// </summary>
    public GameObject btnClose;
    /// <summary>
    /// 购物价格图片集.
    /// </summary>
    public UIAtlas atlasItem;

    /// <summary>
    /// 确认按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate DelConfirm;
    /// <summary>
    /// 取消按钮回调.
    /// </summary>
    public UIEventListener.VoidDelegate DelCancel;
    /// <summary>
    /// 确认按钮附加回调.
    /// </summary>
    public UIEventListener.VoidDelegate delConfirmAdditional;
    /// <summary>
    /// 取消按钮附加回调.
    /// </summary>
    public UIEventListener.VoidDelegate delCancelAdditional;

    /// <summary>
    /// 是否缩放面板.
    /// </summary>
    private bool scaleAble = true;
    /// <summary>
    /// 标题语言编号.
    /// </summary>
    private int titleId = StringData.STR_DIALOG_TITLE;
    /// <summary>
    /// 确认按钮语言编号.
    /// </summary>
    private int confirmId = StringData.STR_DIALOG_BTN_CONFIRM;
    /// <summary>
    /// 取消按钮语言编号.
    /// </summary>
    private int cancelId = StringData.STR_DIALOG_BTN_CANCEL;
    /// <summary>
    /// 字体文件.
    /// </summary>
    public Font font;

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Inits the dialog.
    /// </summary>
    /// <param name="commonController">Common controller.</param>
    /// <param name="msg">Message.</param>
    /// <param name="delConfirm">Del confirm.</param>
    /// <param name="delCancel">Del cancel.</param>
    public void InitDialog(CommonController commonController, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        // The controller is kept so CommonController can return it; when it is non-null its view
        // is disabled while this dialog is up. A null controller is allowed and leaves nothing
        // disabled.
        this.commonController = commonController;
        content.text = msg;
        if (null != commonController)
        {
            commonController.DisableView();
        }
        // The caller's callbacks go into the "Additional" fields, not DelConfirm/DelCancel. Start
        // binds only DelConfirm and DelCancel to the buttons, so whatever code handles those must
        // call these.
        delConfirmAdditional = delConfirm;
        delCancelAdditional = delCancel;
        // When game time is slowed or stopped (timeScale 0 while paused), the panel is shown
        // without its scale animation.
        if (Time.timeScale < 1)
        {
            this.DisableScale();
        }
    }

    /// <summary>
    /// Inits the alert.
    /// </summary>
    /// <param name="commonController">Common controller.</param>
    /// <param name="msg">Message.</param>
    /// <param name="delConfirm">Del confirm.</param>
    /// <param name="delCancel">Del cancel.</param>
    public void InitAlert(CommonController commonController, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        // An alert is a dialog with one button: cancel is removed and confirm is centred at x = 0,
        // keeping its y and z.
        this.InitDialog(commonController, msg, delConfirm, delCancel);
        btnCancel.Remove();
        Vector3 vector = btnConfirm.transform.localPosition;
        btnConfirm.transform.localPosition = new Vector3(0f, vector.y, vector.z);
    }

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Inits the text.
    /// </summary>
    /// <param name="titleId">Title identifier.</param>
    /// <param name="confirmId">Confirm identifier.</param>
    /// <param name="cancelId">Cancel identifier.</param>
    public void InitText(int? titleId, int? confirmId, int? cancelId)
    {
        // A null argument keeps the current id, which starts as the default dialog string. Start
        // reads these ids once, so call this before Start.
        if (null != titleId)
        {
            this.titleId = (int)titleId;
        }
        if (null != confirmId)
        {
            this.confirmId = (int)confirmId;
        }
        if (null != cancelId)
        {
            this.cancelId = (int)cancelId;
        }
    }

    /// <summary>
    /// Appends the buy info.
    /// </summary>
    /// <param name="info">Info.</param>
    public void AppendBuyInfo(BuyInfo info)
    {
        Transform transMain = null;
        string type = info.TypeCurrency;

        // Both labels sit at mask depth + 11 so they draw above the mask. The money label is
        // centred at x = -20. The price label is left-pivoted at x = 0, so the amount's text
        // starts at x = 0.
        UILabel labelMoney = NGUITools.AddWidget<UILabel>(panMain);
        labelMoney.trueTypeFont = this.font;
        labelMoney.fontSize = 35;
        labelMoney.fontStyle = FontStyle.Italic;
        labelMoney.text = i18n.GetString(StringData.STR_MONEY);
        labelMoney.overflowMethod = UILabel.Overflow.ResizeFreely;
        labelMoney.depth = this.mask.depth + 11;
        transMain = labelMoney.transform;
        if (null != transMain)
        {
            transMain.localPosition = new Vector3(-20, -41f, 0f);
            UILabel labelPrice = NGUITools.AddWidget<UILabel>(panMain);
            labelPrice.trueTypeFont = this.font;
            labelPrice.fontSize = 35;
            labelPrice.fontStyle = FontStyle.Italic;
            labelPrice.text = info.Currency.ToString();
            labelPrice.overflowMethod = UILabel.Overflow.ResizeFreely;
            labelPrice.pivot = UIWidget.Pivot.Left;
            labelPrice.depth = (this.mask.depth + 11);
            labelPrice.transform.localPosition = new Vector3(0f, -42f, 0f);
        }
    }

    /// <summary>
    /// 关闭缩放面板.
    /// </summary>
    public void DisableScale()
    {
        // panMain must carry a SwitchScaleWidget. The widget flag and the local flag are set
        // together so ScaleAble reports the real state.
        panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }

    //---------------------------------------------------------------------------------------
    private void Start()
    {
        // Labels and delegates are read once here. The close button gets the DelCancel value held
        // at this moment, so reassigning DelCancel later does not change what the close button
        // does.
        title.text = i18n.GetString(titleId);
        btnConfirm.SetLabel(confirmId);
        btnCancel.SetLabel(cancelId);
        btnConfirm.SetDelegate(DelConfirm);
        btnCancel.SetDelegate(DelCancel);
        UIEventListener.Get(btnClose).onClick = DelCancel;
    }

    /// <summary>
    /// Moves the out.
    /// </summary>
    public void MoveOut()
    {
        // Every call adds a new TweenAlpha fading from 1 to 0 over 0.2 s alongside the panel's
        // scale-out.
        panMain.GetComponent<SwitchScaleWidget>().Out();
        TweenAlpha tweenAlpha = this.gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.duration = 0.2f;
        tweenAlpha.method = UITweener.Method.EaseOut;
    }
    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Gets the common controller.
    /// </summary>
    /// <value>The common controller.</value>
    public CommonController CommonController
    {
        get
        {
            return commonController;
        }
    }

    /// <summary>
    /// Gets the scale able.
    /// </summary>
    /// <value>The scale able.</value>
    public bool ScaleAble
    {
        get
        {
            return scaleAble;
        }
    }
}
