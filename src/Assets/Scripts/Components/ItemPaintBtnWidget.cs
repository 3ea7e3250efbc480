/*
 * A toggle button with a text label that shows selection by position. When toggled on, it moves to
 * y = 170 and calls the registered change callback. When toggled off, it returns to y = 180, so
 * the selected button sits 10 units lower. Awake caches the UIToggle, which Selected and OnChange
 * depend on.
 */
using UnityEngine;

public class ItemPaintBtnWidget : AbstractWidget
{
    private UIToggle toggle1;
    /// <summary>
    /// 1按钮改变标识.
    /// </summary>
    private UIEventListener.VoidDelegate delChange1;
    /// <summary>
    /// 1按钮背景.
    /// </summary>
    public UISprite background1;
    /// <summary>
    /// 1按钮文字.
    /// </summary>
    public UILabel label1;

    //---------------------------------------------------------------------------------------
    private void Awake()
    {
        this.AdaptView();
        // The toggle is cached after AdaptView; Selected and OnChange read it, so they must not
        // run before Awake.
        this.toggle1 = this.GetComponent<UIToggle>();
    }

    /// <summary>
    /// Overridden with an empty body.
    /// </summary>
    public override void Start()
    {
    }

    //---------------------------------------------------------------------------------------
    /// <summary>
    /// Sets the label.
    /// </summary>
    /// <param name="labelId">Label identifier.</param>
    public void SetLabel(int labelId)
    {
        // The text is looked up through i18n by numeric id.
        label1.text = i18n.GetString(labelId);
    }

    /// <summary>
    /// Sets the type of the change.
    /// </summary>
    /// <param name="del">Del.</param>
    public void SetDelChange(UIEventListener.VoidDelegate del)
    {
        delChange1 = del;
    }

    //---------------------------------------------------------------------------------------
    public void Selected()
    {
        // Only ever switches the toggle on; nothing here switches it off.
        toggle1.value = true;
    }

    /// <summary>
    /// 点击改变回调.
    /// </summary>
    public void OnChange()
    {
        // Reads the toggle's state after a change: on moves the button to y 170 and notifies, off
        // moves it back to 180 without notifying.
        if (toggle1.value)
        {
            this.gameObject.transform.localPosition = new Vector3(0f, 170f, 0f);
            if (delChange1 != null)
            {
                // The callback gets null instead of a GameObject, so handlers must not rely on
                // their argument.
                delChange1(null);
            }
        }
        else
        {
            this.gameObject.transform.localPosition = new Vector3(0f, 180f, 0f);
        }
    }

    //---------------------------------------------------------------------------------------
}
