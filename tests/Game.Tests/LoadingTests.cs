using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoadingTests
{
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

        UnityHost.Frame(0.25f);
        AssertTurned(Quaternion.Euler(0, 0, -50), clockwise);
        AssertTurned(Quaternion.Euler(0, 0, 50), counter);
        AssertTurned(Quaternion.Euler(0, 0, -72), steps.transform);
        Assert.Equal(0.5f, colorful.GetComponent<Image>().fillAmount);

        UnityHost.Frame(0.5f);
        Assert.Equal(1f, colorful.GetComponent<Image>().fillAmount);
        UnityHost.Frame(0.1f);
        Assert.Equal(0f, colorful.GetComponent<Image>().fillAmount);
    }
}
