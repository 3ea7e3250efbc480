/*
 * Tab-style toggle button for the task screen. When checked, OnChange drops the button to y = 145
 * and calls the registered delegate; when unchecked, it returns to y = 150. Awake caches the
 * UIToggle on the same object, and Selected and OnChange depend on it.
 */
using UnityEngine;

public class ItemTaskBtnWidget : AbstractWidget
{
    private UIToggle toggle1;

    private UIEventListener.VoidDelegate delChange1;

    public UISprite background1;

    public UILabel label1;
  
    private void Awake()
    {
        
        AdaptView();

        this.toggle1 = base.GetComponent<UIToggle>();
    }

    // Use this for initialization
    public override void Start()
    {
        
    }

    public void SetLabel(int labelId)
    {
        label1.text = i18n.GetString(labelId);
    }
    public void SetDelChange(UIEventListener.VoidDelegate del)
    {
        this.delChange1 = del;
    }
    public void Selected()
    {
        toggle1.value = true;
    }

    public void OnChange()
    {
        if (toggle1.value)
        {
            // The 5-unit drop from 150 to 145 marks the selected tab; the delegate fires only on
            // the checked transition.
            base.gameObject.transform.localPosition = new Vector3(50, 145, 0);
            if (delChange1 != null)
            {
                delChange1(null);
            }
        }
        else
        {
            base.gameObject.transform.localPosition = new Vector3(50, 150, 0);
        }
    }
}
