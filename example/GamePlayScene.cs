// Unity's part for the GamePlay scene, which is not shipped: the objects the scripts look up by
// name or tag, with the game's own components on them, and the prefabs they load or instantiate.
// It holds no game logic.
using UnityEngine;
using UnityEngine.UI;

public static class GamePlayScene
{
    /// <summary>The one SoundManager, which outlives scene loads; made on first use.</summary>
    public static GameObject Sound()
    {
        var sound = GameObject.FindGameObjectWithTag("SoundManager");
        if (sound != null) return sound;
        sound = new GameObject("SoundManager") { tag = "SoundManager" };
        Host.Wire(sound.AddComponent<SoundManager>());
        return sound;
    }

    public static GameObject Child(GameObject parent, string name, Vector3 localPosition, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.parent = parent.transform;
        g.transform.localPosition = localPosition;
        return g;
    }

    static GameObject Enemy(string name, GameObject shell, GameObject blast)
    {
        var enemy = Host.Prefab(name);
        enemy.AddComponent<NavMeshAgent>().speed = 1.5f;
        var hull = Child(enemy, "Hull", new Vector3(0, 1, 0), "EnemyParts");
        hull.AddComponent<Collider>().radius = 2;
        hull.AddComponent<EnemyDamageReciver>()._rootObject = enemy;
        var script = enemy.AddComponent<translate_enemy>();
        script.Bulletenemy = shell;
        script.blastpartical = blast;
        script.firingpartical = Child(enemy, "Smoke", Vector3.zero);
        return enemy;
    }

    /// <summary>Builds the scene for the selected tank and mission; the first frame starts it.</summary>
    public static void Build()
    {
        var tank = Host.Prefab("TankPrefab", "Prefabs/TankPrefab_" + GameRecord.SelectedTank);
        tank.tag = "PlayerTank";
        // The third-person view shows first; toggle_camera swaps the two.
        Child(tank, "FirstPersonCamera", new Vector3(0, 2, 0), "firepoint").AddComponent<Camera>().enabled = false;
        Child(tank, "ThirdPersonCamera", new Vector3(0, 2, 0), "Thirdpersonfirepoint").AddComponent<Camera>();
        var shell = Host.Prefab("Shell");
        shell.AddComponent<bullet>();
        shell.AddComponent<Collider>();
        var enemyShell = Host.Prefab("EnemyShell");
        enemyShell.AddComponent<Enemybullet>();
        var blast = Host.Prefab("Blast");
        blast.AddComponent<particaldestroyblast>();
        var flash = Host.Prefab("MuzzleFlash");
        flash.AddComponent<particaldestroy>();
        var splatter = Host.Prefab("BloodSplatter", "BloodSplatter");
        splatter.AddComponent<Image>();
        splatter.AddComponent<BloodSplattrAlpha>();

        Sound();
        new GameObject("Ads").AddComponent<GoogleMobileAdsImplement>();
        var canvas = new GameObject("Canvas", typeof(RectTransform));
        Child(canvas, "SideMenu", Vector3.zero);
        Child(canvas, "Aim", Vector3.zero).AddComponent<Image>();
        Child(canvas, "FireButton", Vector3.zero, "firebutton");
        var popup = Child(canvas, "StageClear", Vector3.zero);
        popup.SetActive(false);
        Host.Wire(popup.AddComponent<stageclearscreen>());
        // Two of each weather effect: GamePlayController and istriggercalled each find one by tag and switch it.
        for (int i = 0; i < 2; i++)
        {
            new GameObject("Rain") { tag = "Rainstop" };
            new GameObject("Sparks") { tag = "sparksStop" };
        }
        var effects = Host.Wire(new GameObject("Effects").AddComponent<istriggercalled>());
        foreach (var g in new[] { effects.particals1, effects.particals2, effects.particals3, effects.smallexplosion, effects.largeexplosion })
            g.AddComponent<EllipsoidParticleEmitter>();
        new GameObject("Tankpoint");
        new GameObject("Tankpoint2");
        new GameObject("Tankpoint3");
        for (int i = 0; i < 36; i++)
            new GameObject("Wall") { tag = "enviroment", transform = { position = Quaternion.Euler(0, 10 * i, 0) * new Vector3(0, 0, 150) } }
                .AddComponent<Collider>().radius = 15;

        var controller = new GameObject("GamePlayController").AddComponent<GamePlayController>();
        var missions = new GameObject("Missions");
        controller.missions = new GameObject[4];
        for (int i = 0; i < 4; i++) controller.missions[i] = Child(missions, "Mission" + i, Vector3.zero);
        Host.Wire(controller);
        var ui = new GameObject("HUD").AddComponent<UIController>();
        ui.stageclearpopup = popup;
        Host.Wire(ui);

        var mainCamera = new GameObject("Main Camera", typeof(Camera), typeof(Shaking));
        Host.Wire(mainCamera.AddComponent<Smoothfollow>());
        new GameObject("Minimap", typeof(Camera)) { tag = "minimap" };
        var muzzle = new GameObject("Muzzle");
        muzzle.transform.position = new Vector3(0, 2, 0);
        var gun = muzzle.AddComponent<firing>();
        gun.Bullet = shell;
        gun.partical = flash;
        Host.Wire(gun);
        muzzle.AddComponent<Smoothfollowthirdperson>();
        new GameObject("CameraToggle").AddComponent<toggle_camera>();

        var enemies = new GameObject("EnemyController").AddComponent<Enemycontroller>();
        enemies.Enemy1 = Enemy("Enemy1", enemyShell, blast);
        enemies.Enemy2 = Enemy("Enemy2", enemyShell, blast);
        enemies.Enemypos = new GameObject[10];
        for (int i = 0; i < 10; i++)
            enemies.Enemypos[i] = new GameObject("SpawnPoint" + i) { transform = { position = Quaternion.Euler(0, 40 * i, 0) * new Vector3(0, 0, 60) } };
    }
}
