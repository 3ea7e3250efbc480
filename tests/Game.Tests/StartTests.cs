/*
 * Starts the game and checks that PrimaryScene opens the main menu with English labels, the
 * selected bike's model in place, and the bike and level tables loaded.
 */
using System;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void TheFirstSceneOpensTheMainMenuWithTheSelectedBike()
    {
        StartGame();

        Assert.Equal("PrimaryScene", Application.loadedLevelName);
        Assert.True(IsOpen("UIRoot"));
        Assert.Equal("Exit", Text("PanFoot/BtnExit/Label"));
        Assert.Equal("About", Text("PanFoot/BtnAbout/Label"));
        Assert.Equal("Help", Text("PanFoot/BtnHelp/Label"));
        Assert.Equal("Settings", Text("PanFoot/BtnSteUp/Label"));
        Assert.Equal("Check in", Text("PanelRoot/PanMain/BtnSignIn/Label"));
        // the selected bike stands in the garage, and the tables behind it are loaded
        MotorInfo selected = MotorInfoModel.GetSelected();
        // The model is found under its Alias plus "(Clone)", the name Unity gives a copy of a
        // prefab.
        Assert.NotNull(GameObject.Find(selected.Alias + "(Clone)"));
        // The saved MainCarId must match the bike that GetSelected returns.
        Assert.Equal(GameSettings.MainCarId, selected.Id);
        Assert.NotNull(LevelInfoModel.QueryLevelInfo(LevelType.CAREER, 0));
        NoErrors();
    }
}
