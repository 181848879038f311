// Stand-in for the Unity engine: the player loop (Host, which is not Unity API), time, input,
// logging, the application, PlayerPrefs and Resources.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // The host side: what Unity's player does around the scripts. Not Unity API.
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static bool quit;
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        // The key counts as pressed down during the next step only.
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        // One frame: Start where due, FixedUpdate, trigger enters, Update, coroutines, LateUpdate.
        // Returns false once Application.Quit has been called.
        public static bool Step(float deltaTime)
        {
            // FixedUpdate runs exactly once per Step, and fixedDeltaTime is set to the frame's
            // time. Unity keeps its own fixed step and may run FixedUpdate several times in a
            // frame, or not at all.
            Time.deltaTime = Time.fixedDeltaTime = Time.unscaledDeltaTime = deltaTime;
            Time.time += deltaTime;
            Time.frameCount++;
            foreach (Behaviour behaviour in Live())
            {
                if (behaviour.started || !behaviour.live) continue;
                behaviour.started = true;
                behaviour.Send("Start");
            }
            Each("FixedUpdate");
            Physics.Step();
            Each("Update");
            foreach (Behaviour behaviour in Live(true))
            {
                MonoBehaviour mono = behaviour as MonoBehaviour;
                if (mono == null) continue;
                foreach (Coroutine coroutine in mono.coroutines.ToArray())
                {
                    if (coroutine.frame != Time.frameCount && mono.gameObject.activeInHierarchy && !coroutine.Advance())
                        mono.coroutines.Remove(coroutine);
                }
            }
            Each("LateUpdate");
            keysDown.Clear();
            return !quit;
        }

        static void Each(string message)
        {
            foreach (Behaviour behaviour in Live())
            {
                if (behaviour.started && behaviour.live)
                    behaviour.Send(message);
            }
        }

        static List<Behaviour> Live(bool disabledToo = false)
        {
            List<Behaviour> list = new List<Behaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (!gameObject.activeInHierarchy) continue;
                foreach (Component component in gameObject.components)
                {
                    Behaviour behaviour = component as Behaviour;
                    if (behaviour != null && (behaviour.enabled || disabledToo))
                        list.Add(behaviour);
                }
            }
            return list;
        }

        // Destroys the scene and resets time and input, as a new scene would.
        public static void Clear()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (!gameObject.destroyed && gameObject.transform.parent == null)
                    Object.Destroy(gameObject);
            }
            objects.Clear();
            axes.Clear();
            keysDown.Clear();
            quit = false;
            Time.time = 0f;
            Time.frameCount = 0;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode
    {
        None = 0,
        T = 116
    }

    public static class Input
    {
        public static float GetAxis(string axisName)
        {
            float value;
            // An axis returns exactly the value last set, and an unset name gives 0. Unity smooths
            // keyboard axes and throws for an axis that is not set up.
            return Host.axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Host.keysDown.Contains(key);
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
        // A folder beside the program that exists whenever it is asked for.
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "persistent")).FullName; }
        }

        // No browser here: the url is printed.
        public static void OpenURL(string url)
        {
            Debug.Log("Open URL: " + url);
        }

        // Stops the player loop; the process goes on.
        public static void Quit()
        {
            Host.quit = true;
        }
    }

    // Kept in a file beside the program, written on Save.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;

        static string FilePath { get { return Path.Combine(AppContext.BaseDirectory, "playerprefs.txt"); } }

        static Dictionary<string, string> Prefs()
        {
            if (prefs != null) return prefs;
            prefs = new Dictionary<string, string>();
            if (File.Exists(FilePath))
            {
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                        prefs[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            return prefs;
        }

        public static void SetString(string key, string value) { Prefs()[key] = value; }
        public static void SetInt(string key, int value) { Prefs()[key] = value.ToString(); }
        public static bool HasKey(string key) { return Prefs().ContainsKey(key); }
        public static void DeleteAll() { Prefs().Clear(); }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Prefs().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value;
            return Prefs().TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Prefs())
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(FilePath, lines);
        }
    }

    // Reads the file that the build copies into Resources/ beside the program.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            TextAsset asset = new TextAsset();
            // Only .txt files are read, and a missing one throws; Unity returns null for a missing
            // resource. Any T other than TextAsset gives null.
            asset.text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"));
            return asset as T;
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
