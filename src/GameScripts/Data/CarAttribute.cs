/*
 * Holds one car's engine and handling figures. The constructor copies most arguments as given,
 * rescales controllability and offsets crashPower, and leaves the turn, grip, intelligence and
 * drift fields at their defaults.
 */
using UnityEngine;

public class CarEngineData
{
    //minRPM        引擎输出功率开始上升的低限值
    //maxRPM        引擎输出功率最大时的数值
    //torqueRPM     引擎输出扭矩最大时的网回转数
    //powerRPM      引擎输出功率最大时的回转数
    //maxTorque     扭矩 Newtoke Ton米  4000~9000RPM Nm
    //maxPower      最大输出功率 kw ______W  9000rpm 237KW(317200W)
    public float minRPM = 800;
    public float maxRPM = 6400;
    public float maxTorque = 664;
    public float torqueRPM = 4000;
    public float maxPower = 317000;
    public float powerRPM = 5000;
    public float accelerationRatio = 1.1f;
    public float maximumTurn = 15.0f;
    public float minimumTurn = 10.0f;
    public float topSpeed = 200;
    public float tyreGrip = 1;
    public float controllability = 50;
    public float intelligent = 75;
    public float mass = 1000;
    public float driftPower = 20f;
    
    public int crashPower = 0;

    public CarEngineData(float minRPMNew, float maxRPMNew, float maxTorqueNew, float torqueRPMNew,
        float maxPowerNew, float powerRPMNew, float accelerationRatioNew, float topSpeedNew, float
        controllabilityNew, float massNew, int crashPowerNew)
    {
        minRPM = minRPMNew;
        maxRPM = maxRPMNew;
        maxTorque = maxTorqueNew;
        torqueRPM = torqueRPMNew;
        maxPower = maxPowerNew;
        powerRPM = powerRPMNew;
        accelerationRatio = accelerationRatioNew;
        topSpeed = topSpeedNew;
        // The subtraction reads the field's initializer value of 50, so 80 gives (80 - 50) * 0.1 =
        // 3, anything at or below 50 gives 0, and anything at or above 100 gives 5.
        controllability = Mathf.Clamp((controllabilityNew - this.controllability) * 0.1f, 0, 5);
        mass = massNew;
        // Stored one lower; RaceRegister adds the one back before granting extra lives.
        crashPower = crashPowerNew - 1;
    }
}
