// Stand-in for the Unity engine. Host only, not Unity's API: the scene loader and the frame that
// the host (the example, the tests) runs after each button press.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> starts = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, float at, Action run)> scheduled = new List<(MonoBehaviour, float, Action)>();
        internal static string pending_load;

        /// <summary>Every object of the scene, active or not.</summary>
        public static IReadOnlyList<GameObject> scene => objects;

        /// <summary>Scene names in build order.</summary>
        public static string[] scenes = new string[0];
        /// <summary>Builds the named scene.</summary>
        public static Action<string> build;

        internal static void schedule(MonoBehaviour owner, float at, Action run) => scheduled.Add((owner, at, run));

        /// <summary>One frame: a pending load, pending Starts, time advanced by seconds times timeScale, due Invokes.</summary>
        public static void frame(float seconds)
        {
            if (pending_load != null)
            {
                string scene = pending_load;
                pending_load = null;
                foreach (var o in objects.ToList()) Object.Destroy(o);
                starts.Clear();
                scheduled.Clear();
                Application.loadedLevel = Array.IndexOf(scenes, scene);
                build(scene);
            }
            var starting = starts.ToList();
            starts.Clear();
            foreach (var mb in starting) mb.start();
            Time.time += seconds * Time.timeScale;
            var due = scheduled.Where(s => s.at <= Time.time).OrderBy(s => s.at).ToList();
            foreach (var s in due)
            {
                scheduled.Remove(s);
                if (s.owner) s.run();
            }
        }
    }
}
