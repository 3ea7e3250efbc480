/// <summary>
/// Controls a three-tab store screen. Create instantiates the prefab next to PanelRoot, and Init
/// builds one goods widget per diamond shop entry, wires each tab to a Show* handler and selects
/// the starting tab, after which the object is pushed onto the parent controller. While touchEnable
/// is true, each Update records where a press below a height line starts and ends on x. Once both
/// values are nonzero, a swipe longer than 100·ratioWidth pixels selects the neighbouring tab. Back
/// re-enables the common controller, may switch to the car view, then removes the store.
/// </summary>
public class StoreController : AbstractController
{
    public enum StoreEnum
    {
        DEFAULT = 0,
        /// <summary>
        /// DEFAULT and DIAMOND share the value 0, so a 0 index means the diamond page.
        /// </summary>
        DIAMOND = 0,
		// ç»å…¸é’»çŸ³æž¶æž„è½?
		EXCHANGE = 1,// é’»çŸ³å…‘æ¢é¡µé¢
		CAR_PACK = 2 // ç»å…¸èµ›è½¦åŒ…é¡µé¢
    }
	
    // å½“å‰æŽ§åˆ¶å™¨æŽ§åˆ¶çš„ç•Œé¢
    private StoreView storeView;
    private CommonController commonController;
    private AbstractController parentController;
    private System.Collections.Generic.List<ItemStoreGoodsWidget> diamondList;
    // ç•Œé¢æŽ§åˆ¶
    private bool touchEnable = true;
    // èœå•æŒ‰é’®ï¼šéœ€è¦é¡µé¢æ»‘åŠ¨åˆ‡æ¢+ç‚¹å‡»åˆ‡æ¢
	private float posMaxY; // æ·»åŠ ï¼šå•†åº—æ»‘åŠ¨äº‹ä»¶åå¯ç‚¹å‡»å•†åº—ä¸‹æ–¹æŒ‰é’®
    /// <summary>
    /// 0 means not recorded, so a press that starts exactly at x = 0 is never counted as a swipe.
    /// </summary>
    private float posClickXBegin;// ç‚¹å‡»èµ·å§‹ç‚¹
    private float posClickXEnd;// ç‚¹å‡»ç»“æŸç‚¹
    // å½“å‰ç•Œé¢çš„ç¼–å·
    private int index;
	
	/// <summary>
	/// Its length is the tab count and caps swiping to the right.
	/// </summary>
	public static int[] TAB_TITLE_ARRAY = new int[]{
           		StringData.STR_SHOP_TAB_1,
        		StringData.STR_SHOP_TAB_2,
        		StringData.STR_SHOP_TAB_3};

	private void Awake()
	{
		storeView = base.GetComponent<StoreView>();
		
		// Presses must start below 0.7592593 of screen height, e.g. 820 px on a 1080 px screen.
		posMaxY = 0.7592593f * UnityEngine.Screen.height;
		
		// The view's back button destroys this object directly and skips the work done in Back.
		storeView.delBack = ShowBack;
	}

	private void Start()
	{
	}

	public override void Update()
	{
		if (touchEnable)
		{
			CheckUpdateStoreIndex();
		}
		else
		{
			// Clearing while disabled drops any half-recorded swipe.
			posClickXBegin = 0;
			posClickXEnd = 0;
		}
	}
	
