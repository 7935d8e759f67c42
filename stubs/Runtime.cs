// Stand-in for the Unity engine (Application, AsyncOperation, WaitForSeconds, Time, Input, Debug): only the
// members this project calls, doing the plain thing Unity does. Not Unity itself.
using System;

namespace UnityEngine
{
    public static class Application
    {
        internal static int pendingLevel = -1;
        internal static AsyncOperation pendingLoad;

        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        // The scene is changed at the end of the frame.
        public static void LoadLevel(int index) => pendingLevel = index;

        // The scene is changed once progress has risen to 1 over a few frames.
        public static AsyncOperation LoadLevelAsync(string name) => pendingLoad = new AsyncOperation { sceneName = name };
    }

    public class YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Input
    {
        internal static int buttonDown = -1;
        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) => buttonDown == button;
    }

    public static class Debug
    {
        public static Logger unityLogger { get; } = new Logger();
        public static void Log(object message) { if (unityLogger.logEnabled) Console.WriteLine(message); }
        public static void LogError(object message) { if (unityLogger.logEnabled) Console.Error.WriteLine(message); }
    }

    public class Logger
    {
        public bool logEnabled = true;
    }
}
