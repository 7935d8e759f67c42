using UnityEngine;
using Xunit;
using static Frames;
using static Level1;

public class HeroTests
{
    static HeroController HeroInScene(int scene)
    {
        UnityHost.Reset(scene);
        return Hero();
    }

    /// <summary>
    /// OnCollisionEnter takes a Collision; the other handlers take a ControllerColliderHit.
    /// </summary>
    static void Hit(HeroController hero, string message, GameObject other)
    {
        if (message == "OnCollisionEnter") hero.gameObject.SendMessage(message, new Collision(other.GetComponent<Collider>()));
        else hero.gameObject.SendMessage(message, new ControllerColliderHit(other.GetComponent<Collider>()));
    }

    static GameObject Thing(string tag, params System.Type[] components)
    {
        GameObject thing = Make(tag, null, components);
        thing.tag = tag;
        return thing;
    }

    [Fact]
    public void MeleeButtonsFaceTheEnemyInReachArmOnlyTheirLimbAndLandHits()
    {
        HeroController hero = HeroInScene(3);
        GameObject enemy = Enemy("Enemy", new Vector3(1, 0, 0));
        // A second enemy five units behind, out of reach, so each button must turn toward the one
        // at x 1.
        Enemy("BEnemy", new Vector3(0, 0, -5));
        UnityHost.Frame();
        string[] buttons = { "punchBtn", "punchBtn2", "kickBtn", "kickBtn2" };
        GameObject[] limbs = { hero.rightpunch, hero.leftpunch, hero.rightkick, hero.leftkick };
        for (int i = 0; i < 4; i++)
        {
            hero.transform.rotation = Quaternion.identity;
            hero.gameObject.SendMessage(buttons[i]);
            Assert.True(hero.transform.forward.x > 0.99f, buttons[i]);
            for (int j = 0; j < 4; j++) Assert.Equal(i == j, limbs[j].GetComponent<CapsuleCollider>().enabled);
        }

        // One hit takes life from 3 to 2 and spawns blood one unit up.
        Hit(hero, "OnCollisionEnter", enemy);
        Assert.Equal(2, enemy.GetComponent<EnemyController>().enemylifecount);
        Assert.True(enemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("hit"));
        GameObject blood = GameObject.FindWithTag("blood");
        Assert.Equal(1f, blood.transform.position.y);
        // The blood is gone within about a second.
        Run(1.1f);
        Assert.True(blood == null);
    }

    // Only an Enemy or BEnemy in contact during an Action state loses a point; a dead (untagged) one none.
    [Theory]
    [InlineData("Enemy", "idle", 3)]
    [InlineData("BEnemy", "idle", 3)]
    [InlineData("BEnemy", "attack1", 2)]
    [InlineData("Untagged", "attack1", 3)]
    public void ContactHurtsOnlyAnEnemyInAnActionState(string tag, string state, int life)
    {
        HeroController hero = HeroInScene(3);
        GameObject enemy = Enemy(tag, new Vector3(1, 0, 0));
        hero.GetComponent<Animator>().Play(state);
        Hit(hero, "OnCollisionEnter", enemy);
        Assert.Equal(life, enemy.GetComponent<EnemyController>().enemylifecount);
    }

    [Fact]
    public void FireAimsTheLasersAtTheNearestEnemyForOneSecond()
    {
        HeroController hero = HeroInScene(3);
        // The BEnemy at distance 4 is nearer than the Enemy at 8, so the tag does not decide the
        // target.
        GameObject near = Enemy("BEnemy", new Vector3(4, 0, 0));
        GameObject far = Enemy("Enemy", new Vector3(0, 0, 8));
        UnityHost.Frame();
        hero.gameObject.SendMessage("B_Fire");
        LineRenderer laser = hero.EyeLasers.transform.GetChild(1).GetComponent<LineRenderer>();
        Assert.True(HeroController.iseyeslaser && laser.enabled);
        UnityHost.Frame();
        Assert.Equal(2, near.GetComponent<EnemyController>().enemylifecount);
        Assert.Equal(3, far.GetComponent<EnemyController>().enemylifecount);
        Assert.True(hero.EyeLasers.transform.forward.x > 0.99f);

        Run(1f);
        Assert.False(HeroController.iseyeslaser || laser.enabled || hero.EyeLasers.GetComponent<TargetDefiner>().enabled);
    }

    [Fact]
    public void FlyGirlLiftsTheHeroAndSwapsTheButtonsUntilItLands()
    {
        HeroController hero = HeroInScene(3);
        UnityHost.Frame();
        hero.gameObject.SendMessage("Fly_Girl");
        Assert.Equal(10f, hero.transform.position.y);
        for (int i = 0; i < 8; i++) Assert.Equal(i == 6, hero.btns.transform.GetChild(i).gameObject.activeSelf);
        Assert.True(hero.cashbar.activeSelf);
        UnityHost.Frame();
        // Hero height 10, plus the rig's 3 above it, plus 10 for the view from above while flying.
        Assert.Equal(10f + 3f + 10f, Rig.position.y);

        Hit(hero, "OnControllerColliderHit", Thing("ground", typeof(Collider)));
        Assert.False(HeroController.isFlying);
        for (int i = 0; i < 8; i++) Assert.Equal(i != 6, hero.btns.transform.GetChild(i).gameObject.activeSelf);
        Assert.False(hero.cashbar.activeSelf);
        UnityHost.Frame();
        // Landing keeps the hero at 10 but drops the extra 10.
        Assert.Equal(10f + 3f, Rig.position.y);
    }

