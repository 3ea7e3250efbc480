using System;
using System.IO;
using UnityEngine;
using Xunit;

// Each test starts on a fresh world and fresh saved data; the game's own statics carry over, as in one session.
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "motoracing-tests", "prefs.json");
        PlayerPrefs.DeleteAll();
        World.Reset();
    }

    // starts the game as the player does and waits for the main menu
    protected static void StartGame()
    {
        World.LoadScene(Program.FirstScene);
        World.RunSeconds(2f);
    }

    // the main menu's Start, the day's sign-in closed first
    protected static void OpenGarage()
    {
        StartGame();
        if (IsOpen("ViewSignIn"))
        {
            Click("ViewSignIn(Clone)/PanMain/BtnExit");
        }
        Click("BtnStart");
        Assert.True(OnScreen("ViewCar(Clone)/PanelRoot/PanMain"));
    }

    protected static void Click(string path)
    {
        Program.Find(path).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        World.RunSeconds(0.5f);
    }

    protected static string Text(string path)
    {
        return NGUIText.StripSymbols(Program.Find(path).GetComponent<UILabel>().text);
    }

    protected static bool OnScreen(string path)
    {
        try
        {
            Program.Find(path);
            return true;
        }
        catch (ArgumentException)
        {
            return false;
        }
    }

    protected static bool IsOpen(string tag)
    {
        GameObject view = GameObject.FindGameObjectWithTag(tag);
        return view != null && view.activeInHierarchy;
    }

    protected static void NoErrors()
    {
        Assert.Empty(World.Errors);
    }
}
