using UnityEngine;
using System.Collections.Generic;

public class CarUpgradeController : AbstractController
{
    private AbstractController parentController;

    private CarView carView;
    private GameObject uiRoot;

    private CarUpgradeView carUpgradeView;

    ///<summary>
    /// delegate to update model performance
    ///</summary>
    private Constant.VoidVoidDelegate delUpdatePerformance;
    private Constant.VoidVoidDelegate delEffect;

    //临时存储照相机的转换信息
    private CarShowWidget carshowwidget;

    private void Awake()
    {
        this.carUpgradeView = this.GetComponent<CarUpgradeView>();

        this.carUpgradeView.delUpgradeMaxspeed = UpgradeMaxspeed;
        this.carUpgradeView.delUpgradeAccele = UpgradeAccele;
        this.carUpgradeView.delUpgradeControl = UpgradeControl;
        this.carUpgradeView.delUpgradeMax = UpgradeMax;
    }

    private void Start(){
    }

    #region upgrade car 
    /// <summary>
    /// Upgrade the MaxSpeed.
    /// 1.BuyInfo -> BuyInfoModel.Buy
    /// 2.UpgradeMaxspeedSuccess
    /// 3.update data, ui and widget "carshow"
    /// </summary>
    private void UpgradeMaxspeed(GameObject button)
    {
        MotorInfo info = MotorInfoModel.GetSelected();
        BuyInfo buyInfo = BuyInfoModel.GetInfo(info.MaxSpeedBuyId);

        BuyInfoModel.Buy(buyInfo, null, this.parentController, new UIEventListener.VoidDelegate(this.UpgradeMaxspeedSuccess), null);
    }

    /// <summary>
    /// Upgrades the MaxSpeed success.
    /// 1.update local and server data
    /// 2.update UI
    /// 3.delegate for performance and effect of upgrade
    /// </summary>
    private void UpgradeMaxspeedSuccess(GameObject button)
    {
        var info = MotorInfoModel.GetSelected();
        GameSettings.UpgradeLevelMaxspeed(info);

        this.carUpgradeView.UpdateMaxspeed(info);
        this.delEffect.Invoke();
        this.delUpdatePerformance.Invoke(); 
        TitleBarInfoWidget.UpdateDataAfterGetReward();
        uiRoot.GetComponent<CarView>().EnableView();
    }

    /// <summary>
    /// Upgrade the Accele.
    /// 1.BuyInfo -> BuyInfoModel.Buy
    /// 2.UpgradeAcceleSuccess
    /// 3.update data, ui and widget "carshow"
    /// </summary>
    private void UpgradeAccele(GameObject button)
    {
        MotorInfo info = MotorInfoModel.GetSelected();
        BuyInfo buyInfo = BuyInfoModel.GetInfo(info.AcceleBuyId);

        BuyInfoModel.Buy(buyInfo, null, this.parentController, new UIEventListener.VoidDelegate(this.UpgradeAcceleSuccess), null);
    }

    /// <summary>
    /// Upgrades the Accele success.
    /// 1.update local and server data
    /// 2.update UI
    /// 3.delegate for performance and effect of upgrade
    /// </summary>
    private void UpgradeAcceleSuccess(GameObject button)
    {
        MotorInfo info = MotorInfoModel.GetSelected();
        GameSettings.UpgradeLevelAccele(info);

        this.carUpgradeView.UpdateAccele(info);
        this.delEffect.Invoke();
        this.delUpdatePerformance.Invoke();
        TitleBarInfoWidget.UpdateDataAfterGetReward();
        uiRoot.GetComponent<CarView>().EnableView();
    }

    /// <summary>
    /// Upgrade the Control.
    /// 1.BuyInfo -> BuyInfoModel.Buy
    /// 2.UpgradeControlSuccess
    /// 3.update data, ui and widget "carshow"
    /// </summary>
    private void UpgradeControl(GameObject button)
    {
        MotorInfo info = MotorInfoModel.GetSelected();
        BuyInfo buyInfo = BuyInfoModel.GetInfo(info.ControlBuyId);

        BuyInfoModel.Buy(buyInfo, null, this.parentController, new UIEventListener.VoidDelegate(this.UpgradeControlSuccess), null);
    }

    /// <summary>
    /// Upgrades the Control success.
    /// 1.update local and server data
    /// 2.update UI
    /// 3.delegate for performance and effect of upgrade
    /// </summary>
    private void UpgradeControlSuccess(GameObject button)
    {
        var info = MotorInfoModel.GetSelected();
        GameSettings.UpgradeLevelControl(info);

        this.carUpgradeView.UpdateControl(info);
        this.delEffect.Invoke();
        this.delUpdatePerformance.Invoke();
        TitleBarInfoWidget.UpdateDataAfterGetReward();
        uiRoot.GetComponent<CarView>().EnableView();
    }

