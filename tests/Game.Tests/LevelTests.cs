using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Frames;
using static Level1;

public class LevelTests
{
    [Fact]
    public void LevelOneIntroShowsItsEnemiesToTheCameraThenMD()
    {
        UnityHost.Reset(3);
        lvlStart start = Level(Hero());
        // enemy3 is the rig's intro target, so the rig should end up at x 20.
        start.enemy3.transform.position = new Vector3(20, 0, 0);
        // Four seconds in, the intro actors are shown but MD is not yet.
        Run(4f);
        Assert.True(start.enemy1.transform.position.z > 0);
        Assert.True(start.enemy3.activeSelf && start.enemy4.activeSelf);
        Assert.Equal(20f, Rig.position.x);
        Assert.False(start.MD.activeSelf);

        // By seven seconds MD is shown, every intro actor is hidden and the rig is back at x 0.
        Run(3f);
        Assert.True(start.MD.activeSelf);
        Assert.False(start.enemy1.activeSelf || start.enemy2.activeSelf || start.enemy3.activeSelf || start.enemy4.activeSelf);
        Assert.Equal(0f, Rig.position.x);
    }

    [Fact]
    public void NoIntroOutsideScenes3To17()
    {
        UnityHost.Reset(2);
        lvlStart start = Level(Hero());
        // Scene 2 is outside 3 to 17, so ten seconds bring no MD.
        Run(10f);
        Assert.False(start.MD.activeSelf);
    }

    [Theory]
    [InlineData(3, true, false)]
    [InlineData(7, true, true)]
    [InlineData(2, false, false)]
    public void PlayStartsTheSceneSpawnersHudMapAndTimer(int scene, bool spawner, bool spawner1)
    {
        UnityHost.Reset(scene);
        lvlStart start = Level(Hero());
        // Added disabled; scene 7 should start both spawners, scene 3 only EnemySpawner, scene 2
        // neither.
        start.gameObject.AddComponent<EnemySpawner1>().enabled = false;
        start.MD.SetActive(true);
        UnityHost.Frame();
        start.Btn_Play();

        Assert.Equal(spawner, start.GetComponent<EnemySpawner>().enabled);
        Assert.Equal(spawner1, start.GetComponent<EnemySpawner1>().enabled);
        Assert.False(start.MD.activeSelf);
        Assert.True(start.lifebg.activeSelf && start.pause.activeSelf && start.target.activeSelf && start.buttons.activeSelf && start.joyssticks.activeSelf);
        Transform minimap = start.map.transform.GetChild(0);
        Assert.True(minimap.GetComponent<MapCanvasController>().enabled && minimap.GetChild(0).GetChild(1).GetComponent<Image>().enabled);
        Assert.True(start.GetComponent<TimeController>().enabled);
    }

    [Theory]
    [InlineData(4, true)]
    [InlineData(7, false)]
    public void SecondStyleIntroGlidesTheCameraThenShowsTheControls(int scene, bool enemy1Shown)
    {
        UnityHost.Reset(scene);
        HeroController hero = Hero();
        RadarSystem radar = hero.gameObject.AddComponent<RadarSystem>();
        radar.radartext = Make("radar", null, typeof(Text)).GetComponent<Text>();
        radar.enabled = false;
        lvlStartlvl2 intro = Make("intro", null, typeof(lvlStartlvl2)).GetComponent<lvlStartlvl2>();
        intro.mainCamera2 = GameObject.FindWithTag("maincamera2");
        intro.hero = hero.gameObject;
        intro.cameraCube = Rig.gameObject;
        intro.cameracube2 = Make("cameracube2", null);
        intro.cameracube2.transform.position = new Vector3(0, 10, 0);
        intro.heroCube3 = Make("heroCube3", null);
        intro.heroCube3.transform.position = new Vector3(0, 10, 5);
        // One object stands for all three controls, another for all the actors.
        intro.joystick = intro.punchbtn = intro.kickbtn = Make("controls", null);
        intro.Gangster1 = intro.InnocentMurga = intro.innocentmurga2 = intro.fake5 = intro.fake6 = Make("actors", null);
        intro.Enemy1 = Make("Enemy1", null);
        intro.joystick.SetActive(false);
        intro.Enemy1.SetActive(false);
        intro.time = 2f;

        // After 0.2 s the rig is still gliding toward cameracube2, with rotationCam off.
        Run(0.2f);
        float glided = Vector3.Distance(Rig.position, intro.cameracube2.transform.position);
        Assert.True(glided > 0f && glided < 5f);
        Assert.False(Rig.GetComponent<rotationCam>().enabled);
        Assert.False(intro.joystick.activeSelf);

        // By 2.7 s the rig sits on heroCube3 with the controls and radar on; Enemy1 is shown only
        // in scene 4.
        Run(2.5f);
        Assert.Equal(intro.heroCube3.transform.position, Rig.position);
        Assert.True(intro.joystick.activeSelf && radar.enabled);
        Assert.False(intro.Gangster1.activeSelf);
        Assert.Equal(enemy1Shown, intro.Enemy1.activeSelf);
    }

