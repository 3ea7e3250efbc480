/*
 * Shows the two paint lists and their buy buttons. InitPaintList builds one ItemPaintWidget per
 * paint of the selected motor; Reset builds one ItemPaintYiFuWidget per YiFu id, each time
 * destroying the previous widgets first. A clicked item calls ResetBtnBuy or ResetBtnBuyYiFu,
 * which records its index and shows a buy button only for locked items that have a buy id. The
 * controller reads that index through GetPaintBuyId or GetYiFuPaintBuyId and, after a successful
 * purchase, calls UnlockPaint or UnlockYiFuPaint, which save the unlock and reset the index to -1.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarPaintView : AbstractView {
		public GameObject Player;
		private LevelInfo levelInfo;
	
		private YiFuPaintInfo YiFuinfo;

		public GameObject Mask;
	
		public GameObject huanzhuang;//换装界面
	
		public GameObject huangqi;//换气界面
	
		public ImageButtonWidget btnHuangQi;//换气按钮
	
		public ImageButtonWidget btnHuangZhuang; //换装按钮
	
		public IconButtonWidget btnBuyPaint;
		
		public IconButtonWidget btnBuyPaintYiFu;
		
		public GameObject panPaintList;
	
		public GameObject panPaintYiFuList;

		public UIEventListener.VoidDelegate delBuyPaint;
		public UIEventListener.VoidDelegate delBuyPaintYiFu;
	
		public UIEventListener.VoidDelegate delHuangQi; //换气
		public UIEventListener.VoidDelegate delHuangZhuang; //换装
		public UIEventListener.VoidDelegate delShow;
		/// <summary>
		/// Index shared by both lists: -1 means nothing is pending; whichever item was clicked
		/// last, regular or YiFu, decides what the buy and unlock methods act on.
		/// </summary>
		private int index = -1;
		private List<ItemPaintWidget> itemList = new List<ItemPaintWidget>();
		private List<ItemPaintYiFuWidget> YiFuList = new List<ItemPaintYiFuWidget> ();

		/// <summary>
		/// The delegates are set by CarPaintController.Awake, which runs before this Start. Both
		/// panels are activated before Reset fills the YiFu list, and both switch buttons stay
		/// hidden until an item is clicked.
		/// </summary>
		private void Start()
		{
				btnBuyPaint.SetDelegate(delBuyPaint);
				btnBuyPaintYiFu.SetDelegate(delBuyPaintYiFu);
				btnHuangQi.SetDelegate(delHuangQi);
				btnHuangZhuang.SetDelegate(delHuangZhuang);
				huangqi.SetActive(true);
				huanzhuang.SetActive(true);
				UIEventListener.Get(Mask).onClick = delShow;
				btnHuangQi.gameObject.SetActive (false);
				btnHuangZhuang.gameObject.SetActive (false);
				Reset();
		}
		
		public void InitPaintList ()
		{
				//Release.
				foreach(ItemPaintWidget itemWidget in itemList)
				{
						// Old widgets are destroyed so repeated calls do not stack duplicate
						// items.
						Destroy(itemWidget.gameObject);
				}
				
				itemList = new List<ItemPaintWidget>();
				levelInfo = LevelInfoModel.GetSelected();
				var myMotorInfo = MotorInfoModel.GetSelected();//得到普通涂装的信息 paint
				var num = myMotorInfo.PaintArray.Length;
				for(int i = 0; i < num; ++i)
				{
						//初始化每一个paint
					   var item = ItemPaintWidget.Create(panPaintList, i, num, ResetBtnBuy, levelInfo);
					   itemList.Add(item);
				}

				// Highlights the item at the paint index GameSettings stores for this motor.
				itemList[GameSettings.GetIndexCarPaint(myMotorInfo)].Selected();
		}
		
		public void Reset ()
		{
				var myMotorInfo = MotorInfoModel.GetSelected(); //得到普通涂装的信息 paint
				int n = myMotorInfo.PaintArray.Length;
						
				foreach(ItemPaintYiFuWidget itemWidget in YiFuList)
				{
						Destroy(itemWidget.gameObject);
				}
			
				YiFuList = new List<ItemPaintYiFuWidget>();
				
				// One YiFu item per id from 0 to _ID_MAX - 1; each also gets the regular paint
				// count n and the Player object.
				for (int i = 0; i < YiFuPaintInfoData._ID_MAX; i++) {
			
				var item = ItemPaintYiFuWidget.Create(panPaintYiFuList, i, n, ResetBtnBuyYiFu, Player);
				YiFuList.Add(item);
				
				}
				
				GameSettings.GetIndexCarYiFuPaint(myMotorInfo.YiFuPaintArray);
				
		}

		public void ResetBtnBuy(PaintInfo info, int index, float posX)//改变换气的数值
		{
				huangqi.transform.localScale = new Vector3(1.5f,1.5f,1.5f);
				huanzhuang.SetActive(false);
				btnHuangQi.gameObject.SetActive (false);
				btnHuangZhuang.gameObject.SetActive (true);
			
				this.index = index;
			
				var buyId = info.BuyId;
				
				// The buy button appears only for a locked paint with a non-negative buy id,
				// placed at (100, -400); an unlocked paint or a negative id hides it.
				if(info.Locked && 0 <= buyId)
				{
						btnBuyPaint.Show();
						btnBuyPaint.ShowCurrencyContent(buyId);
						btnBuyPaint.transform.localPosition = new Vector3(100, -400, 0);
				}
				else
				{
						btnBuyPaint.Hide();
				}
				
				//Test Level Selected, not to buy any paint.
				if(levelInfo.IsTestLevel)
				{
						btnBuyPaint.Hide();
				}
				
		}

		public void ResetBtnBuyYiFu(YiFuPaintInfo info, int index, float posX)//改变换装的数值
		{
				huanzhuang.transform.localScale = new Vector3 (1.5f, 1.5f, 1.5f);
				huangqi.SetActive (false);
				btnHuangZhuang.gameObject.SetActive (false);
				btnHuangQi.gameObject.SetActive (true);
			
				this.index = index; //下标
			
				var buyId = info.BuyId; //得到换装的BuyId
				// Same rule as the regular paint: locked with a non-negative buy id shows the
				// button, otherwise it is hidden, and a test level hides it in every case.
				if(info.Locked && 0 <= buyId)
				{
						btnBuyPaintYiFu.Show();
						btnBuyPaintYiFu.ShowCurrencyContent(buyId);
						btnBuyPaintYiFu.transform.localPosition = new Vector3(100, -400, 0);
				}
				else
				{
						btnBuyPaintYiFu.Hide();
				}
				
				//Test Level Selected, not to buy any paint.
				if(levelInfo.IsTestLevel)
				{
						btnBuyPaintYiFu.Hide();
				}
		}

		public int GetPaintBuyId()
		{
				var motorInfo = MotorInfoModel.GetSelected();
				// index must already be set by ResetBtnBuy; at its initial -1 this array access
				// would be out of range.
				var paintInfo = motorInfo.PaintArray[index];
				return paintInfo.BuyId;
		}
	
		public int GetYiFuPaintBuyId()
		{
				var motorInfo = MotorInfoModel.GetSelected();
				return YiFuPaintInfoModel.GetPaintInfo(index).BuyId;//涂装的数值
		}
		
		public void UnlockPaint()
		{
				//Buy Success.
				if(0 <= index)
				{
						var motorInfo = MotorInfoModel.GetSelected();
						var paintInfo = motorInfo.PaintArray[index];
						GameSettings.UnlockPaint(paintInfo);
						// Saves the unlock and makes the bought paint the motor's current one.
						GameSettings.SetIndexCarPaint(motorInfo, index);
						
						btnBuyPaint.Hide();
						index = -1;
				}
		}

		public void UnlockYiFuPaint()
		{
				//Buy Success.
				if(0 <= index)
				{
						var motorInfo = MotorInfoModel.GetSelected();
						var  YiFuInfo= YiFuPaintInfoModel.GetPaintInfo(index);//得到下标所对应的值
						 GameSettings.UnlockYiFuPaint(YiFuInfo);
						// The bought YiFu paint becomes the active one, then the car model on the
						// UIRoot CarView is redrawn from GameSettings.YiFuPaint.
						GameSettings.YiFuPaint = YiFuInfo.Id;
						GameSettings.SetIndexCarYiFuPaint(YiFuInfo, index);

						GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().UpdateCarYiFuPaint(YiFuPaintInfoModel.GetPaintInfoByIndex(GameSettings.YiFuPaint));
						btnBuyPaintYiFu.Hide();
						index = -1;
				}
		}
}
