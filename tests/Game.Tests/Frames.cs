using UnityEngine;
using Xunit;

// The stand-in's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Frames
{
    // Runs that many seconds of 60 frames a second.
    public static void Run(float seconds)
    {
        for (int i = 0; i < seconds * 60; i++) UnityHost.Frame();
    }
}
