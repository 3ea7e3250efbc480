// Stand-in for the ad and exit SDK the game calls: it shows no ads, it only logs each placement asked for, and quits the game.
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

    public void ShowAdMob(eAdMobType type)
    {
        Debug.Log("Ad placement: " + type);
    }

    public void ExitGame()
    {
        Application.Quit();
    }
}
