/*
 * A two-button on/off switch. A click anywhere on the widget's object flips isOn, restyles both
 * buttons and then calls delOn or delOff. TurnOn and TurnOff set the state from code and restyle
 * without firing either delegate. After Disabled, clicks no longer toggle, and both buttons are
 * drawn at 0.7 alpha.
 */
using UnityEngine;

public class SwitchButtonWidget : AbstractWidget
{    
    public UIEventListener.VoidDelegate delOn;

    public UIEventListener.VoidDelegate delOff;

    public UILabel label;

    public LabelButtonWidget btnOn;

    public LabelButtonWidget btnOff;

    public bool isOn = true;

    /// <summary>
    /// Disabled clears this flag, and nothing in this class sets it back.
    /// </summary>
    private bool isSwitchAble = true;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
        // Registering here replaces any onClick already on this object's listener.
        UIEventListener.Get(gameObject).onClick = SwitchState;
    }

    public void SetLabel(string txt)
    {
        label.text = txt;
    }

    public void InitLabel(string labelTitle, string labelOn, string labelOff)
    {
        label.text = labelTitle;
        btnOn.SetLabel(labelOn);
        btnOff.SetLabel(labelOff);
    }

    public void InitDelegate(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff)
    {
        this.delOn = delOn;
        this.delOff = delOff;
    }

    public void TurnOn()
    {
        isOn = true;
        ShowState(true);
    }

    public void TurnOff()
    {
        isOn = false;
        ShowState(true);
    }

    public override void Disabled()
    {
        // Both buttons keep their UIButton enabled while isSwitchAble blocks toggling, so the 0.7
        // alpha is the only visual sign of the locked state.
        btnOn.Disabled(false);
        btnOff.Disabled(false);

        btnOn.GetComponent<UIButton>().enabled = true;
        btnOff.GetComponent<UIButton>().enabled = true;

        btnOn.SetAlpha(0.7f);
        btnOff.SetAlpha(0.7f);

        isSwitchAble = false;
    }

    private void SwitchState(GameObject button)
    {
        if (isSwitchAble)
        {
            isOn = !isOn;
            ShowState(false);
        }
    }

    /// <summary>
    /// isInit is true for TurnOn and TurnOff, which skips the delegates; user clicks pass false, so
    /// the matching delegate fires.
    /// </summary>
    private void ShowState(bool isInit)
    {
        if (isOn)
        {
            btnOn.GetObjBG().SetActive(true);
            // The active button shows its background with its label at x 0 in the accent color;
            // the inactive one hides its background, shifts its label 10 units (On to -10, Off to
            // +10) and turns grey.
            btnOn.GetObjLabel().transform.localPosition = new Vector3(0, btnOn.GetObjLabel().transform.localPosition.y, btnOn.GetObjLabel().transform.localPosition.z);
            btnOn.SetLabelColor(new Color(179f / 255, 55f / 255, 0f));

            btnOff.GetObjBG().SetActive(false);
            btnOff.GetObjLabel().transform.localPosition = new Vector3(10, btnOff.GetObjLabel().transform.localPosition.y, btnOff.GetObjLabel().transform.localPosition.z);
            btnOff.SetLabelColor(new Color(0.6f, 0.6f, 0.6f));

            if (!isInit && null != delOn)
            {
                // The delegates receive null, not the clicked object.
                delOn(null);
            }
        }
        else
        {
            btnOn.GetObjBG().SetActive(false);
            btnOn.GetObjLabel().transform.localPosition = new Vector3(-10, btnOn.GetObjLabel().transform.localPosition.y, btnOn.GetObjLabel().transform.localPosition.z);
            btnOn.SetLabelColor(new Color(0.6f, 0.6f, 0.6f));

            btnOff.GetObjBG().SetActive(true);
            btnOff.GetObjLabel().transform.localPosition = new Vector3(0, btnOff.GetObjLabel().transform.localPosition.y, btnOff.GetObjLabel().transform.localPosition.z);
            btnOff.SetLabelColor(new Color(179f / 255, 55f / 255, 0f));

            if (!isInit && null != delOff)
            {
                delOff(null);
            }
        }
    }
}
