// Stand-in for the Unity engine: a scene of GameObjects and their components, as Unity behaves.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; }

        /// <summary>
        /// Only this conversion treats a destroyed object as absent; == null compares references
        /// here, whereas Unity's overloaded == also reports destroyed objects as null.
        /// </summary>
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        /// <summary>
        /// Takes effect at once and calls no OnDestroy; Unity destroys after the current Update
        /// loop and calls OnDestroy.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject go)
            {
                Host.objects.Remove(go);
                foreach (var c in go.components) c.destroyed = true;
            }
            else if (o is Component c) c.gameObject.components.Remove(c);
            o.destroyed = true;
        }

        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = GameObject.active().SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
            var typed = Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return (Object[])typed;
        }

        public static T[] FindObjectsOfType<T>() where T : Object => (T[])FindObjectsOfType(typeof(T));
    }

    public sealed class GameObject : Object
    {
        static readonly object no_value = new object();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
        }

        internal static IEnumerable<GameObject> active() => Host.objects.Where(o => o.activeSelf).ToList();

        /// <summary>
        /// Matches the whole name only; Unity's Find also accepts a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => active().FirstOrDefault(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => active().FirstOrDefault(o => o.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => active().Where(o => o.tag == tag).ToArray();

        /// <summary>
        /// Deactivating calls no OnDisable, which Unity calls on each enabled behaviour.
        /// </summary>
        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            if (value)
                foreach (var c in components.ToList()) (c as MonoBehaviour)?.enable();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this, name = name };
            components.Add(c);
            if (activeSelf) (c as MonoBehaviour)?.enable();
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName) => send(methodName, no_value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => send(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => send(methodName, no_value, options);

        void send(string methodName, object value, SendMessageOptions options)
        {
            if (!activeSelf) return;
            bool received = false;
            foreach (var c in components.ToList())
                foreach (var m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    var p = m.GetParameters();
                    bool takes = value == no_value ? p.Length == 0
                        : p.Length == 1 && (value == null ? !p[0].ParameterType.IsValueType : p[0].ParameterType.IsInstanceOfType(value));
                    if (m.Name != methodName || !takes) continue;
                    received = true;
                    var result = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, value == no_value ? null : new[] { value }, null);
                    if (result is IEnumerator routine) ((MonoBehaviour)c).start_coroutine(routine);
                }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
        public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
    }

    public class MonoBehaviour : Component
    {
        bool awoken, start_pending;

        internal void enable()
        {
            if (!awoken)
            {
                awoken = true;
                call("Awake");
            }
            call("OnEnable");
            if (!start_pending)
            {
                start_pending = true;
                Host.starts.Add(this);
            }
        }

        internal void start()
        {
            if (destroyed) return;
            if (gameObject.activeSelf) call("Start");
            else start_pending = false;
        }

        internal void call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

        public void Invoke(string methodName, float time) => Host.schedule(this, Time.time + time, () => call(methodName));

        internal void start_coroutine(IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            Host.schedule(this, Time.time + wait, () => start_coroutine(routine));
        }

        public static void print(object message) => Debug.Log(message);
    }
}