    /// <summary>
    /// Upgrade the Max.
    /// 1.BuyInfo -> BuyInfoModel.Buy
    /// 2.UpgradeMaxSuccess
    /// 3.update data, ui and widget "carshow"
    /// </summary>
    private void UpgradeMax(GameObject button)
    {
        MotorInfo info = MotorInfoModel.GetSelected();
        BuyInfo buyInfo = info.RemainUpgradeBuyInfo;

        BuyInfoModel.Buy(buyInfo, null, this.parentController, new UIEventListener.VoidDelegate(this.UpgradeMaxSuccess), null);
    }

    /// <summary>
    /// Upgrades the Max success.
    /// 1.update local and server data
    /// 2.update UI
    /// 3.delegate for performance and effect of upgrade
    /// </summary>
    private void UpgradeMaxSuccess(GameObject button)
    {
    	var info = MotorInfoModel.GetSelected();
    	GameSettings.UpgradeLevelMaxspeed(info, info.MaxspeedLevelCount - 1);
        this.carUpgradeView.UpdateMaxspeed(info);
    	GameSettings.UpgradeLevelAccele(info, info.AcceleLevelCount - 1);
        this.carUpgradeView.UpdateAccele(info);
    	GameSettings.UpgradeLevelControl(info, info.ControlLevelCount - 1);
        this.carUpgradeView.UpdateControl(info);
        this.delEffect.Invoke();
        this.delUpdatePerformance.Invoke();
        TitleBarInfoWidget.UpdateDataAfterGetReward();
        uiRoot.GetComponent<CarView>().EnableView();
    }
    #endregion

    /// <summary>
    /// Init this controller widget
    /// </summary>
	/// <param name="parentController">the parent controller.</param>
	/// <param name="carView">car view.</param>
	/// <param name="uiRoot">the root ui.</param>
	/// <param name="delUpdatePerformance">action delegate of upgrade performance</param>
	/// <param name="delEffect">action delegate of upgrade effect</param>
    private void Init(AbstractController parentController, CarView carView, GameObject uiRoot, Constant.VoidVoidDelegate delUpdatePerformance, Constant.VoidVoidDelegate delEffect)
    {
        this.parentController = parentController;
        this.carView = carView;
        this.uiRoot = uiRoot;
        this.delUpdatePerformance = delUpdatePerformance;
        this.delEffect = delEffect;

        carView.titleBar.GetComponent<SwitchWidget>().In();
    }

    public override void Back(GameObject button)
    {
        if (GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().Hide4Upgrade())
        {
            GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().UpdateCarPerformance(MotorInfoModel.GetSelected());
            this.MoveOut();
            DestroyImmediate(this.gameObject);
        }

        else
        {
            this.uiRoot.GetComponent<CarController>().PushView(this);
        }
    }

    protected void BackInvoke()
    {
        this.Remove();
    }

    public static GameObject Create(Constant.VoidVoidDelegate delUpdatePerformance, Constant.VoidVoidDelegate delEffect)
    {
        GameObject uiCarUpgrade = (GameObject)Instantiate(Resources.Load("Prefabs/View/ViewCarUpgrade"));    //创建物件
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");

        uiCarUpgrade.transform.parent = panelRoot.transform;

        SwitchWidget switchWidget = uiCarUpgrade.GetComponent<SwitchWidget>();
        if (null == switchWidget)
        {
            uiCarUpgrade.transform.localPosition = panelRoot.transform.localPosition;
        }
        else
        {
            uiCarUpgrade.transform.localPosition = switchWidget.posOut;
        }
        
        //给carUpgrade物件的缩放比例赋值
        uiCarUpgrade.transform.localScale = panelRoot.transform.localScale * 1.6f;
        uiCarUpgrade.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

        AbstractController controller = uiCarUpgrade.GetComponent<CarUpgradeController>();

        uiRoot.GetComponent<CarController>().PushView(controller);
        uiCarUpgrade.GetComponent<CarUpgradeController>().Init(uiRoot.GetComponent<CarController>(), uiRoot.GetComponent<CarView>(), uiRoot, delUpdatePerformance, delEffect);
		
        return uiCarUpgrade;
    }

    public void MoveOut()
    {
        this.GetComponent<SwitchWidget>().Out();
    }
}
