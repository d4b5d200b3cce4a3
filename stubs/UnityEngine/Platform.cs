/*
 * Stand-in for Unity's player services: Time (scaled and unscaled), Input (mouse, touches, keys and
 * device orientation, set by the host), Screen, Application (scene loading, OpenURL as a log line,
 * logMessageReceived), Debug, PlayerPrefs (kept in one JSON file under persistentDataPath) and
 * AudioListener.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Time advances only through Advance, which adds the raw step to unscaledTime and the
    /// timeScale-scaled step to time, with no maximum step like Unity's maximumDeltaTime. Input
    /// keeps host-set state until Reset, except keys, which EndFrame clears.
    /// </summary>
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledTime += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = 0;
            frameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None = 0, O = 111, P = 112 }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        public Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; }
    }

    public static class Input
    {
        static Vector3 mouse;
        static bool held, heldBefore;
        static Touch[] touches = new Touch[0];
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static DeviceOrientation deviceOrientation;

        /// <summary>Host: where the mouse is and whether its left button is held.</summary>
        public static void SetMouse(Vector2 position, bool buttonHeld) { mouse = position; held = buttonHeld; }
        /// <summary>Host: the touches of this frame; touch 0 also moves the simulated mouse.</summary>
        public static void SetTouches(params Touch[] current) { touches = current; }
        /// <summary>Host: a key pressed this frame.</summary>
        public static void PressKey(KeyCode key) { keys.Add(key); }

        public static Vector3 mousePosition { get { return touches.Length > 0 ? (Vector3)touches[0].position : mouse; } }
        /// <summary>
        /// Only button 0 is ever reported held. Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && (held || touches.Length > 0); }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

        internal static void BeginFrame()
        {
            // On the frame the host first sets the button held, the collider under the last
            // SetMouse position gets OnMouseDown. Touches never trigger it here.
            if (held && !heldBefore) Physics2D.MouseDown(mouse);
            heldBefore = held;
        }

        internal static void EndFrame() { keys.Clear(); }

        internal static void Reset()
        {
            mouse = Vector3.zero;
            held = heldBefore = false;
            touches = new Touch[0];
            keys.Clear();
            deviceOrientation = DeviceOrientation.Unknown;
        }
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static int targetFrameRate = -1;
        static string dataPath;

        /// <summary>Where PlayerPrefs and saved files live; the host or a test may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null) persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");
                return dataPath;
            }
            set
            {
                dataPath = value;
                Directory.CreateDirectory(value);
                PlayerPrefs.Reload();
            }
        }

        /// <summary>
        /// This only saves PlayerPrefs. Unity's Quit also ends the player, but here the program
        /// keeps running.
        /// </summary>
        public static void Quit() { PlayerPrefs.Save(); }
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
        public static int loadedLevel { get { return Engine.loadedScene; } }
        public static string loadedLevelName { get { return Engine.Scenes.ElementAtOrDefault(Engine.loadedScene).name; } }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }

        internal static void Log(string message, string stack, LogType type)
        {
            Console.WriteLine(message);
            logMessageReceived?.Invoke(message, stack, type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Application.Log("" + message, "", LogType.Log); }
        public static void LogWarning(object message) { Application.Log("" + message, "", LogType.Warning); }
        public static void LogError(object message) { Application.Log("" + message, "", LogType.Error); }
        public static void LogException(Exception e) { Application.Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace, e.StackTrace, LogType.Exception); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

        internal static void Reload() { values = null; }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                string path = FilePath;
                values = new Dictionary<string, object>();
                if (File.Exists(path))
                    foreach (string[] e in JsonSerializer.Deserialize<List<string[]>>(File.ReadAllText(path)))
                        values[e[1]] = e[0] == "i" ? int.Parse(e[2], CultureInfo.InvariantCulture)
                            : e[0] == "f" ? float.Parse(e[2], CultureInfo.InvariantCulture) : (object)e[2];
                return values;
            }
        }

        public static int GetInt(string key) { return Values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return Values.TryGetValue(key, out object v) && v is float f ? f : 0f; }
        public static string GetString(string key) { return Values.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static void SetString(string key, string value) { Values[key] = value; }
        public static void DeleteAll() { Values.Clear(); }

        public static void Save()
        {
            var entries = Values.Select(e => new[] {
                e.Value is int ? "i" : e.Value is float ? "f" : "s", e.Key,
                Convert.ToString(e.Value, CultureInfo.InvariantCulture) }).ToList();
            File.WriteAllText(FilePath, JsonSerializer.Serialize(entries));
        }
    }
}
