// Level 1's scene (build index 3), built in code as Unity would load it from the scene file: the camera with the
// hero's life and the dialogs, the camera rig, the hero with its limbs and lasers, the controls, the lvlStart
// object with its intro actors, spawner and timer, and the minimap. The tests build their few objects with it too.
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Level1
{
    /// <summary>
    /// Creates the object with the given components. A non-null parent attaches its transform under
    /// the parent's; a null parent leaves it at the root of the scene.
    /// </summary>
    public static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// Builds a root object and deactivates it, so FindWithTag and FindGameObjectsWithTag pass over
    /// it until something calls SetActive(true) on it. Program, for example, waits for
    /// successpanel.activeSelf.
    /// </summary>
    static GameObject Hidden(string name, params Type[] components)
    {
        GameObject go = Make(name, null, components);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// These three look their object up by tag on every read, so they work only after Hero() has
    /// created the tagged camera and camera2. Rig returns camera2's parent, the cameraCube rig that
    /// carries rotationCam.
    /// </summary>
    public static GameDialogs Dialogs => GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>();
    public static herohealth Health => GameObject.FindWithTag("MainCamera").GetComponent<herohealth>();
    public static Transform Rig => GameObject.FindWithTag("maincamera2").transform.parent;

    // A street enemy with its blood prefab; child 1 carries the attack sound.
    public static GameObject Enemy(string tag, Vector3 position)
    {
        GameObject enemy = Make("enemy", null, typeof(NavMeshAgent), typeof(Animator), typeof(EnemyController), typeof(AudioSource), typeof(CapsuleCollider));
        enemy.tag = tag;
        enemy.transform.position = position;
        // EnemyController compares this distance to the hero to choose between attacking and
        // running, and Program uses the same value as the reach of a punch.
        enemy.GetComponent<NavMeshAgent>().stoppingDistance = 1.5f;
        GameObject blood = UnityHost.Prefab(Make("blood", null));
        blood.tag = "blood";
        enemy.GetComponent<EnemyController>().bloodparticles = blood;
        Make("body", enemy);
        // The attack-sound child starts with its AudioSource disabled; it is made after body, in
        // the order the comment above numbers them.
        Make("voice", enemy, typeof(AudioSource)).GetComponent<AudioSource>().enabled = false;
        return enemy;
    }

    // The camera, the rig and the hero: limbs 0 to 3, the laser line 4, the eye lasers 5; eight action buttons.
    public static HeroController Hero()
    {
        // The herohealth and GameDialogs components sit on the MainCamera-tagged object so that
        // the Health and Dialogs lookups find them.
        GameObject camera = Make("Main Camera", null, typeof(Camera), typeof(herohealth), typeof(GameDialogs));
        camera.tag = "MainCamera";
        // herohealth.Update writes lifecount into this image's fillAmount every frame, so it must
        // be set before the first frame.
        camera.GetComponent<herohealth>().lifebar = Make("lifebar", null, typeof(Image)).GetComponent<Image>();
        // Both panels start hidden. Dia_Success and Dia_Failed only activate them, and the success
        // panel turning active is what ends Program's loop.
        camera.GetComponent<GameDialogs>().successpanel = Hidden("successpanel");
        camera.GetComponent<GameDialogs>().failpanel = Hidden("failpanel");
        GameObject rig = Make("cameraCube", null, typeof(rotationCam));
        // camera2 is a child of the rig, so Rig finds the rig through camera2's tag.
        Make("camera2", rig).tag = "maincamera2";

        GameObject hero = Make("hero", null, typeof(Animator), typeof(CapsuleCollider), typeof(CharacterController), typeof(HeroController));
        // EnemyController finds its target through the Player tag; without it the enemies stand
        // still.
        hero.tag = "Player";
        // Gives these animator states the tag "Action", so
        // GetCurrentAnimatorStateInfo(0).IsTag("Action") is true while the hero is in one of them.
        foreach (string action in new[] { "punch", "attack1", "attack2", "attack4", "Fly" })
            hero.GetComponent<Animator>().stateTags[action] = "Action";
        HeroController controller = hero.GetComponent<HeroController>();
        GameObject[] limbs = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            limbs[i] = Make("limb" + i, hero, typeof(CapsuleCollider), typeof(AudioSource));
            // The limb colliders start disabled. Program reports a collision only when
            // rightpunch's collider is enabled after it sends punchBtn.
            limbs[i].GetComponent<CapsuleCollider>().enabled = false;
        }
        controller.rightpunch = limbs[0];
        controller.leftpunch = limbs[1];
        controller.rightkick = limbs[2];
        controller.leftkick = limbs[3];
        Make("line", hero, typeof(LineRenderer));
        controller.EyeLasers = Make("EyeLasers", hero, typeof(TargetDefiner));
        // TargetDefiner takes one life point a frame from the nearest enemy while enabled, so it
        // has to start disabled.
        controller.EyeLasers.GetComponent<TargetDefiner>().enabled = false;
        Make("laser1", controller.EyeLasers, typeof(LineRenderer)).GetComponent<LineRenderer>().enabled = false;
        Make("laser2", controller.EyeLasers, typeof(LineRenderer)).GetComponent<LineRenderer>().enabled = false;
        controller.KilledEnemies = Make("KilledEnemies", null, typeof(Text)).GetComponent<Text>();
        controller.CashEarned = Make("CashEarned", null, typeof(Text)).GetComponent<Text>();
        controller.BombMessage = Hidden("BombMessage", typeof(Text)).GetComponent<Text>();
        controller.btns = Make("buttons", null);
        for (int i = 0; i < 8; i++) Make("button" + i, controller.btns);
        controller.joysticks = Make("joysticks", null);
        controller.pasuebtn = Make("pause", null);
        controller.cashbar = Hidden("cashbar");
        // introtarget is only a placeholder here; Level() replaces it with enemy3.
        rig.GetComponent<rotationCam>().hero = hero;
        rig.GetComponent<rotationCam>().introtarget = Make("introtarget", null);
        return controller;
    }

    // The lvlStart object with its intro actors, spawner, timer and minimap, for the hero's scene.
    public static lvlStart Level(HeroController hero)
    {
        // TimeController calls GetComponent<lvlStart>() on its own object to start the fail
        // coroutines, so all three components must share this object.
        GameObject level = Make("lvlStart", null, typeof(lvlStart), typeof(EnemySpawner), typeof(TimeController));
        lvlStart start = level.GetComponent<lvlStart>();
        start.hero = hero.gameObject;
        start.buttons = hero.btns;
        start.joyssticks = hero.joysticks;
        start.pause = hero.pasuebtn;
        start.MD = Hidden("MD");
        start.timebg = Make("timebg", null);
        start.target = Make("target", null);
        start.lifebg = Make("lifebg", null);
        // FindWithTag returns null unless Hero() has already created the object tagged
        // maincamera2.
        start.mainCamera2 = GameObject.FindWithTag("maincamera2");

        start.map = Make("map", null);
        GameObject minimap = Make("minimap", start.map, typeof(Image), typeof(MapCanvasController));
        GameObject mapframe = Make("mapframe", minimap, typeof(Image));
        Make("mapground", mapframe);
        GameObject heromark = Make("heromark", mapframe, typeof(Image));
        Make("mapborder", minimap, typeof(Image));
        MapCanvasController mapcontroller = minimap.GetComponent<MapCanvasController>();
        mapcontroller.hero = hero.gameObject;
        mapcontroller.heromark = heromark.transform;
        // Starts disabled, so the hero's mark stays still until the map controller is enabled.
        mapcontroller.enabled = false;

        EnemySpawner spawner = level.GetComponent<EnemySpawner>();
        spawner.enemy = UnityHost.Prefab(Enemy("Enemy", Vector3.zero));
        spawner.spawnpoints = new[] { Make("spawn1", null).transform, Make("spawn2", null).transform };
        // The spawner cycles through these points: with next going 0, 1, 0, 1, spawns alternate
        // between (12, 0, 8) and (-12, 0, 8).
        spawner.spawnpoints[0].position = new Vector3(12f, 0f, 8f);
        spawner.spawnpoints[1].position = new Vector3(-12f, 0f, 8f);
        // Left enabled, the spawner would spawn on the first frame, because its timer starts at 0
        // and drops to 0 or below at once. Left enabled, the timer would begin counting down its
        // 120 seconds.
        spawner.enabled = false;
        TimeController timer = level.GetComponent<TimeController>();
        timer.timetext = Make("time", null, typeof(Text)).GetComponent<Text>();
        timer.enabled = false;

        // The intro: two walkers, the two that show up to the camera, and the fake pair of the fail sequence.
        start.enemy1 = Make("enemy1", null, typeof(charterscript2));
        start.enemy2 = Make("enemy2", null, typeof(charterscript2));
        foreach (GameObject walker in new[] { start.enemy1, start.enemy2 })
        {
            // The walkers stay disabled so that CharterScript does not move them forward at 2
            // units a second before they are enabled.
            walker.GetComponent<charterscript2>().enabled = false;
            Make("weapon", walker);
        }
        start.enemy3 = Hidden("enemy3");
        start.enemy4 = Hidden("enemy4");
        // Points the rig's intro target at enemy3, which is still hidden. Rig depends on the
        // camera2 made by Hero().
        Rig.GetComponent<rotationCam>().introtarget = start.enemy3;
        start.enemyFake = Make("enemyFake", null);
        Make("fakeenemy", start.enemyFake, typeof(Animator));
        Make("fakehero", start.enemyFake, typeof(Animator));
        return start;
    }
}
