/*
 * Per-racer snapshot of display and driving data taken from a MotorInfo, including an engine data
 * built from its stats. The private Fixed copies remember whether the MotorInfo had a current
 * paint, so the Update methods randomize only cars that had none.
 */
using UnityEngine;

/// <summary>
/// player or vehicle info
/// </summary>
public class VehicleInfo 
{
    public bool isHero = false;
    public string namePlayer;
    public string imgHead;

    public string nameVehicle;

    public int carId=-1;//=============car id
    public string carName;
    /// <summary>
    /// Null means the car had no current paint, which lets UpdateCarPaint replace paintInfo with a
    /// random paint.
    /// </summary>
    private PaintInfo paintInfoFixed;
    public PaintInfo paintInfo;
    private YiFuPaintInfo YiFupaintInfoFixed;
    public YiFuPaintInfo YiFupaintInfo;

    public MotorEngineData engineData;
    public MotorInfo motorInfo;

    public VehicleInfo(bool isHero, string namePlayer, string imgHead, 
        MotorInfo info, float? intelligent = null)
    {
        this.motorInfo = info;
        this.isHero = isHero;
        this.namePlayer = namePlayer;
        this.imgHead = imgHead;
        this.carName = i18n.GetString(info.NameId);
        this.nameVehicle = info.Alias;
        this.carId = info.Id;
        this.paintInfoFixed = info.PaintCurrent;
        this.paintInfo = info.PaintCurrent;

        this.YiFupaintInfoFixed = info.YiFuPaintCurrent;
        this.YiFupaintInfo = info.YiFuPaintCurrent;
        this.engineData = new MotorEngineData(info.Torque, 
            info.ShiftTorque, 
            info.MaxTurn, 
            info.MaxSpeed,
            info.MaxSteerAngle, 
            info.Controllability);

        // Without an intelligent value, engineData keeps whatever the MotorEngineData constructor
        // set.
        if (intelligent.HasValue) 
        {           
            engineData.intelligent = intelligent.Value;
        }
    }


    /// <summary>
    /// Re-rolls paintInfo on each call while the car had no paint of its own; a car with a set
    /// paint keeps it.
    /// </summary>
    public void UpdateCarPaint() 
    {
        if (paintInfoFixed == null) 
        {
            this.paintInfo = PaintInfoModel.GetRandomPaint(carId);
        }
    }

    public void UpdateCarYiFuPaint()
    {
        if (YiFupaintInfoFixed == null)
        {
            this.YiFupaintInfo = YiFuPaintInfoModel.getrandom();
        }
    }

}
