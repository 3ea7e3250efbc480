/*
 * Drives the paint screen, which sells two kinds of paint: regular paint per motor (PaintInfo) and
 * YiFu paint (YiFuPaintInfo). Awake hands the view its button callbacks; HuanQi and HuanZhuang
 * switch which of the two panels and buy buttons are visible. Purchases go through
 * BuyInfoModel.Buy with the buy id the view derives from its selected index, and the success
 * callbacks unlock the item in the view and refresh the title bar. Create instantiates the prefab,
 * pushes it onto the CarController stack, calls Init and stores the static instance; Back writes
 * both current paints to CarView, slides the panel out and removes it shortly after.
 */
using UnityEngine;

/// <summary>
/// Car paint controller.
/// </summary>
public class CarPaintController : AbstractController
{
		private CarPaintView carPaintView;
		private CommonController commonController;

		private AbstractController parentController;
		private static CarPaintController instance;
		private UIEventListener.VoidDelegate delBuyCar;
		public delegate void DelResetBtnBuy(PaintInfo info, int index, float posX);
		public delegate void DelResetBtnBuyYiFu(YiFuPaintInfo YiFuinfo, int index, float posX);

		private void Awake()
		{
				// Done in Awake because CarPaintView.Start passes these delegates to its buttons,
				// and Awake runs before Start; assigning them later would leave the buttons with
				// no handler.
				carPaintView = GetComponent<CarPaintView>();
				carPaintView.delBuyPaint = BuyPaint;
				carPaintView.delBuyPaintYiFu = BuyPaintYiFu;
				carPaintView.delShow = ShowQuan;
				carPaintView.delHuangQi = HuanQi;
				carPaintView.delHuangZhuang = HuanZhuang;
		}

		private void Start()
		{

		}
	
		/// <summary>
		/// Shows the regular paint panel at 1.5 scale, hides the YiFu panel and its buy button, and
		/// offers the button that switches back to YiFu.
		/// </summary>
		private void HuanQi(GameObject button)
		{
				carPaintView.btnHuangQi.gameObject.SetActive(false);
				carPaintView.btnBuyPaintYiFu.gameObject.SetActive(false);
				carPaintView.btnHuangZhuang.gameObject.SetActive(true);
				carPaintView.huangqi.SetActive(true);
				carPaintView.huangqi.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				carPaintView.huanzhuang.SetActive(false);

		}
	
		/// <summary>
		/// Mirror of HuanQi: shows the YiFu panel, hides the regular panel and its buy button, and
		/// offers the regular-paint switch button.
		/// </summary>
		private void HuanZhuang(GameObject button)
		{
				carPaintView.btnHuangZhuang.gameObject.SetActive(false);
				carPaintView.btnHuangQi.gameObject.SetActive(true);
				carPaintView.btnBuyPaint.gameObject.SetActive(false);
				carPaintView.huanzhuang.SetActive(true);
				carPaintView.huanzhuang.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
				carPaintView.huangqi.SetActive(false);
				
		}
	
		/// <summary>
		/// Mask click handler: hides both panels.
		/// </summary>
		private void ShowQuan(GameObject button)
		{
				carPaintView.huanzhuang.SetActive(false);
				carPaintView.huangqi.SetActive(false);
				
		}
		private void BuyPaint(GameObject button)
		{
				var myMotorInfo = MotorInfoModel.GetSelected();
				// A locked motor cannot have paint bought for it; the dialog is given delBuyCar as
				// its callback instead of starting a purchase.
				if(myMotorInfo.Locked)
				{
						ComponentConstant.CreateDialog(commonController, parentController, 
																		i18n.GetString(StringData.STR_DIALOG_PAINT_CAR_LOCKED), delBuyCar, null);
				}
				else
				{
						// Buy id comes from the index last set by the view's ResetBtnBuy; on
						// success BuyPaintSuccess unlocks that paint.
						BuyInfoModel.Buy(carPaintView.GetPaintBuyId(), null, parentController,
																		 BuyPaintSuccess, null);
				}
		}
	
		private void BuyPaintYiFu(GameObject button)
		{
				
				BuyInfoModel.Buy(carPaintView.GetYiFuPaintBuyId(), null, parentController,
																 BuyYiFuPaintSuccess, null);
				
		}


		
		private void BuyPaintSuccess(GameObject button)
		{
				carPaintView.UnlockPaint();
				
				//Update TitleBarInfoWidget Data
				TitleBarInfoWidget.UpdateDataAfterGetReward();
				
				
		}
	
		private void BuyYiFuPaintSuccess(GameObject button)
		{
				carPaintView.UnlockYiFuPaint();
				
				//Update TitleBarInfoWidget Data
				TitleBarInfoWidget.UpdateDataAfterGetReward();
		
		}
		
		public void Init()
		{
				carPaintView.InitPaintList();
		}

		/// <summary>
		/// Stores the collaborators before Init builds the list, so later dialogs and purchases
		/// have them.
		/// </summary>
		public void Init(CommonController commonController, AbstractController parentController, UIEventListener.VoidDelegate delBuyCar)
		{
				this.commonController = commonController;
				this.parentController = parentController;
				this.delBuyCar = delBuyCar;
				Init();
		}
		
		/// <summary>
		/// Back button clicked.
		/// </summary>
		public override void Back(GameObject button)
		{
				// Clearing the static instance lets GetInstance build a new screen next time.
				instance = null;

				GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().UpdateCarPaint(MotorInfoModel.GetSelected().PaintCurrent);
				GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().Hide4Paint();

				GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().UpdateCarYiFuPaint(YiFuPaintInfoModel.GetPaintInfoByIndex(GameSettings.YiFuPaint));
				MoveOut();
				// Invoke calls BackInvoke by name after 0.1 s, so Remove runs after MoveOut has
				// started; renaming BackInvoke would silently break removal.
				Invoke("BackInvoke", 0.1f);
		}
		
		protected void BackInvoke()
		{
				Remove();
		}
		
		public static CarPaintController GetInstance()
		{
				// A screen created here gets null for commonController and delBuyCar.
				if(null == instance)
				{
						Create(null,null);
				}
				return instance;
		}
	
		public static CarPaintController Create(CommonController commonController, UIEventListener.VoidDelegate delBuyCar)
	{
			GameObject gameObject = (GameObject)GameObject.Instantiate(Resources.Load("Prefabs/View/ViewCarPaint"));
			var uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
			var panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
			gameObject.transform.parent = panelRoot.transform;
		
			SwitchWidget switchWidget = gameObject.GetComponent<SwitchWidget>();
		
			// With a SwitchWidget the panel starts at its off-screen posOut position; without one
			// it sits at PanelRoot's position.
			if(null == switchWidget)
			{
					gameObject.transform.localPosition = panelRoot.transform.localPosition;
			}
			else
			{
					gameObject.transform.localPosition = switchWidget.posOut;
			}

			gameObject.transform.localScale = panelRoot.transform.localScale;
			gameObject.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		
			AbstractController controller = gameObject.GetComponent<CarPaintController>();
			// Pushed before Init, so the CarController stack holds the controller before its list
			// is built.
			uiRoot.GetComponent<CarController>().PushView(controller);
			gameObject.GetComponent<CarPaintController>().Init(commonController, uiRoot.GetComponent<CarController>(),delBuyCar);
			instance = gameObject.GetComponent<CarPaintController>();
			return instance;
	}
		
		public void MoveOut()
		{
				GetComponent<SwitchWidget>().Out();
		}
}
