// Stand-in for the Unity engine: time, saved prefs, application, maths, log, screen and assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float time { get; internal set; }
    }

    /// <summary>In memory; where PLAYERPREFS names a file, read from it at first use and written on each change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> prefs;
        static string file => Environment.GetEnvironmentVariable("PLAYERPREFS");

        static Dictionary<string, string> all()
        {
            if (prefs != null) return prefs;
            prefs = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
                foreach (var line in File.ReadAllLines(file).Where(l => l.Contains('=')))
                    prefs[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            return prefs;
        }

        static void set(string key, string value)
        {
            all()[key] = value;
            save();
        }

        static void save()
        {
            // Every change is written to the file at once, whereas Unity writes prefs to disk on
            // quit or on PlayerPrefs.Save.
            if (!string.IsNullOrEmpty(file)) File.WriteAllLines(file, all().Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            all().TryGetValue(key, out var v) && int.TryParse(v, out int n) ? n : defaultValue;
        public static void SetInt(string key, int value) => set(key, value.ToString());
        public static void SetString(string key, string value) => set(key, value);
        public static bool HasKey(string key) => all().ContainsKey(key);

        public static void DeleteAll()
        {
            all().Clear();
            save();
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>
        /// Only logs the address; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        /// <summary>
        /// Only records the name; nothing loads until the host calls Host.frame, rather than
        /// through Unity's own frame loop.
        /// </summary>
        public static void LoadLevel(string name) => Host.pending_load = name;
        public static void LoadLevel(int index) => LoadLevel(Host.scenes[index]);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Screen
    {
        public static int sleepTimeout;
        public static ScreenOrientation orientation;
    }

    public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }
    public static class SleepTimeout { public const int NeverSleep = -1; }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public class HideInInspector : Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        /// <summary>
        /// Logs the clip name instead of playing it.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => Debug.Log("sound " + clip.name);
    }

    public class Camera : Component
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public float fillAmount = 1;
        public Sprite sprite;
    }
}
