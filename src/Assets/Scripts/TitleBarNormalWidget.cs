/*
 * A plain title bar with a title label and a back button. The button's click handler is whatever
 * delBack holds when Start runs, so SetDelBack must be called before Start to take effect.
 */
using UnityEngine;

public class TitleBarNormalWidget : AbstractWidget
{
    public GameObject btnBack;

    public UILabel title;

    public UIEventListener.VoidDelegate delBack;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
        UIEventListener.Get(btnBack).onClick = delBack;
    }

    public void SetTitle(string txt)
    {
        title.text = txt;
    }

    public void SetDelBack(UIEventListener.VoidDelegate del)
    {
        delBack = del;
    }
}
