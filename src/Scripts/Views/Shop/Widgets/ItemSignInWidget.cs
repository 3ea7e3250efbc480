/*
 * Shows one day cell of the sign-in grid for one index of DailyInfoData.datas. Create instantiates
 * the prefab and places the cell in one of two rows. ShowItem then fills the icon and texts from
 * the data and sets the cell's state from signInCount. Only today's cell, when a sign-in is
 * pending, becomes clickable and is returned; every other call returns null. After the click,
 * SetStateGetted disables the cell and shows the got marker and the particles.
 */
using UnityEngine;

public class ItemSignInWidget : AbstractWidget
{
    public UIWidget background;
    public GameObject imgGot;
    public GameObject imgSelected;
    
    public UISprite imgItem;
    
    public UILabel labelTitle;
    public UILabel labelItem;

    public GameObject Particles;
    
    public override void Start()
    {
        base.Start();
    }
    
    public ItemSignInWidget ShowItem(UIEventListener.VoidDelegate delSignIn,
            int index, int signInCount , bool isNeedSignIn)
    {
        DailyInfo info = DailyInfoData.datas[index];
        // Day numbers are 1-based: index 0 shows day 1.
        labelTitle.text = string.Format(i18n.GetString(StringData.STR_DAILY_NUM),index+1);
        imgItem.spriteName = info.AwardImg;
        labelItem.text = string.Format(i18n.GetString(StringData.STR_DAILY_DESC),
                    i18n.GetString(info.AwardDescId),info.AwardCount);
        // signInCount is the number of days already claimed. With signInCount 3, indexes 0–2 show
        // the got marker, index 3 is today, and indexes 4–6 stay plain.
        if(index<signInCount)
        {
            imgGot.SetActive(true);
        }
        else if(index==signInCount)
        {
            if(isNeedSignIn==true)
            {
                this.GetComponent<BoxCollider>().enabled = true;
                imgSelected.SetActive(true);
                UIEventListener.Get(this.gameObject).onClick = delSignIn;
                return this;
            }
            else
            {
                imgGot.SetActive(true);
            }
        }
        return null;
    }

    public void SetStateGetted()
    {
        this.GetComponent<BoxCollider>().enabled = false;
        imgSelected.SetActive(false);
        Particles.SetActive(true);
        UIEventListener.Get(this.gameObject).onClick = null;
        imgGot.SetActive(true);
    }
    
    public static ItemSignInWidget Create(GameObject parent,
            int index,UIEventListener.VoidDelegate delSignIn,
            int signInCount , bool isNeedSignIn)
    {
        GameObject btnObj = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemSignIn"));
        btnObj.transform.parent = parent.transform;
        if (index < 4)
        {
            // Indexes 0–3 form the top row at y 70, 160 units apart; for example, index 2 sits at
            // x = -240 + 320 = 80. Later indexes restart at x -240 on the lower row at y -120, so
            // index 5 sits at x -80.
            btnObj.transform.localPosition = new Vector3(-240 + 160 * index, 70, 0);
        }
        else
        {
            btnObj.transform.localPosition = new Vector3(-240 + 160 * (index - 4), -120, 0);
        }
        btnObj.transform.localScale = parent.transform.localScale;
        btnObj.transform.localEulerAngles = parent.transform.localEulerAngles;
        
        return btnObj.GetComponent<ItemSignInWidget>().ShowItem(delSignIn,
                index,
                signInCount, 
                isNeedSignIn);
    }
}