    // Each scene's own threshold block: one kill short of it nothing happens, at it the level completes.
    [Theory]
    [InlineData(3, 10)]
    [InlineData(4, 15)]
    [InlineData(5, 20)]
    [InlineData(6, 25)]
    [InlineData(7, 25)]
    [InlineData(8, 25)]
    [InlineData(9, 30)]
    [InlineData(10, 30)]
    [InlineData(11, 30)]
    [InlineData(12, 35)]
    [InlineData(15, 40)]
    public void LevelCompletesAtTheSceneKillCount(int scene, int kills)
    {
        UnityHost.Reset(scene);
        HeroController hero = Hero();
        UnityHost.Frame();
        // One kill short, three seconds change nothing.
        HeroController.KilledEnemyCount = kills - 1;
        Run(3f);
        Assert.True(hero.btns.activeSelf);
        Assert.False(Dialogs.successpanel.activeSelf);

        HeroController.KilledEnemyCount = kills;
        // At the threshold the controls hide within 0.1 s; the success panel follows after about
        // two seconds, with time frozen.
        Run(0.1f);
        Assert.False(hero.btns.activeSelf || hero.joysticks.activeSelf || hero.pasuebtn.activeSelf);
        Assert.False(Dialogs.successpanel.activeSelf);
        Run(2f);
        Assert.True(Dialogs.successpanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        // It completes once: no copy started by the frames after it reopens the dialog when time runs again.
        Dialogs.successpanel.SetActive(false);
        Time.timeScale = 1f;
        Run(3f);
        Assert.False(Dialogs.successpanel.activeSelf);
    }

    [Fact]
    public void CompletedLevelFreezesTimeSoTheTimerCannotFailIt()
    {
        UnityHost.Reset(3);
        lvlStart start = Level(Hero());
        TimeController timer = start.GetComponent<TimeController>();
        // The level completes at 10 kills before this 4 s timer runs out, and the frozen time
        // keeps it from reaching zero.
        timer.leveltime = 4f;
        timer.enabled = true;
        UnityHost.Frame();
        HeroController.KilledEnemyCount = 10;
        Run(10f);
        Assert.True(Dialogs.successpanel.activeSelf);
        Assert.True(timer.leveltime > 0f);
        Assert.False(Dialogs.failpanel.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TimeOutFailsTheLevelWithTheBombSequenceWhenTheHeroHasTheBomb(bool bomb)
    {
        UnityHost.Reset(3);
        lvlStart start = Level(Hero());
        start.blastparticles = UnityHost.Prefab(Make("blast", null));
        start.newposition = Make("house", null, typeof(AudioSource));
        start.newposition2 = Make("victim", start.newposition, typeof(AudioSource), typeof(Animation));
        GameObject body = Make("body", start.newposition2);
        for (int i = 0; i < 4; i++) Make("part" + i, body);
        TimeController timer = start.GetComponent<TimeController>();
        timer.leveltime = 1f;
        timer.enabled = true;
        UnityHost.Frame();
        // Set after the first frame; with the bomb the house gets a Rigidbody from the blast
        // sequence.
        HeroController.isBomb = bomb;

        // A 1 s timer runs out well within 6 s; the text shows 0 and the fail panel opens with
        // time frozen.
        Run(6f);
        Assert.True(lvlStart.istimecomplete);
        Assert.Equal("0", timer.timetext.text);
        Assert.True(Dialogs.failpanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(start.buttons.activeSelf);
        Assert.False(start.map.transform.GetChild(0).GetComponent<MapCanvasController>().enabled);
        Assert.Equal(bomb, start.newposition.GetComponent<Rigidbody>() != null);
    }
}
