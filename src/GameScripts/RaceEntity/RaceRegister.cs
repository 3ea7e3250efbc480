/*
 * Tracks one vehicle's progress through a race: per-lap times, lap count, distance left and
 * end-of-race tallies. Each frame UpdateCurrentTime adds to the current lap, CheckFinished
 * advances laps once the reach counter climbs to one, and Behind compares two registers for
 * standings. Lap limits come from RaceManager.levelConfig.circles, which must not exceed
 * RaceConst.MAX_CIRCLES for the time array.
 */
using UnityEngine;

public class RaceRegister
{
    public VehicleInfo vehicle;
    
    public bool finished = false;
    
    public float[] timeRecords = new float[RaceConst.MAX_CIRCLES];
    public bool reverse = false;
    public int currentLap = 0;
    public int reachCounter = -1;
    private int savedReachCounter;

    public float currentDistance = 0;
    public float passDistance = 0;
    public float leftDistance = 0;

    public int standing = 0;
    public int coins = 0;
    public float totalTime = 0;
    public int nitroFireCount = 0;
    public int destoryCars = 0;
    public float driftDistance = 0;

    int crashPower = 0;
    public int lifeCount = 3;

    public float n2oDistance = 0;

    public RaceRegister(VehicleInfo vehicle, int reachCounter)
    {
        this.vehicle = vehicle;
        this.savedReachCounter = this.reachCounter = reachCounter;

        // Undoes the minus one applied in CarEngineData, so each crash power point is one extra
        // life over the base three.
        crashPower = vehicle.engineData.crashPower + 1;
        lifeCount += crashPower;
    }

    public void Reset()
    {
        for(int i = 0; i < RaceConst.MAX_CIRCLES; ++i)
            timeRecords[i] = 0;
        this.finished = false;
        this.reverse = false;
        this.reachCounter = savedReachCounter;
        this.currentLap = 0;
        this.currentDistance = 0;
        this.leftDistance = 0;
        this.coins = 0;
        this.totalTime = 0;
        this.nitroFireCount = 0;
        this.destoryCars = 0;
        this.driftDistance = 0;
        lifeCount = 3 + crashPower;
        this.n2oDistance = 0;
    }

    public void UpdateCurrentTime()
    {
        if(finished)
            return;
        
        timeRecords[currentLap] += Time.deltaTime;
    }
    
    public void ForceFinished(float lapDistance)
    {
        if(finished)
            return;
        
        finished = true;
        // Estimates a lap time by scaling the current lap's time to the full lap: 30 s over 500 of
        // 1000 units gives 60 s, written to this and every remaining lap.
        float currentPer = timeRecords[currentLap] * lapDistance / currentDistance;
        for(int i = currentLap; i < RaceManager.levelConfig.circles; ++i)
        {
            timeRecords[i] = currentPer;
        }
        
        UpdateTotalTime();
    }
    
    public void UpdateTotalTime()
    {
        totalTime = 0;
        for(int i = 0; i < RaceManager.levelConfig.circles; ++i)
            totalTime += timeRecords[i];
    }
    
    public enum LapStatus
    {
        Racing,
        NewLap,
        Finished
    };
    
    public LapStatus CheckFinished(int direction)
    {
        // The counter must reach 1 to count a lap; from 0, a direction of +1 completes it, while
        // an earlier -1 means two +1 steps are needed.
        reachCounter += direction;
        Debug.Log(reachCounter);
        if(reachCounter >= 1)
        {
            if(++currentLap >= RaceManager.levelConfig.circles)
            {
                finished = true;
                UpdateTotalTime();
                
                return LapStatus.Finished;
            }
            else
            {
                reachCounter = 0;
                return LapStatus.NewLap;
            }
        }

        return LapStatus.Racing;
    }
    
    /// <summary>
    /// Returns true when this register ranks below the other: finished beats unfinished, lower
    /// total time wins among finished, and less distance left wins among those still racing.
    /// </summary>
    public bool Behind(RaceRegister register)
    {
        if(finished)
        {
            if(register.finished)
            {
                return (this.totalTime > register.totalTime);
            }
            else
            {
                return false;
            }
        }
        else if(register.finished)
        {
            return true;
        }
        else
        {
            return (this.leftDistance > register.leftDistance);
        }
    }

    public void UpdateDistance()
    {
    }
	
	public void Show()
	{
		Debug.Log("register:" + vehicle.carId + "," + currentLap + " - " + reachCounter + " - " + currentDistance + " == " + leftDistance);
	}
}
