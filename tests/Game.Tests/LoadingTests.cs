using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingTests
{
    /// <summary>
    /// Compares where each rotation sends the up vector, so q and -q, or different Euler forms of
    /// the same Z turn, count as equal within 0.001.
    /// </summary>
    static void AssertTurned(Quaternion expected, Transform actual) =>
        Assert.True(Vector3.Distance(expected * Vector3.up, actual.rotation * Vector3.up) < 0.001f, "rotation");

    [Fact]
    public void IndicatorsTurnAndFill()
    {
        UnityHost.Reset();
        Transform clockwise = new GameObject("a", typeof(RectTransform), typeof(Image), typeof(SimpleLoading)).transform;
        Transform counter = new GameObject("b", typeof(RectTransform), typeof(Image), typeof(rotatetotate)).transform;
        GameObject steps = new GameObject("c", typeof(RectTransform), typeof(Image), typeof(simplerotate));
        steps.GetComponent<simplerotate>().rotateSpeed = 6f;
        GameObject colorful = new GameObject("d", typeof(RectTransform), typeof(Image), typeof(loadingcolorful));
        colorful.GetComponent<loadingcolorful>().speed = 2f;

        // After 0.25 s, -50 degrees means 200 degrees per second clockwise, mirrored by the
        // counter indicator. A fill of 0.5 is 0.25 s × speed 2.
        UnityHost.Frame(0.25f);
        AssertTurned(Quaternion.Euler(0, 0, -50), clockwise);
        AssertTurned(Quaternion.Euler(0, 0, 50), counter);
        AssertTurned(Quaternion.Euler(0, 0, -72), steps.transform);
        Assert.Equal(0.5f, colorful.GetComponent<Image>().fillAmount);

        // At 0.75 s in total the fill would be 1.5 but is held at 1. The next frame wraps it back
        // to 0.
        UnityHost.Frame(0.5f);
        Assert.Equal(1f, colorful.GetComponent<Image>().fillAmount);
        UnityHost.Frame(0.1f);
        Assert.Equal(0f, colorful.GetComponent<Image>().fillAmount);
    }

    [Fact]
    public void LevelButtonOpensTheLoadingSceneWhoseBarFollowsTheLevelLoad()
    {
        UnityHost.Reset();
        // Choosing level 3 first opens scene 1, the loading scene, and only later level3 itself.
        new GameObject("levels", typeof(LevelSelection)).GetComponent<LevelSelection>().Btn_Level(3);
        UnityHost.Frame();
        Assert.Equal(1, Application.loadedLevel);

        Image bar = new GameObject("bar", typeof(RectTransform), typeof(Image), typeof(loadingbar)).GetComponent<Image>();
        List<float> fills = new List<float>();
        // Capped at 10 frames so a load that never finishes fails the assertion instead of
        // hanging.
        for (int i = 0; i < 10 && Application.loadedLevelName == null; i++)
        {
            UnityHost.Frame();
            fills.Add(bar.fillAmount);
        }
        // One fill is recorded per frame in quarter steps. The list ends at 0.75 because the loop
        // stops once level3 is loaded.
        Assert.Equal(new[] { 0f, 0.25f, 0.5f, 0.75f }, fills);
        Assert.Equal("level3", Application.loadedLevelName);
    }

    // The story menu: a camera 10 units in front of story1, story2 and story3, 5 units apart.
    static void StoryMenu()
    {
        UnityHost.Reset();
        GameObject camera = new GameObject("camera", typeof(Camera));
        // Tagged so that Camera.main finds this camera.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        new GameObject("menu", typeof(lvlslct0));
        for (int i = 0; i < 3; i++)
            new GameObject("story" + (i + 1), typeof(Collider)).transform.position = new Vector3(5 * i, 0, 0);
    }

    /// <summary>
    /// x = 0, 5 and 10 hit story1, story2 and story3, whose scene indices are not consecutive.
    /// </summary>
    [Theory]
    [InlineData(0f, 2)]
    [InlineData(5f, 18)]
    [InlineData(10f, 19)]
    public void StoryClickLoadsItsScene(float x, int scene)
    {
        StoryMenu();
        UnityHost.Click(new Vector3(x, 0, 0));
        UnityHost.Frame();
        Assert.Equal(scene, Application.loadedLevel);
    }

    [Fact]
    public void ClickOnNothingLoadsNothing()
    {
        StoryMenu();
        // 2.5 falls between story1 and story2, so no collider is hit and the loaded level stays 0.
        UnityHost.Click(new Vector3(2.5f, 0, 0));
        UnityHost.Frame();
        Assert.Equal(0, Application.loadedLevel);
    }
}
