// Stand-in for the part of Unity that runs the scripts: it loads scenes built by the program's
// start, sends the messages Awake, OnEnable, Start, Update, OnGUI and OnDisable, and steps
// coroutines frame by frame on simulated time (a WaitForSeconds passes without real waiting).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        const float frameTime = 1f / 30;

        /// <summary>The scenes of the build, by name: each builds its objects and sets their fields.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static string pendingScene;
        static AsyncOperation pendingLoad;
        static bool building;
        static float time;
        static int frame;

        public static IEnumerable<GameObject> Objects { get { return objects; } }

        /// <summary>Replaces the scene's objects with those of the named scene, keeping those marked DontDestroyOnLoad.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject o in objects.Where(o => o.transform.parent == null && !o.persistent).ToList()) Destroy(o);
            building = true;
            scenes[name]();
            building = false;
            Sync();
        }

        /// <summary>Destroys every object, kept ones too, and forgets what was running.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects.ToList()) Destroy(o);
            coroutines.Clear();
            pendingScene = null;
        }

        /// <summary>Runs frames until no coroutine is waiting and no scene is loading.</summary>
        public static void RunUntilIdle()
        {
            do Frame(); while (coroutines.Count > 0 || pendingScene != null);
        }

        public static void Frame()
        {
            frame++;
            time += frameTime;
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadScene(scene);
                pendingLoad.isDone = true;
            }
            foreach (MonoBehaviour b in behaviours.ToList())
            {
                if (b.enabledNow && !b.started) { b.started = true; Send(b, "Start"); }
            }
            SendToEnabled("Update");
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.done && (c.inner == null || c.inner.done) && time >= c.wakeAt && frame >= c.readyFrame) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
            SendToEnabled("OnGUI");
        }

        internal static AsyncOperation LoadAsync(string name)
        {
            pendingScene = name;
            return pendingLoad = new AsyncOperation();
        }

        internal static void Added(Component component)
        {
            MonoBehaviour b = component as MonoBehaviour;
            if (b == null) return;
            behaviours.Add(b);
            Sync();
        }

        /// <summary>Wakes and enables behaviours whose object is now active, and disables the others.</summary>
        internal static void Sync()
        {
            if (building) return;
            foreach (MonoBehaviour b in behaviours.ToList())
            {
                bool on = b.gameObject.activeInHierarchy;
                if (b.destroyed || on == b.enabledNow) continue;
                if (on && !b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                    if (b.destroyed) continue;
                }
                b.enabledNow = on;
                Send(b, on ? "OnEnable" : "OnDisable");
            }
        }

        internal static void Destroy(GameObject o)
        {
            if (o.destroyed) return;
            foreach (Transform child in o.transform.children.ToList()) Destroy(child.gameObject);
            o.destroyed = true;
            objects.Remove(o);
            foreach (Component component in o.components)
            {
                MonoBehaviour b = component as MonoBehaviour;
                if (b != null && b.enabledNow) { b.enabledNow = false; Send(b, "OnDisable"); }
                component.destroyed = true;
                behaviours.Remove(b);
            }
            foreach (Coroutine c in coroutines) if (c.owner.destroyed) c.done = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.routine.MoveNext()) { c.done = true; return; }
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.inner = c.routine.Current as Coroutine;
            c.wakeAt = time + (wait == null ? 0 : wait.seconds);
            c.readyFrame = frame + 1;
        }

        static void SendToEnabled(string message)
        {
            foreach (MonoBehaviour b in behaviours.ToList()) if (b.enabledNow) Send(b, message);
        }

        /// <summary>Calls the behaviour's message by name, as Unity does, private or not.</summary>
        static void Send(MonoBehaviour b, string message)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try { method.Invoke(b, null); }
            catch (TargetInvocationException e) { throw new Exception(b.GetType().Name + "." + message + " failed", e.InnerException); }
        }
    }
}
