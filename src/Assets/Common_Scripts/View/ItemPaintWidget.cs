/*
 * One paint swatch in the car paint picker. Create or Create1 instantiates the prefab, spaces it
 * along a row with Utils.GetPositionOfList using an 80-unit gap, and then calls Init or Init1.
 * Init colours the swatch from the selected motor's paint entry at the same index. When the toggle
 * turns on, OnChange previews that paint on the CarView, stores it if unlocked, and reports the
 * paint, index and x position through delResetBtnBuy.
 */
using UnityEngine;

public class ItemPaintWidget : AbstractWidget
{
    private int index;
    private LevelInfo levelInfo;
    private GameObject Player;
    /// <summary>
    /// Called on every selection with the paint, its index and this swatch's local x.
    /// </summary>
    private CarPaintController.DelResetBtnBuy delResetBtnBuy;

    public UIToggle toggle;

    public UISprite maskBack;
    public UISprite maskFore;

    public UILabel labelType;

    public override void Start()
    {
        base.Start();
    }

    public void Selected()
    {
        toggle.value = true;
    }

    public void OnChange()
    {
        if(toggle.value)
        {
            MotorInfo motorInfo = MotorInfoModel.GetSelected();
            // index must lie within the selected motor's PaintArray, the same array Init reads.
            PaintInfo paintInfo = motorInfo.PaintArray[index];
            CarView carView = GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>();
            carView.UpdateCarPaint(paintInfo);

            // Locked paints are previewed but not saved as the car's paint.
            if(!paintInfo.Locked)
            {
                GameSettings.SetIndexCarPaint(motorInfo, index);
            }

            // On a test level the motor's current paint is switched as well, whether or not the
            // paint is locked.
            if (null != levelInfo && levelInfo.IsTestLevel)
            {
                motorInfo.UpdatePaintCurrent(index);
            }
            delResetBtnBuy(paintInfo, index, transform.localPosition.x);

            // A negative TypeId means there is no type text, so the label is hidden again.
            labelType.gameObject.SetActive(true);
            if(paintInfo.TypeId >= 0)
            {
                labelType.text = i18n.GetString(paintInfo.TypeId);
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

    public void Init(int index, CarPaintController.DelResetBtnBuy del, LevelInfo levelInfo)
    {
        this.index = index;
        this.levelInfo = levelInfo;
        this.delResetBtnBuy = del;

        PaintInfo paintInfo = MotorInfoModel.GetSelected().PaintArray[index];

        // With the button component disabled, its disabledColor takes the paint's first colour.
        // The two masks show Color1 and Color2.
        GetComponent<UIButton>().enabled = false;
        GetComponent<UIButton>().disabledColor = paintInfo.Color1;
        maskBack.color = paintInfo.Color1;
        maskFore.color = paintInfo.Color2;
    }

    public void Init1(int index, CarPaintController.DelResetBtnBuy del, GameObject Player)
    {
        this.index = index;
        this.Player = Player;
        this.delResetBtnBuy = del;

        // Init1 skips the colour setup and leaves levelInfo null, so OnChange never updates the
        // motor's current paint for swatches built this way.
        GetComponent<UIButton>().enabled = false;
    }

    public static ItemPaintWidget Create(GameObject parent, int index, int count, CarPaintController.DelResetBtnBuy del, LevelInfo levelInfo)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemPaint"));
        go.transform.parent = parent.transform;
        // Each swatch is placed from its index among count items with an 80-unit gap; rotation and
        // scale are copied from the parent.
        go.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 80), 0, 0);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        go.GetComponent<ItemPaintWidget>().Init(index, del, levelInfo);
        return go.GetComponent<ItemPaintWidget>();
    }
    public static ItemPaintWidget Create1(GameObject parent, int index, int count, CarPaintController.DelResetBtnBuy del, GameObject Player)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ItemPaint"));
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 80), 0, 0);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        go.GetComponent<ItemPaintWidget>().Init1(index, del, Player);
        return go.GetComponent<ItemPaintWidget>();
    }
}
