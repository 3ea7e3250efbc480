/*
 * Shows a number with a unit label and a progress bar measured against a full value. Init sets the
 * unit text and the full value. ResetLength switches to a fixed-width mode that disables the
 * slider component and sets the foreground sprite's pixel width directly; otherwise the slider's
 * 0–1 value is used. The SetValue overloads all funnel into the three-argument form.
 */
using System;
using UnityEngine;

public class ProgressContinuousWidget : AbstractWidget
{
    //--基本属性  
    public UILabel labelItem;  //一个统一的计量单位

    public UILabel labelValue;  //当前的进度值

    public UISlider slider;    //进度条

    public UISprite silderBack;   //进度条背景

    public UISprite sliderFore;   //进度条前景

    private float fullVal;   //满进度值

    /// <summary>
    /// A value of -1 means no fixed width; ResetLength stores a positive width, which switches
    /// SetValue to pixel-width mode.
    /// </summary>
    private int width = -1;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {

    }

    public void Init(string itemStr, float fullVal)
    {
        SetLabelItem(itemStr);
        FullVal = fullVal;
    }

    public void ResetLength(float fullVal, int width)
    {
        this.fullVal = fullVal;
        this.width = width;

        silderBack.width = width;
        slider.enabled = false;
    }

    public void SetLabelItem(string str)
    {
        labelItem.text = str;
    }

    public void SetValue(float val)
    {
        SetValue(val, null);
    }
    public void SetValue(float val, string format)
    {
        SetValue(val, 0f, format);
    }

    public void SetValue(float val, float baseVal, string format)
    {
        // The label shows val plus baseVal, but the bar uses val alone. For example, val 30,
        // baseVal 100 and fullVal 60 show 130 with a half-full bar; fullVal must be non-zero.
        if (format == null)
        {
            labelValue.text = (val + baseVal).ToString();
        }
        else
        {
            labelValue.text = String.Format(format, (val + baseVal));
        }

        if (null != slider)
        {
            if (width > 0)
            {
                // With width 200 and fullVal 50, val 25 gives a foreground 100 pixels wide, and
                // the int cast truncates any fraction.
                sliderFore.width = (int)(val / fullVal * width);
            }
            else
            {
                slider.value = val / fullVal;
            }
        }
    }

    public void SetPercent(float percent)
    {
        // Unlike SetValue, this always drives the slider, even in fixed-width mode, and it ignores
        // any format.
        slider.value = percent;

        labelValue.text = (fullVal * percent).ToString();
    }

    public float FullVal
    {
        get { return fullVal; }
        set { fullVal = value; }
    }
}
