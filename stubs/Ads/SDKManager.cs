// Stand-in for the ad and exit SDK the game calls: it shows no ads, it only records each placement asked for, and quits the game.
using System.Collections.Generic;
using UnityEngine;

public enum eAdMobType
{
    adLevelBackHall,
    adUpgradelBackHall,
    adColorBackHall,
    adHallBackToStart,
    SignIn,
    Video,
    adContinueGame,
    Loser,
    PreThreeIndex,
    adEnterGameHall,
    adQuitGame,
    Pause,
    adPauseContinue,
    adPauseReplay,
    adPauseBackToHall
}

public class SDKManager
{
    private static SDKManager instance;

    public static SDKManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SDKManager();
            }
            return instance;
        }
    }

    // the placements asked for, in order
    public readonly List<eAdMobType> shown = new List<eAdMobType>();

    public void ShowAdMob(eAdMobType type)
    {
        shown.Add(type);
        Debug.Log("Ad placement: " + type);
    }

    public void ExitGame()
    {
        Application.Quit();
    }
}
