using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so the fields below are filled only by Match and stay
/// null in tests that never call it.
/// </summary>
public class MatchTests : GameTest
{
    /// <summary>
    /// Set by Match; Tank and most match tests read them, so they need Match first.
    /// </summary>
    GamePlayController controller;
    UIController ui;
    Enemycontroller waves;

    /// <summary>The GamePlay scene for the level, after its first frame.</summary>
    void Match(int level = 1, int mission = 1)
    {
        // These are set before Build, and the mission theory shows the scene built from them
        // changes with the mission.
        GameRecord.Selectedlevel = level;
        GameRecord.SelectedMIssion = mission;
        // The base constructor resets only GameRecord's bool fields, so counts like this carry
        // over between tests unless set here; ten rounds is what the shot test counts down from
        // (one shot leaves 9).
        GameRecord.bulletcount1 = 10;
        GamePlayScene.Build();
        // One frame lets the scene's components start, so the lookups below find them and the
        // first wave is already standing.
        Host.Step();
        // FindObjectOfType returns a single match, so each lookup expects the scene to hold one of
        // each.
        controller = Object.FindObjectOfType<GamePlayController>();
        ui = Object.FindObjectOfType<UIController>();
        waves = Object.FindObjectOfType<Enemycontroller>();
    }

    /// <summary>A HUD with no match around it: the SoundManager, a shaking camera and the UIController.</summary>
    static UIController Hud()
    {
        // Builds the objects the HUD looks for on start without a GamePlayController; the
        // extinguisher test shows the SideMenu object becomes the parent of the consumable store.
        GamePlayScene.Sound();
        Add<Shaking>();
        new GameObject("SideMenu");
        var hud = Add<UIController>();
        Host.Step();
        return hud;
    }

    /// <summary>
    /// Counts only active objects that carry translate_enemy, so destroyed enemies drop out of the
    /// result.
    /// </summary>
    static translate_enemy[] Enemies() => Host.Active().Select(g => g.GetComponent<translate_enemy>()).Where(e => e != null).ToArray();
    GameObject Tank => controller.tank;

    /// <summary>
    /// Each row is a mission on level 6 with its tank spawn point, fog density and whether rain and
    /// sparks show; mission 2 keeps fog on with density zero.
    /// </summary>
    [Theory]
    [InlineData(1, "Tankpoint", 0.003f, true, false)]
    [InlineData(2, "Tankpoint2", 0f, false, false)]
    [InlineData(3, "Tankpoint3", 0.004f, false, true)]
    public void TheMatchSetsTheMissionWeatherAndPlacesTheTankAndTheFirstWave(int mission, string point, float fogDensity, bool rain, bool sparks)
    {
        Match(level: 6, mission: mission);
        Assert.True(GameRecord.isGameStarts);
        Assert.True(RenderSettings.fog);
        Assert.Equal((fogDensity, rain, sparks), (RenderSettings.fogDensity, controller.rain.activeSelf, controller.sparks.activeSelf));
        Assert.Equal("PlayerTank", Tank.tag);
        Assert.Same(GameObject.Find(point).transform, Tank.transform.parent);
        Assert.Equal(100, ui.playerhealth);
        var enemies = Enemies();
        // Two is the first wave's size on level 6, and each enemy must stand within 0.1 of one of
        // the wave controller's spawn points.
        Assert.Equal(2, enemies.Length);
        Assert.All(enemies, e => Assert.Contains(waves.Enemypos, p => Vector3.Distance(p.transform.position, e.transform.position) < 0.1f));
    }

    [Fact]
    public void HoldingADriveButtonMovesOrTurnsTheTankWithItsArrowAndTracks()
    {
        Match();
        // The track effects live on this component: f for forward, rl for turning left, and
        // particle emitters whose size shows whether the tracks kick up dust.
        var effects = Object.FindObjectOfType<istriggercalled>();
        controller.isforwardpress();
        // Thirty frames of a thirtieth of a second is one second of driving forward.
        Host.Step(1 / 30f, 30);
        Assert.Equal(8f, Tank.transform.position.x, 3);
        Assert.True(effects.f.activeSelf);
        Assert.Equal(3, effects.particals1.GetComponent<EllipsoidParticleEmitter>().maxSize);

        // Forward is released before the turn so the second x check shows that turning alone does
        // not move the tank.
        controller.isforwardrelease();
        controller.isrotateleftpress();
        Host.Step(1 / 30f, 30);
        Assert.Equal(336f, Tank.transform.eulerAngles.y, 2);
        Assert.Equal(8f, Tank.transform.position.x, 3);
        Assert.True(effects.rl.activeSelf && !effects.f.activeSelf);
        controller.isrotateleftrealease();
        Host.Step();
        Assert.False(effects.rl.activeSelf);
        // Releasing the turn hides the turn effect and shrinks that emitter to zero in the next
        // frame.
        Assert.Equal(0, effects.particals3.GetComponent<EllipsoidParticleEmitter>().maxSize);
    }

