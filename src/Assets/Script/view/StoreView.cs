/*
 * Store screen view that gives its back delegate to the back button and forwards tab selection and
 * tab-change handlers to its ItemStoreTabWidget array. It scrolls the centered grid to a chosen
 * page and lifts its panels when opened over a ResultView. delBack must be set before Start runs,
 * since it is passed to the button only then.
 */
using UnityEngine;

public class StoreView : AbstractView
{

    public ItemStoreTabWidget[] tabArray;
    public UITexture BackGround;
    public GameObject panGoods;
    public ImageButtonWidget btnBack;
    public GameObject viewScroll;
    public GameObject[] panStorePage;
    public UICenterOnChild storeGrid;

    public UIEventListener.VoidDelegate delBack;

    void Awake()
    {
    }

    void Start()
    {
        btnBack.SetDelegate(delBack);
    }

    /// <summary>
    /// 选择当前TAB
    /// </summary> 
    public void SetSelected(int index)
    {
        tabArray[index].Selected();
    }

    /// <summary>
    /// Tab切换时的处理
    /// </summary>
    public void SetDelegate(int index, UIEventListener.VoidDelegate del)
    {
        tabArray[index].SetDelChange(del);
    }

    public void SetNeededController(AbstractController controller, CommonController commonController)
    {

        GameObject objRoot = GameObject.FindGameObjectWithTag("UIRoot");

        // When the UIRoot object carries a ResultView, this panel and its scroll panel are set to
        // depth 1. Otherwise the depths are left as the prefab has them.
        if (null != objRoot && null != objRoot.GetComponent<ResultView>())
        {
            //从ResultView打开的
            GetComponent<UIPanel>().depth = 1;
            viewScroll.GetComponent<UIPanel>().depth = 1;
        }

    }

    public void SwitchStorePage(int index)
    {
        // The target page is set as the closest object first, so that Recenter scrolls the grid to
        // it.
        storeGrid.closestObj = panStorePage[index].transform;

        storeGrid.Recenter();
    }
}