    [Fact]
    public void GroundOnFootIsNoLanding()
    {
        HeroController hero = HeroInScene(3);
        UnityHost.Frame();
        // Not flying, so touching ground leaves button 6 as it was.
        Hit(hero, "OnControllerColliderHit", Thing("ground", typeof(Collider)));
        Assert.True(hero.btns.transform.GetChild(6).gameObject.activeSelf);
    }

    [Theory]
    [InlineData(3, 3f)]
    [InlineData(4, 13f)]
    public void FlyArmsAllLimbsAndOnEvenScenesViewsFromAboveForTwoSeconds(int scene, float height)
    {
        HeroController hero = HeroInScene(scene);
        UnityHost.Frame();
        hero.gameObject.SendMessage("Fly");
        foreach (GameObject limb in new[] { hero.rightpunch, hero.leftpunch, hero.rightkick, hero.leftkick })
            Assert.True(limb.GetComponent<CapsuleCollider>().enabled);
        UnityHost.Frame();
        // Odd scenes keep the rig 3 above the hero; even ones add 10 until the two seconds pass.
        Assert.Equal(height, Rig.position.y);
        Run(2.1f);
        Assert.Equal(3f, Rig.position.y);
    }

    [Fact]
    public void CamChangeAlternatesAndTheRigFollowsWhatTheMessagesName()
    {
        HeroController hero = HeroInScene(3);
        GameObject camera2 = GameObject.FindWithTag("maincamera2");
        // Sent from camera2 upward so it reaches the rotationCam on the rig.
        camera2.SendMessageUpwards("f_herofly");
        float[] heights = new float[4];
        for (int i = 0; i < 4; i++)
        {
            if (i > 0) hero.gameObject.SendMessage("CamChange");
            UnityHost.Frame();
            heights[i] = Rig.position.y;
        }
        Assert.Equal(new[] { 13f, 3f, 13f, 3f }, heights);

        // SetTar follows the intro target to x 20; Dead moves the rig to 3 above and 6 behind the
        // hero at the origin.
        Rig.GetComponent<rotationCam>().introtarget.transform.position = new Vector3(20, 0, 0);
        camera2.SendMessageUpwards("SetTar");
        UnityHost.Frame();
        Assert.Equal(20f, Rig.position.x);
        camera2.SendMessageUpwards("Dead");
        UnityHost.Frame();
        Assert.Equal(new Vector3(0, 3, -6), Rig.position);
    }

    [Fact]
    public void CashAddsAHundredAndTheChairShowsTheBombMessageOnceForThreeSeconds()
    {
        HeroController hero = HeroInScene(3);
        UnityHost.Frame();
        GameObject cash = Thing("Cash", typeof(Collider), typeof(AudioSource));
        Hit(hero, "OnControllerColliderHit", cash);
        // Picked-up cash is destroyed at once; the earned text shows 100 only after the next
        // frame.
        Assert.True(cash == null);
        UnityHost.Frame();
        Assert.Equal("100", hero.CashEarned.text);

        GameObject chair = Thing("chair", typeof(Collider));
        Hit(hero, "OnControllerColliderHit", chair);
        Assert.True(HeroController.isBomb && hero.BombMessage.gameObject.activeSelf);
        Run(3.1f);
        Assert.False(hero.BombMessage.gameObject.activeSelf);
        // A second touch after the message expired does not show it again.
        Hit(hero, "OnControllerColliderHit", chair);
        Assert.False(hero.BombMessage.gameObject.activeSelf);
    }

    [Fact]
    public void PropsArePushedOnlyInActionStatesAndByTheMenuHeroOnContact()
    {
        HeroController hero = HeroInScene(3);
        GameObject prop = Thing("things", typeof(Collider), typeof(Rigidbody));
        Hit(hero, "OnCollisionEnter", prop);
        // Outside an Action state the prop is not pushed; in attack2 it gets 3 along z, and the
        // menu hero's touch gives 5.
        Assert.Equal(0f, prop.GetComponent<Rigidbody>().velocity.z);
        hero.GetComponent<Animator>().Play("attack2");
        Hit(hero, "OnCollisionEnter", prop);
        Assert.Equal(3f, prop.GetComponent<Rigidbody>().velocity.z, 3);

        GameObject menuHero = Make("menuhero", null, typeof(mainscenehero));
        menuHero.SendMessage("OnControllerColliderHit", new ControllerColliderHit(prop.GetComponent<Collider>()));
        Assert.Equal(5f, prop.GetComponent<Rigidbody>().velocity.z, 3);
    }
}