    [Fact]
    public void TheOtherDriveControlsMoveWhatTheyHold()
    {
        GameRecord.isGameStarts = true;
        var drive = Add<Movment_Control>();
        drive.isforwardpress();
        // A new object starts at the origin, so one half-second frame reaching x 5 means this
        // control moves 10 units a second.
        Host.Step(0.5f);
        Assert.Equal(5f, drive.transform.position.x, 3);
        drive.isforwardrelease();
        drive.isrotaterightpress();
        // Ten frames reach 10 degrees, one degree a frame; the twenty left-turn frames then take
        // 10 to -10, which reads as 350.
        Host.Step(1 / 30f, 10);
        Assert.Equal(10f, drive.transform.eulerAngles.y, 2);
        drive.isrotaterightrealease();
        drive.isrotateleftpress();
        Host.Step(1 / 30f, 20);
        Assert.Equal(350f, drive.transform.eulerAngles.y, 2);

        var knob = Add<joymovment>();
        // No frame runs between press and check, so the knob buttons set the position at once
        // instead of moving it over time.
        knob.buttonpressedleftforward();
        Assert.Equal(new Vector3(45.9f, 45.9f, 0), knob.transform.position);
        knob.buttonreleaseleftforward();
        knob.buttonpressedback();
        Assert.Equal(new Vector3(0, -50.9f, 0), knob.transform.position);

        var lift = Add<TankControl>();
        // The lift moves whatever object its tank field points to, here its own.
        lift.tank = lift.gameObject;
        Host.Keys.Add(KeyCode.Space);
        Host.Step(0.5f, 1);
        Assert.Equal(1f, lift.transform.position.y, 3);
        Host.Step(0.5f, 2);
        Assert.Equal(2f, lift.transform.position.y, 3);
    }

    [Fact]
    public void CamerasFollowTheTankAndTheToggleSwapsViews()
    {
        Match();
        var chase = Object.FindObjectOfType<Smoothfollow>().transform;
        // The chase camera starts 10 units behind on z.
        Assert.Equal(-10f, chase.position.z, 3);
        float height = chase.position.y;
        controller.isforwardpress();
        Host.Step(1 / 30f, 25);
        Assert.Equal(Tank.transform.position.x, chase.position.x, 3);
        // Height is only required to rise at least 0.1 and stay under 5, so the check does not
        // depend on the exact easing of the follow.
        Assert.InRange(chase.position.y, height + 0.1f, 5f);

        var thirdPerson = GameObject.FindGameObjectWithTag("Thirdpersonfirepoint");
        // The third-person camera must copy the rotation of the object tagged Thirdpersonfirepoint
        // within one frame.
        thirdPerson.transform.eulerAngles = new Vector3(10, 30, 0);
        Host.Step();
        Assert.True(new Vector3(10, 30, 0) == Object.FindObjectOfType<Smoothfollowthirdperson>().transform.eulerAngles);

        var panel = Add<Canvastank_controle>();
        Host.Step();
        // The base constructor starts with both views on, and in that mode the tank control panel
        // stays hidden.
        Assert.False(panel.canvas_tank.activeSelf);
        // The toggle switches to first person only: it turns on the firepoint camera and the panel
        // and turns off the third-person camera.
        Object.FindObjectOfType<toggle_camera>().isbuttonpressed();
        Host.Step();
        Assert.True(GameRecord.firstpersononly && !GameRecord.firstandthirdperson);
        Assert.True(GameObject.FindGameObjectWithTag("firepoint").GetComponent<Camera>().enabled && panel.canvas_tank.activeSelf);
        Assert.False(thirdPerson.GetComponent<Camera>().enabled);
    }

