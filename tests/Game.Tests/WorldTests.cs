/*
 * Builds small scenes of scripted objects, advances the host one frame, then checks the resulting
 * positions, rotations and text.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Level1;

public class WorldTests
{
    [Fact]
    public void WalkersMoveAlongTheirForwardAndWheelsSpin()
    {
        UnityHost.Reset(3);
        GameObject car = Make("car", null, typeof(CharterScript));
        // Turning 90 degrees about y points forward along +x, so 4 units per second over 0.5 s
        // gives x = 2.
        car.transform.rotation = Quaternion.Euler(0, 90, 0);
        car.GetComponent<CharterScript>().speed = 4f;
        GameObject wheel = Make("wheel", car, typeof(tyrerotate));
        wheel.GetComponent<tyrerotate>().speed = 90f;
        UnityHost.Frame(0.5f);
        Assert.Equal(2f, car.transform.position.x, 3);
        // At 90 degrees per second the wheel turns 45 degrees about x in 0.5 s.
        Assert.True(Vector3.Distance(Quaternion.Euler(45, 0, 0) * Vector3.up, wheel.transform.rotation * Vector3.up) < 0.001f);
    }

    [Fact]
    public void RadarCountsEnemiesInRangeAndTheMapPlacesTheHeroMark()
    {
        UnityHost.Reset(3);
        GameObject hero = Make("hero", null, typeof(RadarSystem), typeof(Text));
        // From here the enemies lie about 8.6, 13.9 and 45.5 units away.
        hero.transform.position = new Vector3(5, 0, 7);
        hero.GetComponent<RadarSystem>().radartext = hero.GetComponent<Text>();
        Enemy("Enemy", new Vector3(10, 0, 0));
        Enemy("BEnemy", new Vector3(0, 0, 20));
        Enemy("Enemy", new Vector3(50, 0, 0));
        MapCanvasController map = Make("map", null, typeof(MapCanvasController)).GetComponent<MapCanvasController>();
        map.transform.position = new Vector3(100, 100, 0);
        map.hero = hero;
        map.heromark = Make("mark", null).transform;
        map.scale = 2f;
        UnityHost.Frame();
        Assert.Equal("2", hero.GetComponent<Text>().text);
        // Hero x and z scale by 2 onto map x and y: 100+5*2 = 110, 100+7*2 = 114.
        Assert.Equal(new Vector3(110, 114, 0), map.heromark.position);
    }
}
