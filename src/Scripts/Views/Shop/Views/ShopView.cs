/*
 * The shop screen. Awake turns off RotateWithMouse on the scene object Mtr_A/CarShow if that
 * object exists, and Start binds the back button. The public methods select tabs, attach tab
 * delegates and center the page scroller on a given page.
 */
using UnityEngine;

public class ShopView : AbstractView 
{
	public ItemTabWidget[] tabArray;
	public GameObject panGoods;
    public UITexture BackGround;

	public GameObject viewScroll;
	public GameObject[] panStorePage;
    public UICenterOnChild storeGrid;
	
    public ImageButtonWidget btnBack;
    public UIEventListener.VoidDelegate delBack;

    [HideInInspector]
    public GameObject carshow;

	void Awake()
	{
		carshow = GameObject.Find("Mtr_A/CarShow");
		if(null!=carshow)
		{
			if(null != this.gameObject)
			{
				carshow.gameObject.GetComponent<RotateWithMouse>().enabled = false;
			}
		}

		else
		{
			return;
		}
	}
	// Use this for initialization
	void Start () 
	{
        btnBack.SetDelegate(delBack);
	}
	
	public void SetSelected(int index)
	{
		tabArray[index].Selected();
	}
	
	public void SetDelegate(int index, UIEventListener.VoidDelegate del)
	{
		tabArray[index].SetDelChange(del);
	}
	
	public void SetNeededController(AbstractController controller,
			CommonController commonController)
	{
		GameObject root = GameObject.FindGameObjectWithTag("UIRoot");
		// When a ResultView is on the UIRoot-tagged object, both this panel and the scroll panel
		// get depth 1.
		if(null!=root && null !=root.GetComponent<ResultView>())
		{
			this.GetComponent<UIPanel>().depth = 1;
			this.viewScroll.GetComponent<UIPanel>().depth = 1;
		}
	}
	
	public void SwitchStorePage(int index)
	{
		storeGrid.closestObj = panStorePage[index].transform;
		storeGrid.Recenter();
	}
}
