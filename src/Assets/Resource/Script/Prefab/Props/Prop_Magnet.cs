/*
 * Counted timed prop. When its countdown ends or it is interrupted, it tells RaceManager's watched
 * motor to stop the magnet, and each pickup also adds to the magnet count in GameSettings.
 */
using UnityEngine;

public class Prop_Magnet : Props
{
    public bool isFinished;
    float useTime;
    float storedUseTime;

    public Prop_Magnet(float fullTime, int count)
        : base(fullTime, count)
    {
    }

    public override void FireProp()
    {
        base.FireProp();
    }

    public override void UpdateStatus(float deltaTime)
    {
        if (progress > 0)
        {
            progress -= deltaTime;
            // Once progress drops below zero the effect ends. The magnet stops, progress is
            // clamped to 0 so GetProgress reads 0, and the prop can fire again.
            if (progress < 0)
            {
                RaceManager.instance.GetWatchMotor().StopMagnet();
                progress = 0;
                cd = false;
            }
        }
    }

    public bool CheckMagnentFinish()
    {
        if (useTime > 0)
        {
            useTime -= Time.deltaTime;
            return false;
        }
        else
        {
            useTime = storedUseTime;
            return true;
        }
    }

    public override void EatAProp()
    {
        base.EatAProp();
        GameSettings.AddCountMagnet(1);
    }

    public override void Interrupted()
    {
        base.Interrupted();
        RaceManager.instance.GetWatchMotor().StopMagnet();
    }

}
