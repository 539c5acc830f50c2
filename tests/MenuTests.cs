using System;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstLaunchPlaysTheTutorialThenEveryLaunchOpensTheMenu()
    {
        Add<videocheck>();
        Host.Step();
        Assert.Equal(1, GameRecord.isTutPlayed);
        Assert.Equal("Tutorialvideo", Application.loadedLevelName);

        Add<skip>().skiptoscreen1();
        Host.Step();
        Assert.Equal("menusafterstart", Application.loadedLevelName);

        Application.LoadLevel("beforestart");
        Host.Step();
        Add<videocheck>();
        Host.Step();
        Assert.Equal("menusafterstart", Application.loadedLevelName);

        Application.LoadLevel("Tutorialvideo");
        Host.Step();
        Add<playvideo>();
        Host.Step();
        Assert.Equal("menusafterstart", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(typeof(screenhandler), "Settingspage", "Settings", null)]
    [InlineData(typeof(Changingscreens), "SettingButton", "Settings", "Screen1")]
    [InlineData(typeof(FromMAINMENUTOMISSIONSELECTION), "goButton", "MissionSelectionfinal", "MainMenufullandfinal")]
    [InlineData(typeof(FromMAINMENYTOTANKSELECTION), "TankSelectionButton", "TankSelections", "MainMenufullandfinal")]
    [InlineData(typeof(backtoplayscreen), "backtoplay", "Playscreen", null)]
    [InlineData(typeof(backtotankselection), "preivious", "TankSelections", null)]
    [InlineData(typeof(Backtomenuafterstart), "Cunsumableprivious", "MainMenu", null)]
    [InlineData(typeof(movetoComsumable), "Cunsumablepage", "StoreComsumable", null)]
    [InlineData(typeof(movetoprovision), "provisionpage", "Storeprovision", "MainMenufullandfinal")]
    [InlineData(typeof(playmeny), "Playmenu", "MainMenu", null)]
    [InlineData(typeof(QuitScreen), "Quiting", "Quit", "Screen1")]
    [InlineData(typeof(QuitYEs), "NoButton", "Screen1", null)]
    public void PageButtonsOpenTheirPageUnderCanvasInPlaceOfTheOldOne(Type script, string button, string page, string replaced)
    {
        GamePlayScene.Sound();
        new GameObject("UpperBar") { tag = "upperbar" }.SetActive(true);
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        var holder = GamePlayScene.Child(canvas, "Page", Vector3.zero);
        var old = replaced == null ? holder : GamePlayScene.Child(canvas, replaced, Vector3.zero);
        var component = Host.Wire(holder.AddComponent(script));
        Host.Step();

        script.GetMethod(button).Invoke(component, null);
        Host.Step();

        Assert.Same(canvas.transform, GameObject.Find(page + "(Clone)").transform.parent);
        Assert.True(old == null);
    }

    [Fact]
    public void CloseButtonsPutTheirPanelAway()
    {
        var settings = Add<Settings>();
        settings.Settingspage();
        Assert.False(settings.gameObject.activeSelf);

        var soundPage = Add<musicandsoundscript>();
        soundPage.backbutton();
        Assert.False(soundPage.gameObject.activeSelf);

        var panels = Add<disablescreen>();
        panels.settings.SetActive(true);
        panels.quit.SetActive(true);
        panels.disabledscreen();
        panels.disabledscreen2();
        Assert.False(panels.settings.activeSelf || panels.quit.activeSelf);

        var temp = new GameObject("Temp") { tag = "tempscreen" };
        var back = Add<tempbackbutton>();
        Host.Step();
        back.croosit();
        Host.Step();
        Assert.True(temp == null);
    }
}