	private void CheckUpdateStoreIndex()
	{
		// 1) è®¾å®šå¤šæŒ‡çš„ç‰¹æ®Šé€»è¾‘å¤„ç†
		if(UnityEngine.Input.touchCount == 1)
		{
			// 1.1) ä¸¤å¤„è§¦æ‘¸åŒæ­¥è¿›è¡Œï¼Œç‚¹æŒ‰è¶…ç•Œåˆ¤æ–­ä¸‰åˆ†ä¹‹äºŒé«˜åº¦ä»¥ä¸Šæ—¶æ‰è¿›è¡Œ
			if(UnityEngine.Input.GetTouch(0).position.y < posMaxY)
			{
				// 1.1.1) ä¼˜å…ˆåˆ¤å®šå¤šæŒ‡æ“ä½œæ¨¡å¼
				if(UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
				{
					// Starting a touch clears any old end point; the touch path records its end x
					// on the Canceled phase.
					posClickXEnd = 0;
					posClickXBegin = UnityEngine.Input.GetTouch(0).position.x;
				}
				else if(UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Canceled)
				{
					posClickXEnd = UnityEngine.Input.GetTouch(0).position.x;
				}
			}
		}
		// 2) ä¼˜å…ˆåˆ¤å®šå•ç‚¹æ“ä½œæ¨¡å¼
		if (UnityEngine.Input.GetMouseButton(0))
		{
			if(UnityEngine.Input.mousePosition.y < posMaxY)
			{
				if(UnityEngine.Input.GetMouseButtonDown(0))
				{
					posClickXEnd = 0;
					posClickXBegin = UnityEngine.Input.mousePosition.x;
				}
			}
			else
			{
				if(UnityEngine.Input.GetMouseButtonUp(0))
				{
					posClickXEnd = UnityEngine.Input.mousePosition.x;
				}
			}
		}
		else
		{
			// 2.2.1) æ¸…é™¤æœ€ç»ˆç»“æŸç‚¹
			if(UnityEngine.Input.GetMouseButtonUp(0))
			{
				// On the release frame the button is no longer held, so the mouse end point is
				// caught here at any height.
				posClickXEnd = UnityEngine.Input.mousePosition.x;
			}
			else
			{
				// NO-OPERATION
			}
			// 3.2) æœ€ç»ˆè§¦å‘å•æŒ‡æ“ä½œé€»è¾‘åˆ¤æ–­
		}
		// ç‚¹æœ‰æ•ˆæ»™æ‰èƒ½åˆ¤æ–­æŒ‰é’®
		if(posClickXBegin != 0 && posClickXEnd != 0)
		{
			// With ratioWidth 1, a start of 500 and an end of 650 give 150 > 100; moving right
			// selects index - 1 and moving left selects index + 1, within 0 to 2. index itself
			// changes only in the Show* handlers.
			if(UnityEngine.Mathf.Abs(posClickXEnd - posClickXBegin) > 100f * Constant.ratioWidth)
			{
				// æ–°é€»è¾‘åˆ¤æ–­ç‚¹æŒ‡æ–¹å‘æ¥è®¾å®šæŒ‰é’®é€»è¾‘
				if(posClickXEnd > posClickXBegin)
				{
					if(index > 0)
					{
						storeView.SetSelected(index - 1);
					}
				}
				else
				{
					if(index < StoreController.TAB_TITLE_ARRAY.Length - 1)
					{
						storeView.SetSelected(index + 1);
					}
				}
			}
			// æ»™æ— æ•ˆæ”¶æœ
			posClickXBegin = 0;
			// Both points reset after any evaluated pair, so short taps are discarded.
			posClickXEnd = 0;
		}
	}

	private void ShowDiamond(UnityEngine.GameObject button)
	{
        // Keeps index in step with the page shown, which the swipe logic reads.
        index = (int)StoreEnum.DIAMOND;
        storeView.SwitchStorePage(index);
	}

    // æ˜¾ç¤ºé’»çŸ³å…‘æ¢å•†åº—
    private void ShowExchange(UnityEngine.GameObject button)
    {
        index = (int)StoreEnum.EXCHANGE;
        storeView.SwitchStorePage(index);
    }

	// æ˜¾ç¤ºèµ›è½¦å•†åº—
	private void ShowCarPack(UnityEngine.GameObject button)
	{
		index = (int)StoreEnum.CAR_PACK;
		storeView.SwitchStorePage(index);
	}

	private void HideAll()
	{
		if(null != diamondList)
		{
			foreach (ItemStoreGoodsWidget item in diamondList)
			{
				item.Hide();
			}
		}
	}
	
	public virtual void ShowBack(UnityEngine.GameObject button)
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public void Init(AbstractController controller, int index, CommonController commonController)
	{
		this.parentController = controller;
        this.index = index;
        this.commonController = commonController;
        this.storeView.SetNeededController(controller, commonController);
		// Page i gets the widget for entry i, so panStorePage needs at least as many pages as
		// there are diamond entries.
		ShopInfo[] shopInfoList = ShopInfoModel.GetShopInfoArray(ShopInfo.TypeEnum.diamond.ToString());
		for (int i = 0; i < shopInfoList.Length; i++)
		{
            ItemStoreGoodsWidget.Create4Scroll(parentController, storeView.panStorePage[i], shopInfoList[i]);
		}
		// Handlers are keyed by the enum values 0, 1 and 2, matching the tab indexes.
		storeView.SetDelegate((int)StoreEnum.DIAMOND, ShowDiamond);
        storeView.SetDelegate((int)StoreEnum.EXCHANGE, ShowExchange);
		storeView.SetDelegate((int)StoreEnum.CAR_PACK, ShowCarPack);

		// åˆ¤æ–­è¯†åˆ«æŒ‰é’®çŠ¶æ€
		storeView.SetSelected(index);
	}

	public override void Back(UnityEngine.GameObject button)
	{
		UnityEngine.GameObject objUiRoot = UnityEngine.GameObject.FindGameObjectWithTag("UIRoot");
		if(null != objUiRoot && null != objUiRoot.GetComponent<PrimaryView>())
		{
		}
		// Without a commonController, only Remove runs.
		if (null != commonController)
		{
			// æŽ§åˆ¶çˆ¶rootçš„ç‚¹å‡»ï¼Œè¿™æ ·æ‰èƒ½ç»§ç»­ç”¨æˆ·æŽ§åˆ¶ï¼Œå½“å‰çŠ¶æ€ä»Žç„¶æœ‰æ•ˆ
			commonController.EnableView();
			// ç•Œé¢åˆ‡æ¢ç•Œé¢æ˜¯å¦éœ€è¦è¿›è¡Œå–æ¶ˆæ¨¡æ‹Ÿè·³è½¬
			if (IsNeedSwitchCarView())
			{
				commonController.ShowCarView();
			}
		}
		this.Remove();
	}

	public static StoreController Create(AbstractController controller, int index, CommonController commonController)
	{
		// The prefab loaded from this path must carry StoreController, and an object tagged
		// PanelRoot must exist.
		UnityEngine.GameObject objItem = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefabs/View/ViewGift"));
		UnityEngine.GameObject parent = UnityEngine.GameObject.FindGameObjectWithTag("PanelRoot");
		// The store becomes a sibling of PanelRoot and copies its local position, scale and
		// rotation.
		objItem.transform.parent = parent.transform.parent;
		objItem.transform.localPosition = parent.transform.localPosition;
		objItem.transform.localScale = parent.transform.localScale;
		objItem.transform.localEulerAngles = parent.transform.localEulerAngles;
		objItem.GetComponent<StoreController>().Init(controller, index, commonController);
		controller.PushView(objItem.GetComponent<StoreController>());
		return objItem.GetComponent<StoreController>();
	}
	
	public bool TouchEnable {
		// Write-only; setting it to false stops swipe tracking and clears the recorded points.
		set {touchEnable = value;}
	}
}
