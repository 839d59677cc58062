// Stand-in for Unity 4's runtime services: Time, Input, PlayerPrefs (kept in memory), Application,
// Debug (to standard output), iPhoneSettings and the yield instructions of coroutines.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => (float)Engine.now;
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        internal static bool held;
        internal static int pressFrame = -1;

        public static Vector3 mousePosition { get; internal set; }

        // True in the first frame after a press.
        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && Engine.frameCount == pressFrame;

        public static bool GetMouseButton(int button) => button == 0 && held;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        internal static int? levelToLoad;

        public static int loadedLevel { get; internal set; }
        public static int targetFrameRate { get; set; } = -1;

        // Loads at the end of the frame.
        public static void LoadLevel(int index) => levelToLoad = index;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void DrawLine(Vector3 start, Vector3 end, Color color) =>
            Log("line from " + start + " to " + end + " in " + color);

        internal static void LogException(Exception exception) => Console.Error.WriteLine(exception);
    }

    public enum iPhoneGeneration
    {
        Unknown,
        iPhone4,
        iPad1Gen,
        iPad2Gen,
        iPad3Gen,
        iPad4Gen,
        iPadMini1Gen,
        iPadUnknown
    }

    public static class iPhoneSettings
    {
        // The device, set by the host; not an iPad unless set.
        public static iPhoneGeneration generation { get; set; }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
