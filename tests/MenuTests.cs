using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstLaunchPlaysTheTutorialThenEveryLaunchOpensTheMenu()
    {
        Add<videocheck>();
        Host.Step();
        // The first launch records the tutorial as played and loads it; skipping goes on to the
        // menu.
        Assert.Equal(1, GameRecord.isTutPlayed);
        Assert.Equal("Tutorialvideo", Application.loadedLevelName);

        Add<skip>().skiptoscreen1();
        Host.Step();
        Assert.Equal("menusafterstart", Application.loadedLevelName);

        // A later launch sees the tutorial recorded as played and goes straight to the menu, and
        // playvideo also ends on the menu.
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

    /// <summary>
    /// Each row gives the script, its button method, the page prefab it opens and the page it
    /// replaces; null means the script's own holder is the page that goes.
    /// </summary>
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
    public void PageButtonsOpenTheirPageUnderCanvasInPlaceOfTheOldOne(Type script, string button, string page, string replaced)
    {
        GamePlayScene.Sound();
        new GameObject("UpperBar") { tag = "upperbar" }.SetActive(true);
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        var holder = GamePlayScene.Child(canvas, "Page", Vector3.zero);
        // When replaced is set, a second Canvas child by that name is built to be removed.
        var old = replaced == null ? holder : GamePlayScene.Child(canvas, replaced, Vector3.zero);
        var component = Host.Wire(holder.AddComponent(script));
        Host.Step();

        // The button is looked up by name, so a renamed method fails here rather than at compile
        // time.
        script.GetMethod(button).Invoke(component, null);
        Host.Step();

        Assert.Same(canvas.transform, GameObject.Find(page + "(Clone)").transform.parent);
        // The == comparison lets a destroyed object count as gone, which Assert.Null on the
        // reference would not.
        Assert.True(old == null);
    }

    [Fact]
    public void QuitNoAndQuitAgainLeaveOneQuitPanelAndNoMainScreen()
    {
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        GamePlayScene.Child(canvas, "Screen1", Vector3.zero);
        // Screen1 is registered as a prefab so No can bring the main screen back under Canvas.
        Host.Prefab("Screen1", "Screen1");
        Host.Prefab("Quit", "Quit").AddComponent<QuitYEs>();
        var quit = Add<QuitScreen>();
        Host.Step();

        Host.Send(quit.gameObject, "Quiting");
        Host.Step();
        Host.Send(GameObject.Find("Quit(Clone)"), "NoButton");
        Host.Step();
        Assert.Same(canvas.transform, GameObject.Find("Screen1").transform.parent);
        Assert.Null(GameObject.Find("Quit(Clone)"));

        // Quitting again must leave a single Quit panel, no Screen1 and no logged exception.
        Host.Send(quit.gameObject, "Quiting");
        Host.Step();
        Assert.Single(canvas.transform.children, t => t.gameObject.name == "Quit(Clone)");
        Assert.Null(GameObject.Find("Screen1"));
        Assert.DoesNotContain(Host.Logs, l => l.Contains("Exception"));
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

        // The back button finds the panel by its tempscreen tag and destroys it.
        var temp = new GameObject("Temp") { tag = "tempscreen" };
        var back = Add<tempbackbutton>();
        Host.Step();
        back.croosit();
        Host.Step();
        Assert.True(temp == null);
    }

    [Fact]
    public void SceneButtonsLoadTheirScene()
    {
        // Presses the button, runs one frame so the load happens, then checks the scene name.
        void Loads(Action press, string scene)
        {
            press();
            Host.Step();
            Assert.Equal(scene, Application.loadedLevelName);
        }
        Loads(() => Add<PlayScenechange>().Play(), "menusafterstart");
        Loads(() => Add<Sceneplayback>().backtoScreen1(), "beforestart");
        Loads(() => Add<skip>().skiptoscreen1(), "menusafterstart");
        Loads(() => Add<backtoscreen1>().backtoScreen1(), "beforestart");
        Loads(() => Add<Startmission>().missionstart(), "tank game");

        GamePlayScene.Sound();
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        var start = Add<StartGamescript>();
        Host.Step();
        start.PlayGame();
        // The splash is placed under Canvas, and the game scene loads after nine seconds, then
        // GamePlay one second later.
        Assert.Same(canvas.transform, GameObject.Find("Splashscreen(Clone)").transform.parent);
        Host.Step(1f, 9);
        Assert.Equal("tank game", Application.loadedLevelName);
        Host.Step(1f, 1);
        Assert.Equal("GamePlay", Application.loadedLevelName);
    }

    [Fact]
    public void QuitButtonsAskTheApplicationToQuit()
    {
        Add<Confirmexit>().Exitconfirmation();
        Add<QuitYEs>().YesButton();
        Add<disablescreen>().applicationclose();
        Add<screenhandler>().confirmquit();
        // Each of the four buttons logs one quit request.
        Assert.Equal(4, Logged("Application.Quit"));
    }

    [Fact]
    public void StoreLinksOpenTheirPages()
    {
        var links = Add<openurl>();
        links.game1();
        links.game2();
        links.game3();
        var menu = Add<screenhandler>();
        menu.RateusButton();
        menu.MoreGamesButton();
        // The three game links are the first three logs and must point to three different store
        // pages.
        Assert.Equal(3, Host.Logs.GetRange(0, 3).Distinct().Count(l => l.StartsWith("Application.OpenURL https://play.google.com/store/apps/details?id=")));
        Assert.Equal(1, Logged("Application.OpenURL " + GameRecord.rateUs));
        Assert.Equal(1, Logged("Application.OpenURL " + GameRecord.moreGames));
    }

    [Fact]
    public void SoundAndMusicSettingsFlipAndTheSoundManagerFollowsThem()
    {
        var manager = GamePlayScene.Sound().GetComponent<SoundManager>();
        var menu = Add<Settingmenu>();
        var ticks = Add<musicandsoundscript>();
        Host.Step();
        // Both settings start on: the off images are hidden and both ticks show.
        Assert.False(menu.soundimage.gameObject.activeSelf);
        Assert.True(ticks.tick1.activeSelf && ticks.tick2.activeSelf);

        menu.SoundOn();
        menu.MusicOn();
        // SoundOn and MusicOn switch both settings off and show the off images; the manager mutes
        // on the next frame.
        Assert.Equal((0, 0), (GameRecord.sound, GameRecord.Music));
        Assert.True(menu.soundimage.gameObject.activeSelf && menu.musicimage.gameObject.activeSelf);
        Host.Step();
        Assert.Equal((0f, 0f), (manager.sound.volume, manager.music.volume));

        // The ticks switch both back on and the volumes return to 1, but pausing mutes both again.
        ticks.sound();
        ticks.music();
        Assert.Equal((1, 1), (GameRecord.sound, GameRecord.Music));
        Host.Step();
        Assert.Equal((1f, 1f), (manager.sound.volume, manager.music.volume));
        GameRecord.isGamePause = true;
        Host.Step();
        Assert.Equal((0f, 0f), (manager.sound.volume, manager.music.volume));

        Assert.True(GameConstants.SoundEnabled && GameConstants.MusicEnabled);
        // Setting MusicEnabled stores 0 under Key_Music in PlayerPrefs, and instance returns the
        // same object each time.
        GameConstants.MusicEnabled = false;
        Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.Key_Music));
        Assert.Same(GameConstants.instance, GameConstants.instance);
    }

    [Fact]
    public void OneSoundManagerOutlivesSceneLoadsAndPlaysEachClip()
    {
        var kept = GamePlayScene.Sound();
        Application.LoadLevel("menusafterstart");
        Host.Step();
        // The first SoundManager survives the load, and a second one destroys itself within a
        // frame.
        Assert.True(kept);
        var second = new GameObject("SoundManager").AddComponent<SoundManager>();
        Host.Step();
        Assert.True(second == null);

        var manager = kept.GetComponent<SoundManager>();
        manager.sound.played.Clear();
        manager.music.played.Clear();
        manager.Firefunc(); manager.Tankenginefunc(); manager.Rotationfunc(); manager.Explosionfunc();
        manager.OnButtonClick(); manager.PlayMusic(); manager.enemybulletexplosion(); manager.bulletcashing();
        manager.purchased(); manager.enemybulletfired(); manager.finished();
        // Each call plays its clip once on the sound source in call order; only PlayMusic uses the
        // music source.
        Assert.Equal(new[] { manager.fire, manager.tankenginesound, manager.rotationsound, manager.explosion,
            manager.buttonclick, manager.enemyexplosion, manager.bulletaddition,
            manager.purchasedsound, manager.enemybulletthus, manager.victorysound }, manager.sound.played);
        Assert.Equal(new[] { manager.backgroundmusic }, manager.music.played);
    }

    [Fact]
    public void SpawnPointGizmosAreYellowSpheresAndWhiteWhenSelected()
    {
        var point = Add<DrawGizmos>();
        point.transform.position = new Vector3(1, 2, 3);
        Host.Send(point.gameObject, "OnDrawGizmos");
        Host.Send(point.gameObject, "OnDrawGizmosSelected");
        // The gizmo is a yellow sphere of radius 1 at the point, and white when selected.
        Assert.Equal((new Vector3(1, 2, 3), 1f, Color.yellow), Host.Spheres[0]);
        Assert.Equal(Color.white, Host.Spheres[1].color);
    }
}
