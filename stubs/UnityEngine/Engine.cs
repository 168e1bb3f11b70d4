// Stand-in for the Unity engine: game objects, behaviours and the frame loop that calls their
// messages (Awake, Start, Update, OnGUI, Invoke targets, coroutines) by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Nothing native is held here, so there is nothing to release.</summary>
        public static void Destroy(Object obj) { }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return null;
        }

        /// <summary>Adds a component and sends it Awake at once, as the engine does.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this, name = name };
            components.Add(c);
            if (c is MonoBehaviour b) b.Send("Awake");
            return c;
        }

        /// <summary>The active object of that name in the loaded scene, or null.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        readonly List<(string method, float due, float rate)> invokes = new List<(string, float, float)>();

        internal void Send(string message)
        {
            MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, Type.EmptyTypes, null);
            if (m == null) return;
            try { m.Invoke(this, null); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add((methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke() { invokes.Clear(); }

        internal void RunInvokes()
        {
            foreach (var invoke in invokes.ToArray())
            {
                int i = invokes.IndexOf(invoke);
                if (i < 0 || invoke.due > Time.time) continue;
                invokes[i] = (invoke.method, invoke.due + invoke.rate, invoke.rate);
                Send(invoke.method);
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Coroutine { routine = routine });
            return null;
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal bool endOfFrame;
        internal int frame;
    }

    /// <summary>
    /// The host's side of the engine: the scene builders that the player registers, and the frame
    /// loop that runs the loaded scene.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static string pending;
        static int frameCount;

        /// <summary>One builder a scene name; it creates that scene's objects.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string Scene { get; private set; }
        public static bool QuitRequested { get; set; }
        /// <summary>Told the name of each scene that is loaded.</summary>
        public static Action<string> Loaded;
        /// <summary>The objects of the loaded scene.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static bool Request(string scene)
        {
            if (!Scenes.ContainsKey(scene)) return false;
            pending = scene;
            return true;
        }

        /// <summary>Replaces the loaded scene's objects with the ones the scene's builder makes.</summary>
        public static void Load(string scene)
        {
            objects = new List<GameObject>();
            coroutines.Clear();
            pending = null;
            Scene = scene;
            GUI.ResetFocus();
            Scenes[scene]();
            Loaded?.Invoke(scene);
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (GameObject o in objects.ToArray())
                if (o.activeSelf)
                    foreach (Component c in o.components.ToArray())
                        if (c is MonoBehaviour b) yield return b;
        }

        /// <summary>Runs one frame; a click (in 1440x1080 layout units) and typed text reach its OnGUI pass.</summary>
        public static void Frame(Vector2? click = null, string typed = null)
        {
            frameCount++;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started) { b.started = true; b.Send("Start"); }
            foreach (MonoBehaviour b in Behaviours()) b.RunInvokes();
            foreach (MonoBehaviour b in Behaviours()) b.Send("Update");
            GUI.BeginPass(click, typed);
            foreach (MonoBehaviour b in Behaviours()) b.Send("OnGUI");
            foreach (Coroutine c in coroutines.ToArray())
                if (c.endOfFrame || c.frame < frameCount) { coroutines.Remove(c); Step(c); }
            if (pending != null) Load(pending);
        }

        internal static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext()) return;
            c.endOfFrame = c.routine.Current is WaitForEndOfFrame;
            c.frame = frameCount;
            coroutines.Add(c);
        }
    }
}
