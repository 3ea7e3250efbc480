/*
 * One store tab backed by a UIToggle. Selected turns the toggle on. OnChange, when called, shows
 * the active or normal sprite and label color to match the toggle. Only when the toggle is on does
 * it call the handler set through SetDelChange, passing null.
 */
using System;
using UnityEngine;

public class ItemStoreTabWidget : AbstractWidget
{
    UIToggle toggle;
    private static Color COLOR_NORMAL = new Color(1f, 1f, 1f);
    private static Color COLOR_ACTIVE = new Color(179f / 255, 55f / 255, 0f / 255);
    private static String IMG_NORMAL = "img_Motor_Got_2";
    private static String IMG_ACTIVE = "img_Motor_Got_1";

    public UISprite background;
    public UILabel label;
    UIEventListener.VoidDelegate delChange;


    void Awake()
    {
        AdaptView();

        // The toggle is fetched in Awake, so Selected works when other scripts call it from their
        // Start.
        toggle = GetComponent<UIToggle>();
    }

    public override void Start()
    {

    }


    public void SetLabel(int labelId)
    {
        label.text = i18n.GetString(labelId);
    }

    public void SetDelChange(UIEventListener.VoidDelegate del)
    {
        delChange = del;
    }

    /// <summary>
    /// 选择当前TAB
    /// </summary>
    public void Selected()
    {
        toggle.value = true;
    }

    /// <summary>
    /// Tab切换时的处理
    /// </summary>
    public void OnChange()
    {
        if (toggle.value)
        {
            background.spriteName = IMG_ACTIVE;
            label.color = COLOR_ACTIVE;

            if (null != delChange)
            {
                // The handler gets null instead of a button object, so handlers must not rely on
                // their argument.
                delChange(null);
            }
        }
        else
        {
            background.spriteName = IMG_NORMAL;
            label.color = COLOR_NORMAL;
        }
    }




}
