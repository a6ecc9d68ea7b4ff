// Stand-in for the Unity engine: input, time, audio pause, scene loads, saved settings and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    /// <summary>What the host gave for this frame: Engine.PressKey and Engine.Click set it.</summary>
    public static class Input
    {
        internal static KeyCode? key;
        internal static bool click;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) => Input.key == key;

        public static bool GetMouseButtonDown(int button) => button == 0 && Input.click;
    }

    public static class Time
    {
        /// <summary>Game time in seconds: each frame adds Engine.FrameTime times timeScale.</summary>
        public static float time;
        public static float timeScale = 1;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Application
    {
        internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static int? pending;
        public static int loadedLevel = -1;
        public static string loadedLevelName;

        /// <summary>The load takes effect at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            int index = scenes.FindIndex(s => s.Key == name);
            if (index < 0) Debug.LogError("Level '" + name + "' can't be loaded: no scene of that name was added.");
            else LoadLevel(index);
        }

        public static void LoadLevel(int index)
        {
            if (index < 0 || index >= scenes.Count) Debug.LogError("Level " + index + " can't be loaded: no scene has that index.");
            else pending = index;
        }

        /// <summary>Every object goes, and the scene's code creates the new ones.</summary>
        internal static void LoadPending()
        {
            if (pending == null) return;
            loadedLevel = pending.Value;
            loadedLevelName = scenes[loadedLevel].Key;
            pending = null;
            Engine.objects.Clear();
            Engine.coroutines.Clear();
            Engine.contacts.Clear();
            scenes[loadedLevel].Value();
        }
    }

    /// <summary>Ints by key, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => ints[key] = value;

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