    [Fact]
    public void TouchOrMouseTurnsTheAimingViewsWithinTheirLimits()
    {
        var firstPerson = Add<Firstpersoncontrol>();
        // An 11-pixel drag turns the view 15 degrees; the list is not cleared until later, so the
        // second frame runs with both touches held and ends at 30.
        Host.Touches.Add(new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(11, 0) });
        Host.Step();
        Assert.Equal(15f, firstPerson.transform.eulerAngles.y, 2);
        Host.Touches.Add(new Touch { position = new Vector2(1900, 100), deltaPosition = new Vector2(11, 0) });
        Host.Step();
        Assert.Equal(30f, firstPerson.transform.eulerAngles.y, 2);

        Host.Touches.Clear();
        // The editor platform makes the view read the mouse; with button 0 held, Mouse Y 10 tilts
        // pitch to 300, which is -60 wrapped.
        Application.platform = RuntimePlatform.WindowsEditor;
        try
        {
            Host.MouseButtons.Add(0);
            Host.Axes["Mouse Y"] = 10;
            Host.Step();
            Assert.Equal(300f, firstPerson.transform.eulerAngles.x, 2);

            GameRecord.isGameStarts = true;
            Application.platform = RuntimePlatform.WindowsPlayer;
            Host.Axes["Mouse Y"] = 0;
            Host.Axes["Mouse X"] = 2;
            // On the player platform Mouse X alone leaves the third-person view at 0 until its
            // trigger is pressed, which turns it to 30.
            var thirdPerson = Add<ThirdpersonControl>();
            Host.Step();
            Assert.Equal(0f, thirdPerson.transform.eulerAngles.y, 2);
            thirdPerson.istriggerpressed();
            Host.Step();
            Assert.Equal(30f, thirdPerson.transform.eulerAngles.y, 2);

            // Back on Android with no axes, the same 11-pixel drag adds 15 degrees, from 30 to 45.
            Application.platform = RuntimePlatform.Android;
            Host.Axes.Clear();
            thirdPerson.axes = ThirdpersonControl.RotationAxes.MouseX;
            Host.Touches.Add(new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(11, 0) });
            Host.Step();
            Assert.Equal(45f, thirdPerson.transform.eulerAngles.y, 2);
        }
        finally
        {
            // The platform is static and shared across tests, so it is put back to Android even
            // when an assertion fails.
            Application.platform = RuntimePlatform.Android;
        }
    }

    [Fact]
    public void FollowersTurnTowardTheirTargets()
    {
        GameRecord.isGameStarts = true;
        // The follow component copies this camera's 90-degree yaw, and SetValues keeps it there.
        var camera = new GameObject("Camera", typeof(Camera)) { tag = "Thirdpersonfirepoint" };
        camera.transform.eulerAngles = new Vector3(0, 90, 0);
        // The lookers find the target by its PlayerTank tag, and the collider is switched off
        // later to show the aim stops tracking it.
        var target = new GameObject("Target", typeof(Collider)) { tag = "PlayerTank" };
        target.transform.position = new Vector3(10, 0, 0);
        var aim = Add<lookat>();
        aim.transform.position = new Vector3(0, 0, 5);
        var turret = Add<enemytanksmoothfollow>();
        turret.transform.position = new Vector3(10, 0, 10);
        var yaw = Add<follow>();
        var spinner = Add<rotatetank>();
        var wheel = Add<rotation>();
        var mouse = Add<Rotations>();
        Host.Axes["Mouse X"] = 5;
        Host.Step(0.5f);
        Assert.Equal(117.76f, aim.transform.eulerAngles.y, 1);
        // The turret at (10, 0, 10) looks toward the target at (10, 0, 0), straight down -z, which
        // is yaw 180.
        Assert.Equal(180f, turret.transform.eulerAngles.y, 2);
        // In one half-second frame the spinner turns 10 degrees and the wheel turns to 260, which
        // is -100 wrapped.
        Assert.Equal(10f, spinner.transform.eulerAngles.y, 2);
        Assert.Equal(260f, wheel.transform.eulerAngles.z, 2);
        Assert.Equal(5f, mouse.transform.eulerAngles.y, 2);
        Assert.Equal(90f, yaw.transform.eulerAngles.y, 2);
        yaw.SetValues();
        Assert.Equal(90f, yaw.transform.eulerAngles.y, 2);

        target.GetComponent<Collider>().enabled = false;
        Host.Step();
        Assert.Equal(90f, aim.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void AHitShakesTheCameraAndTheShakeDiesAway()
    {
        Match();
        var shake = Object.FindObjectOfType<Shaking>();
        var rest = shake.transform.localRotation;
        // One minus the cosine of the angle between the resting and current forward vectors: 0 at
        // rest, growing as the camera tilts.
        float Tilt() => 1 - Vector3.Dot(rest * Vector3.forward, shake.transform.localRotation * Vector3.forward);
        ui.Damageplayer();
        var tilts = new System.Collections.Generic.List<float> { Tilt() };
        // The loop depends on shakeDuration dropping each frame until it is below 0.01.
        while (shake.shakeDuration > 0.01f) { Host.Step(); tilts.Add(Tilt()); }
        // The first ten frames must average more than twice the tilt of the last ten, so the shake
        // fades rather than stopping abruptly.
        Assert.True(tilts.Take(10).Average() > 2 * tilts.TakeLast(10).Average());
        Host.Step();
        Assert.Equal(rest, shake.transform.localRotation);
    }

    [Fact]
    public void AShotSpendsARoundAndItsShellHitsTheEnemyUnderTheCrosshair()
    {
        Match();
        var enemy = Enemies()[0];
        var aim = GameObject.Find("Aim").GetComponent<Image>();
        Host.Step();
        // With nothing under it the crosshair is green at 0.8 alpha; it turns red once the tank
        // faces an enemy.
        Assert.Equal(new Color(0, 1, 0, .8f), aim.color);
        Tank.transform.LookAt(enemy.transform.position);
        Host.Step();
        Assert.Equal(new Color(1, 0, 0, .8f), aim.color);

        ui.Fire_Button();
        // One shot spends a type-1 round, 10 to 9, and the fire button stays hidden through the
        // reload until the two later seconds have passed.
        Assert.Equal((9, true), (GameRecord.bulletcount1, GameRecord.isFired));
        Assert.False(ui.firebutton.activeSelf);
        Host.Step(1 / 30f, 30);
        Assert.Equal((1, false), (GameRecord.tempbullet, GameRecord.isFired));
        Assert.Equal(1, Logged("enemyhealth70"));
        // The shell is gone once it has hit.
        Assert.Null(GameObject.Find("Shell(Clone)"));
        Host.Step(1f, 2);
        Assert.True(ui.firebutton.activeSelf);

        // With mission 3 opened the swap reaches type 2; firing with it selected leaves the type-1
        // count at 9.
        GameRecord.OpenedMission = 3;
        ui.bulletswap();
        ui.Fire_Button();
        Assert.Equal((2, 0, 9), (GameRecord.bulletinuse, GameRecord.bulletcount2, GameRecord.bulletcount1));
        ui.bulletswap();
        // Two more swaps come back to type 1, so the swap cycles through exactly three types here.
        ui.bulletswap();
        Assert.Equal(1, GameRecord.bulletinuse);
    }

    [Fact]
    public void EnemiesLoseHealthByBulletTypeAndDieFourSecondsAfterZero()
    {
        Match();
        var enemy = Enemies()[0];
        // The enemy's damage receiver sits on another object, so it is found by its _rootObject
        // pointing back at the enemy.
        var hull = Host.Active().Select(g => g.GetComponent<EnemyDamageReciver>()).First(r => r != null && r._rootObject == enemy.gameObject);
        foreach (int type in new[] { 2, 1, 4, 3 })
        {
            GameRecord.bulletinuse = type;
            hull.RecieveDamage();
        }
        // Four hits give three health logs; the type-3 hit, which comes after health is below
        // zero, adds none.
        Assert.Equal(new[] { "enemyhealth50", "enemyhealth20", "enemyhealth-80" }, Host.Logs.Where(l => l.StartsWith("enemyhealth")));
        Assert.True(enemy.firingpartical.activeSelf);
        // The enemy still exists after three seconds and is gone after the fourth, and the wave
        // count drops from 2 to 1.
        Host.Step(1f, 3);
        Assert.True(enemy);
        Host.Step(1f, 1);
        Assert.False(enemy);
        Assert.Equal(1, waves.currentEnemies);
        Assert.NotNull(GameObject.Find("Blast(Clone)"));
    }

    [Fact]
    public void OtherShotsAndShellsFollowTheirFlags()
    {
        GamePlayScene.Sound();
        var firstPerson = new GameObject("FirstPerson", typeof(Camera)) { tag = "firepoint" };
        new GameObject("ThirdPerson", typeof(Camera)) { tag = "Thirdpersonfirepoint" };
        new GameObject("Target", typeof(Collider)) { tag = "Enemy" }.transform.position = new Vector3(0, 0, 10);
        var gun = Add<Firingthirdperson>();
        Host.Step();
        gun.firedthirdperson();
        Host.Step();
        Assert.Equal(new Color(1, 0, 0, .8f), gun.crosshairimage.color);
        Assert.Same(firstPerson.transform, GameObject.Find("Bullet(Clone)").transform.parent);
        Assert.True(GameRecord.gobulletflag && GameRecord.fireflame);

        var shell = Add<Force>();
        shell.obj = shell.gameObject;
        Host.Send(shell.gameObject, "OnCollisionEnter", new Collision(firstPerson));
        Host.Step();
        Assert.False(shell);
        Assert.False(GameRecord.gobulletflag);
    }

    [Fact]
    public void EnemiesDriveAtThePlayerAndTheirShellsHurtTankAndCrew()
    {
        Match();
        var enemy = Enemies()[0];
        float distance = Vector3.Distance(enemy.transform.position, Tank.transform.position);
        Host.Step(1 / 30f, 60);
        // Sixty frames, two seconds, bring the enemy 3 units closer to the tank.
        Assert.Equal(distance - 3f, Vector3.Distance(enemy.transform.position, Tank.transform.position), 1);
        // Two seconds in, the enemy shells have left tank health at 95 and crew health at 80, and
        // the slider follows tank health.
        Assert.Equal((95, 80, 95f), (ui.playerhealth, ui.manhealth, ui.slectedtankslider.value));
        var splatter = GameObject.Find("BloodSplatter(Clone)");
        Assert.Same(GameObject.Find("Canvas").transform, splatter.transform.parent);
        // The blood splatter hangs under Canvas and is fully transparent after those two seconds;
        // seventy frames later it has been removed.
        Assert.Equal(0, splatter.GetComponent<Image>().color.a);
        Host.Step(1 / 30f, 70);
        Assert.False(splatter);
        Assert.Equal(Color.green, ui.slectedtankslider.fillRect.GetComponent<Image>().color);

        var sound = GameObject.FindGameObjectWithTag("SoundManager").GetComponent<SoundManager>();
        // The clip list is cleared so the check counts only the explosion from this hit.
        sound.sound.played.Clear();
        enemy.hitingplayer();
        Host.Step(1 / 30f, 40);
        Assert.Single(sound.sound.played, c => c == sound.enemyexplosion);
        // With the SoundManager inactive a hit still lands: two more hits take tank health from 95
        // to 85.
        sound.gameObject.SetActive(false);
        enemy.hitingplayer();
        Host.Step(1 / 30f, 40);
        sound.gameObject.SetActive(true);
        Assert.Equal(85, ui.playerhealth);
    }

    /// <summary>
    /// Level 6 with tank 2 and level 8 with tank 4 take the heavy hit; level 7 with tank 3 and
    /// level 6 with tank 1 take the normal hit; level 9 with tank 5 takes none.
    /// </summary>
    [Theory]
    [InlineData(6, 2, 50, 30)]
    [InlineData(8, 4, 50, 30)]
    [InlineData(7, 3, 95, 80)]
    [InlineData(6, 1, 95, 80)]
    [InlineData(9, 5, 100, 100)]
    public void TheHeavyHitFallsOnLevelsThatAreAMultipleOfTheTankAtTheRightGap(int level, int tank, int tankHealth, int crewHealth)
    {
        GameRecord.Selectedlevel = level;
        GameRecord.SelectedTank = tank;
        var hud = Hud();
        hud.Damageplayer();
        Assert.Equal((tankHealth, crewHealth), (hud.playerhealth, hud.manhealth));
        // The large fire shows exactly when tank health ends at 50 or below, and at 50 the sliders
        // turn yellow and magenta.
        Assert.Equal(tankHealth <= 50, hud.largeparticalon);
        if (tankHealth == 50)
        {
            Assert.Equal(Color.yellow, hud.slectedtankslider.fillRect.GetComponent<Image>().color);
            Assert.Equal(Color.magenta, hud.Manhealthslider.fillRect.GetComponent<Image>().color);
        }
    }

    [Fact]
    public void AFullWaveDownBringsTheNextAndTheLastOpensTheStageClearOnce()
    {
        Match(level: 6);
        // A wave on level 6 is two enemies: one death brings nothing new, and the second brings
        // the next wave.
        waves.EnemyDied();
        Host.Step();
        Assert.Equal(2, Enemies().Length);
        waves.EnemyDied();
        Host.Step();
        Assert.Equal(4, Enemies().Length);
        waves.EnemyDied();
        waves.EnemyDied();
        // After the last wave dies the stage-clear popup waits: it is still closed after one
        // second and open after two.
        Host.Step(1f, 1);
        Assert.False(ui.stageclearpopup.activeSelf);
        Host.Step(1f, 1);
        Assert.True(ui.stageclearpopup.activeSelf && GameRecord.isGameComplete);
        ui.stageclear();
        // Stepping three more seconds checks that the stage is logged as cleared only once.
        Host.Step(1f, 3);
        Assert.Equal(1, Logged("stage cleared"));
    }

    [Fact]
    public void EachWaveStandsOnFreePointsAndAShortLastWaveStillClears()
    {
        Match(level: 26, mission: 3);
        var seen = new System.Collections.Generic.HashSet<translate_enemy>();
        for (int wave = 0; wave < 4; wave++)
        {
            if (wave > 0)
            {
                for (int i = 0; i < 6; i++) waves.EnemyDied();
                Host.Step();
            }
            // HashSet.Add returns false for enemies already seen, so only the new wave is counted,
            // and its six enemies must stand at six different positions.
            var fresh = Enemies().Where(seen.Add).ToList();
            Assert.Equal(6, fresh.Select(e => e.transform.position).Distinct().Count());
        }

        // Eighteen deaths have been counted over three waves, so three more reach 21, fewer than
        // the fourth wave's six, and the stage must still clear.
        waves.totalEnemiesinlevel = 21;
        for (int i = 0; i < 3; i++) waves.EnemyDied();
        Host.Step(1f, 3);
        Assert.True(ui.stageclearpopup.activeSelf);
    }

    [Fact]
    public void StageClearUnlocksTheNextLevelAndMissionAndPaysItsCoins()
    {
        GameRecord.Openedlevel = 10;
        GameRecord.GameReward = 400;
        GameRecord.bulletcount3 = 2;
        Match(level: 10);
        ui.finisheddelay();
        // The time left on the clock feeds the gold paid on clearing the stage.
        ui.Timerperlevel = 3.5f;
        Host.Step();
        var screen = ui.stageclearpopup.GetComponent<stageclearscreen>();
        Assert.Equal((11, 2), (GameRecord.Openedlevel, GameRecord.OpenedMission));
        Assert.Equal((2900, 170), (GameRecord.silverCoins, GameRecord.goldCoins));
        // The earlier silver 2500 plus the GameReward of 400 gives the total 2900.
        Assert.Equal(("2500", "170", "2900"), (screen.silverold.text, screen.levelgold.text, screen.TotalSilverCredittext.text));

        screen.Next();
        Host.Step();
        Assert.Equal((11, 2), (GameRecord.Selectedlevel, GameRecord.SelectedMIssion));
        Assert.False(GameRecord.isGameStarts || GameRecord.isGameComplete);
        // Next loads a new level, so the old scene's controller is destroyed and reads as false.
        Assert.False(controller);
        Assert.Equal(1, Logged("Interstitial ad shown"));
    }

    [Fact]
    public void ClearingTheLastLevelPaysItsCoinsAndHomeGoesToTheMenu()
    {
        GameRecord.Openedlevel = 30;
        GameRecord.OpenedMission = 3;
        GameRecord.GameReward = 3000;
        Match(level: 30, mission: 3);
        Assert.True(GameRecord.isGameStarts);
        ui.finisheddelay();
        ui.Timerperlevel = 2f;
        Host.Step();
        // The last level unlocks nothing further, and silver becomes 2500 plus the 3000 reward,
        // 5500.
        Assert.Equal((30, 5500, 40), (GameRecord.Openedlevel, GameRecord.silverCoins, GameRecord.goldCoins));
        Assert.Equal("5500", ui.stageclearpopup.GetComponent<stageclearscreen>().TotalSilverCredittext.text);
        ui.stageclearpopup.GetComponent<stageclearscreen>().Homebutton();
        Host.Step();
        Assert.Equal("menusafterstart", Application.loadedLevelName);
    }

    [Fact]
    public void TheHudCountsTheTimeDownAndShowsAmmoKillsAndCoins()
    {
        GameRecord.time = 125.7f + 1 / 30f;
        GameRecord.GameReward = 400;
        var coins = Add<CoinsandexpCount>();
        Match();
        // 125.7 seconds shows as 2:05: two minutes and five whole seconds, with seconds padded to
        // two digits.
        Assert.Equal(("2:05", "10", "0 / 2"), (ui.Timer.text, ui.Rmainingbullets.text, ui.enemykilled_txt.text));
        waves.EnemyDied();
        Host.Step(frames: 2);
        Assert.Equal("1 / 2", ui.enemykilled_txt.text);
        Assert.Equal(("2500", "0", "100"), (coins.Silvercoins.text, coins.Goldcoins.text, coins.Experience.text));
    }

    [Fact]
    public void TheTimerStopsAtZero()
    {
        GameRecord.time = 0.05f;
        Match();
        // Three frames use 0.1 seconds, more than the 0.05 left, and the timer stops at zero
        // instead of going negative.
        Host.Step(1 / 30f, 3);
        Assert.Equal((0f, "0:00"), (ui.Timerperlevel, ui.Timer.text));
    }

    [Fact]
    public void TheExtinguisherPutsTheFireOutAndRepairAndMedicalHeal()
    {
        var hud = Hud();
        // The prefab registered under Store is what loadtoConsumable instantiates under SideMenu.
        Host.Wire(Host.Prefab("Store", "UIStoreCunsumable").AddComponent<Consumablestore>());
        hud.loadtoConsumable();
        Host.Step();
        var store = Object.FindObjectOfType<Consumablestore>();
        Assert.Same(GameObject.Find("SideMenu").transform, store.transform.parent);

        GameRecord.firecount = 1;
        hud.playerhealth = 55;
        hud.Damageplayer();
        Assert.True(hud.largeparticalon);
        store.Fireused();
        // The second use finds no extinguisher left, so the count stays at 0.
        store.Fireused();
        Assert.Equal(0, GameRecord.firecount);
        // The large fire goes out within three seconds, and ten seconds later tank health reads
        // 50.
        Host.Step(1f, 3);
        Assert.False(hud.largeparticalon);
        Host.Step(1f, 10);
        Assert.Equal(50, hud.playerhealth);

        GameRecord.medicalcount = 1;
        hud.manhealth = 30;
        store.healthused();
        // One medical kit lifts crew health from 30 to 50.
        Assert.Equal(50f, hud.Manhealthslider.value);
    }

    [Fact]
    public void ConsumablesAreSpentOnlyWhenOwnedAndHealOnlyUpToAHundred()
    {
        var hud = Hud();
        var store = Add<Consumablestore>();
        Host.Step();
        GameRecord.repairingcount = 2;
        GameRecord.medicalcount = 1;
        hud.playerhealth = 85;
        store.Repairingused();
        // One repair lifts tank health from 85 to 95 and spends one of the two kits.
        Assert.Equal((95, 95f, 1), (hud.playerhealth, hud.slectedtankslider.value, GameRecord.repairingcount));
        store.Repairingused();
        Assert.Equal((95, 0), (hud.playerhealth, GameRecord.repairingcount));
        // With no kits left a repair spends nothing and the count stays 0.
        store.Repairingused();
        Assert.Equal(0, GameRecord.repairingcount);
        hud.manhealth = 70;
        store.healthused();
        store.healthused();
        // Only one medical kit is owned, so crew health goes from 70 to 90 once and the second use
        // does nothing.
        Assert.Equal((90, 0), (hud.manhealth, GameRecord.medicalcount));
        Host.Step();
        Assert.Equal("0", store.healthcounttext.text);

        // While the game is paused the store prefab is not opened.
        GameRecord.isGamePause = true;
        hud.loadtoConsumable();
        Host.Step();
        Assert.Null(GameObject.Find("UIStoreCunsumable(Clone)"));
    }

    [Fact]
    public void PauseStopsPlayAsksForAVideoAndOpensThePanelOnce()
    {
        Match();
        Host.Wire(Host.Prefab("Pause", "Pause").AddComponent<pasusebuttonscript>());
        ui.ispause();
        // Pressing pause twice must still give one video ad request and one pause panel.
        ui.ispause();
        Host.Step();
        Assert.True(GameRecord.isGamePause);
        Assert.Single(Host.Logs, l => l.StartsWith("Video ad shown"));
        var panels = Host.Active().Where(g => g.name == "Pause(Clone)").ToList();
        var pause = Assert.Single(panels).GetComponent<pasusebuttonscript>();
        Host.Step();
        Assert.Equal(("2", "2"), (pause.TotalEnemy.text, pause.RemainingEnemy.text));
        // The panel shows the wave's two enemies, and all enemy agents stop while paused.
        Assert.All(Enemies(), e => Assert.True(e.GetComponent<NavMeshAgent>().isStopped));

        // Resuming destroys the panel and restarts the agents; a second pause then leads home to
        // the menu.
        pause.pausereturn();
        Host.Step();
        Assert.False(GameRecord.isGamePause || pause);
        Assert.All(Enemies(), e => Assert.False(e.GetComponent<NavMeshAgent>().isStopped));
        ui.ispause();
        Host.Step();
        Object.FindObjectOfType<pasusebuttonscript>().Homebutton();
        Host.Step();
        Assert.Equal("menusafterstart", Application.loadedLevelName);
        Assert.False(GameRecord.isGamePause || GameRecord.isGameStarts);
    }

    [Fact]
    public void NoHealthOrTheTriggerEndsTheGameAndGameOverRestarts()
    {
        Match();
        ui.playerhealth = 5;
        ui.Damageplayer();
        Assert.True(GameRecord.isGameOver && ui.Gameover.activeSelf);

        GameRecord.isGameOver = false;
        ui.Gameover.SetActive(false);
        // A trigger collider on the effects object touching the object tagged triggercalled also
        // ends the game.
        Object.FindObjectOfType<istriggercalled>().gameObject.AddComponent<Collider>().isTrigger = true;
        new GameObject("Mine", typeof(Collider)) { tag = "triggercalled" };
        Host.Step();
        Assert.True(GameRecord.isGameOver && ui.Gameover.activeSelf);

        var over = ui.Gameover.AddComponent<Gameover>();
        Host.Step();
        over.Restart();
        Host.Step();
        Assert.False(GameRecord.isGameOver || GameRecord.isGameStarts);
        // Restart reloads the level, so the old controller is destroyed.
        Assert.False(controller);
    }

    [Fact]
    public void EffectsRemoveThemselvesDuringPlayAndTheFlameFollowsItsFlag()
    {
        GameRecord.isGameStarts = true;
        var flash = Add<particaldestroy>();
        var blast = Add<particaldestroyblast>();
        var flame = Add<particalplay>();
        Host.Step(1 / 30f, 4);
        // After four frames the flash is still there and the flame is off; after six it is gone.
        Assert.True(flash && !flame.flame.activeSelf);
        Host.Step(1 / 30f, 2);
        Assert.False(flash);
        Assert.True(blast);
        GameRecord.particalflag = true;
        // The blast lasts longer and is gone within these 25 frames, and the flame comes on once
        // particalflag is set.
        Host.Step(1 / 30f, 25);
        Assert.False(blast);
        Assert.True(flame.flame.activeSelf);
    }

    [Fact]
    public void TheStartPlaysLevelOneToItsStageClear()
    {
        // The full run plays level 1 to its clear: two kills out of two, and level 2 opened.
        Program.Main();
        Assert.Equal((2, 2, 2), (Object.FindObjectOfType<UIController>().enemyKilled, GameRecord.Totalenemy, GameRecord.Openedlevel));
    }
}
