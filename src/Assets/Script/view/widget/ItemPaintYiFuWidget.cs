/*
 * Drives one swatch in the paint list. Create loads the ItemPaintYiFu prefab, places it under the
 * parent and calls Init, which finds its entry by Id and colours the button and masks. When the
 * toggle turns on, OnChange shows the entry on the CarView under the UIRoot-tagged object, stores
 * it only if unlocked, and reports it through the delegate given to Init.
 */
using UnityEngine;

public class ItemPaintYiFuWidget : AbstractWidget
{
    int index;
    public UIToggle toggle;
    public UISprite maskBack;
    public UISprite maskFore;
    public UILabel labelType;

    LevelInfo levelInfo;
    GameObject Player;
    CarPaintController.DelResetBtnBuyYiFu DelResetBtnBuyYiFu;

    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    ///  选择当前TAB
    /// </summary>
    public void Selected()
    {
        toggle.value = true;
    }

    /// <summary>
    ///  Tab切换时的处理
    /// </summary>
    public void OnChange()
    {

        // OnChange runs on both toggle on and off, so only the selected swatch shows the type
        // label.
        if (toggle.value)
        {
            
            MotorInfo carInfo = MotorInfoModel.GetSelected();
            YiFuPaintInfo YiFuInfo = YiFuPaintInfoModel.GetPaintInfoByIndex(index);
            GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().UpdateCarYiFuPaint(YiFuInfo);          

            if (!YiFuInfo.Locked)
            {
                GameSettings.SetIndexCarYiFuPaint(YiFuInfo, index);
                GameSettings.YiFuPaint = YiFuInfo.Id;
            }

            // Called for locked entries too, passing this swatch's x position; Init must have set
            // the delegate first.
            DelResetBtnBuyYiFu(YiFuInfo, index, this.transform.localPosition.x);

            labelType.gameObject.SetActive(true);
            // A negative TypeId hides the label again right after it was shown above.
            if (YiFuInfo.TypeId >= 0)
            {
                labelType.text = i18n.GetString(YiFuInfo.TypeId);

            }
            else
            {
                labelType.gameObject.SetActive(false);
            }

        }
        else
        {
            labelType.gameObject.SetActive(false);
        }
    }

    /// <summary>
    ///  初始化
    /// </summary>
    public void Init(int index, CarPaintController.DelResetBtnBuyYiFu del, GameObject Player)
    {

        Destroy(this.gameObject.GetComponent<UIPanel>());
        this.index = index;

        DelResetBtnBuyYiFu = del;
        YiFuPaintInfo YiFuInfo = YiFuPaintInfoModel.GetPaintInfo(index);

        // The button is disabled so that disabledColor, set to Color1 next, is the tint it shows.
        this.GetComponent<UIButton>().enabled = false;
        this.GetComponent<UIButton>().disabledColor = YiFuInfo.Color1;
        maskBack.color = YiFuInfo.Color1;
        maskFore.color = YiFuInfo.Color2;
    }

    /// <summary>
    ///  创建一个ItemPaintYiFuWidget
    /// </summary>
	public static ItemPaintYiFuWidget Create(GameObject parent, int index, int count, CarPaintController.DelResetBtnBuyYiFu del, GameObject Player)
    {
        GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemPaintYiFu"));
        obj.transform.parent = parent.transform;
        // Items are spaced 80 apart; Utils.GetPositionOfList turns index and count into the x
        // offset.
        obj.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 80), 0, 0);
        obj.transform.localScale = parent.transform.localScale;
        obj.transform.localEulerAngles = parent.transform.localEulerAngles;

        obj.GetComponent<ItemPaintYiFuWidget>().Init(index, del, Player);

        return obj.GetComponent<ItemPaintYiFuWidget>();
    }
}
