// Stand-in for the Unity engine's values and services that the scripts call: vectors, random
// numbers, input, screen, application, saved prefs, logging and the Android bridge.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00})");
    }

    public struct Quaternion { }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float RandomRange(float min, float max) => min + (float)random.NextDouble() * (max - min);
        /// <summary>The max is left out.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Moved, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        /// <summary>Filled by the host: one KeyCode or Touch a frame, taken in order by the coming frames.</summary>
        public static readonly Queue<object> queued = new Queue<object>();
        static object current;

        internal static void NextFrame() => current = queued.Count > 0 ? queued.Dequeue() : null;
        public static bool GetKeyDown(KeyCode key) => current is KeyCode down && down == key;
        public static int touchCount => current is Touch ? 1 : 0;
        public static Touch GetTouch(int index) => (Touch)current;
    }

    public enum ScreenOrientation { Landscape }

    public static class Screen
    {
        public static ScreenOrientation orientation;
        public static bool autorotateToLandscapeLeft, autorotateToLandscapeRight;
    }

    public enum SystemLanguage { English, Portuguese, Unknown }

    public static class Application
    {
        /// <summary>A folder beside the running program.</summary>
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "persistentData")).FullName;

        /// <summary>Follows LANG: pt_BR.UTF-8 gives Portuguese, en_US.UTF-8 English.</summary>
        public static SystemLanguage systemLanguage =>
            (Environment.GetEnvironmentVariable("LANG") ?? "").Split('_', '.')[0] switch
            {
                "pt" => SystemLanguage.Portuguese,
                "en" => SystemLanguage.English,
                _ => SystemLanguage.Unknown
            };

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

        public static void Quit()
        {
            Engine.quit = true;
            Engine.Show("quit");
        }

        /// <summary>There is no renderer: writes a blank placeholder file of that name.</summary>
        public static void CaptureScreenshot(string filename) => File.WriteAllBytes(Path.Combine(persistentDataPath, filename), new byte[0]);

        public static void OpenURL(string url) => Engine.Show("open URL " + url);
    }

    /// <summary>Ints, saved as lines of key=value in a file under persistentDataPath and read on first use.</summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> prefs;
        static string file => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, int> Prefs => prefs ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Prefs.GetValueOrDefault(key);
        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void SetInt(string key, int value) => Prefs[key] = value;
        public static void Save() => File.WriteAllLines(file, Prefs.Select(pair => pair.Key + "=" + pair.Value));
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Show("" + message);
    }

    public class WWW
    {
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }

    /// <summary>There is no Android: a Java object keeps its class name, its constructor's arguments and the calls made on it.</summary>
    public class AndroidJavaObject
    {
        protected readonly string className;
        readonly object[] args;
        readonly List<string> calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args;
        }

        /// <summary>java.io.File's exists answers whether the file is on disk; a call that returns an object, such as an Intent's setters, gives this one back.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            if (className == "java.io.File" && methodName == "exists") return (T)(object)File.Exists((string)this.args[0]);
            calls.Add(methodName + "(" + string.Join(", ", args) + ")");
            return this is T self ? self : default;
        }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "startActivity") Engine.Show("startActivity " + args[0]);
        }

        public override string ToString() => className + "(" + string.Join(", ", args) + ")" + string.Concat(calls.Select(call => "." + call));
    }

    /// <summary>A static field or call gives a value named after it.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName) =>
            typeof(T) == typeof(string) ? (T)(object)(className + "." + fieldName) : (T)(object)new AndroidJavaObject(className + "." + fieldName);

        public T CallStatic<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject(className + "." + methodName, args);
    }
}
