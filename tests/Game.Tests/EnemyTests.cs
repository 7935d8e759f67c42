using UnityEngine;
using Xunit;
using static Frames;
using static Level1;

public class EnemyTests
{
    [Fact]
    public void EnemiesSpawnInTurnRunAtTheHeroAttackInReachAndDieOnce()
    {
        UnityHost.Reset(3);
        Hero();
        EnemySpawner spawner = Make("spawner", null, typeof(EnemySpawner)).GetComponent<EnemySpawner>();
        spawner.enemy = UnityHost.Prefab(Enemy("Enemy", Vector3.zero));
        spawner.spawnpoints = new[] { Make("a", null).transform, Make("b", null).transform };
        spawner.spawnpoints[0].position = new Vector3(10, 0, 0);
        spawner.spawnpoints[1].position = new Vector3(-10, 0, 0);
        // The first frame spawns one enemy at spawn point 0.
        UnityHost.Frame();
        GameObject first = GameObject.FindWithTag("Enemy");
        Assert.Equal(new Vector3(10, 0, 0), first.transform.position);

        // By now the second has spawned at spawn point 1, and the first has stopped within its 1.5
        // stopping distance of the hero at the origin.
        Run(3.2f);
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        Assert.Equal(2, enemies.Length);
        Assert.True(enemies[1].transform.position.x < 0f);
        Assert.True(first.transform.position.x <= 1.5f + 0.001f);
        Assert.True(first.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("attack"));

        first.GetComponent<EnemyController>().enemylifecount = 0;
        UnityHost.Frame();
        Assert.Equal(1, HeroController.KilledEnemyCount);
        Assert.Equal("Untagged", first.tag);
        Assert.True(first.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("death"));
        // More frames must not count the kill again; by then the body is destroyed and a new enemy
        // keeps the count at two.
        Run(3.2f);
        Assert.Equal(1, HeroController.KilledEnemyCount);
        Assert.True(first == null);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
    }

    [Theory]
    [InlineData("Enemy")]
    [InlineData("BEnemy")]
    public void AttackDrainsTheHeroUntilItDiesAndTheEnemiesStop(string tag)
    {
        UnityHost.Reset(3);
        HeroController hero = Hero();
        GameObject enemy = Enemy(tag, new Vector3(1, 0, 0));
        Run(1f);
        Assert.InRange(Health.lifecount, 0.99f, 0.999f);
        Assert.True(enemy.transform.GetChild(1).GetComponent<AudioSource>().enabled);
        Assert.False(herohealth.lifeEnd);

        // Small enough for 0.1 s of attack to drain it.
        Health.lifecount = 0.00001f;
        Run(0.1f);
        Assert.True(herohealth.lifeEnd);
        Assert.Equal("playerdead", hero.tag);
        Assert.True(hero.GetComponent<Animator>().GetBool("isDead"));
        Assert.False(hero.GetComponent<CapsuleCollider>().enabled || hero.GetComponent<CharacterController>().enabled);
        Assert.False(hero.transform.GetChild(4).GetComponent<LineRenderer>().enabled);
        Assert.Equal(0f, Health.lifebar.fillAmount);
        Run(1f);
        Assert.True(enemy.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("idle"));
    }
}
