// Stand-in for the Unity engine: time, input, saved settings, the log, the application and scene
// loading. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float time => (float)now;
        public static float deltaTime => 1f / 60;
    }

    public enum KeyCode
    {
        None, Backspace, Return, Escape, Space
    }

    /// <summary>
    /// The host presses keys and lets go of the mouse button between frames; they take effect in
    /// the next frame.
    /// </summary>
    public static class Input
    {
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static bool released, mouseUp;
        public static Vector3 mousePosition { get; set; }

        public static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        public static void ReleaseMouseButton()
        {
            released = true;
        }

        internal static void NextFrame()
        {
            up = held;
            held = pressed;
            pressed = new HashSet<KeyCode>();
            mouseUp = released;
            released = false;
        }

        // A pressed key is held for one frame, so it goes down in that frame.
        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return up.Contains(key);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        static string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "MakeUpGame");
        public static bool quitRequested { get; set; }

        public static string persistentDataPath
        {
            get => Directory.CreateDirectory(path).FullName;
            set => path = value;
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class Screen
    {
        public static int width = 1080, height = 1920;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// A load takes effect at the end of the frame: every object is destroyed and the host's builder
    /// registered under that name builds the new scene.
    /// </summary>
    public static class SceneManager
    {
        public static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string active, pending, loadingName;
        static AsyncOperation loading;

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        public static void LoadScene(string sceneName)
        {
            if (!builders.ContainsKey(sceneName))
            {
                Debug.Log("Scene '" + sceneName + "' couldn't be loaded");
                return;
            }
            pending = sceneName;
        }

        /// <summary>
        /// Progress climbs by 0.3 a frame to 0.9, then the scene loads at the end of the next frame.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var operation = new AsyncOperation();
            LoadScene(sceneName);
            if (pending == sceneName)
            {
                pending = null;
                loading = operation;
                loadingName = sceneName;
            }
            return operation;
        }

        internal static void EndFrame()
        {
            if (loading != null && loading.progress < 0.9f)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
            }
            else if (loading != null)
            {
                loading.progress = 1;
                loading.isDone = true;
                loading = null;
                pending = loadingName;
            }
            if (pending == null)
            {
                return;
            }
            var name = pending;
            pending = null;
            loading = null;
            Engine.Clear();
            active = name;
            builders[name]();
            Engine.StartBehaviours();
        }
    }
}
