// Stand-in for the Unity player loop: the host (the start, the tests) drives it frame by frame.
// Runs Start and Update, coroutines, NavMeshAgent moves, BoxCollider triggers, deferred Destroy
// and scene switches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<Object> doomed = new HashSet<Object>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static string nextScene;
        internal static int frameCount;

        /// <summary>What each named scene creates when it loads; a scene nobody registered is empty.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>The scene last asked for by LoadLevel, LoadLevelAsync or LoadSceneAsync.</summary>
        public static string RequestedScene { get; internal set; }

        /// <summary>Drops every object and coroutine and starts in the given scene.</summary>
        public static void Reset(string scene = "")
        {
            foreach (GameObject go in objects) Kill(go);
            objects.Clear(); coroutines.Clear(); doomed.Clear(); touching.Clear();
            nextScene = null; RequestedScene = null; QuitRequested = false;
            Time.timeScale = 1; Time.time = 0; Time.deltaTime = 0;
            Application.loadedLevelName = scene;
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(g => !g.destroyed).ToList();

        /// <summary>Runs frames of dt real seconds until the given real time has passed.</summary>
        public static void Run(float seconds, float dt = 0.1f)
        {
            for (float t = 0; t < seconds && !QuitRequested; t += dt) Frame(dt);
        }

        /// <summary>Runs one frame that lasts dt real seconds.</summary>
        public static void Frame(float dt = 0.1f)
        {
            frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Running())
                if (!b.started && IsRunning(b))
                {
                    b.started = true;
                    object r = Call(b, "Start");
                    if (r is IEnumerator e) StartCoroutine(b, e);
                }
            foreach (MonoBehaviour b in Running())
                if (b.started && IsRunning(b)) Call(b, "Update");
            foreach (Coroutine c in coroutines.ToList())
                if (c.Alive() && c.steppedFrame != frameCount && !c.Waiting()) c.Step();
            foreach (var agent in Live().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<AI.NavMeshAgent>()).Where(a => a != null && a.enabled))
                agent.Move(Time.deltaTime);
            // Trigger messages go out after Update, coroutines and agent moves in each frame here,
            // while Unity sends them in its physics step, before Update.
            Triggers();
            EndOfFrame();
        }

        static List<MonoBehaviour> Running() => Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(IsRunning).ToList();

        static bool IsRunning(MonoBehaviour b) => !b.destroyed && b.enabled && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;

        static object Call(Component target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args.Select(a => a.GetType()).ToArray(), null)
                    ?? t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m == null) continue;
                try { return m.Invoke(target, args); }
                catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); return null; }
            }
            return null;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine);
            coroutines.Add(c);
            c.Step();
            return c;
        }

        internal static void EndCoroutine(Coroutine c) => coroutines.Remove(c);
        internal static bool IsRunning(Coroutine c) => coroutines.Contains(c);

        static void Triggers()
        {
            var boxes = Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<BoxCollider>()).Where(b => b.enabled && !b.destroyed).ToList();
            var now = new HashSet<(Collider, Collider)>();
            // Any two enabled, overlapping boxes on different objects count here, whatever
            // isTrigger says and with no Rigidbody. Unity sends OnTrigger messages only when at
            // least one collider is a trigger and a Rigidbody is involved.
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].gameObject != boxes[j].gameObject && boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
            foreach (var pair in now) Notify(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToList()) Notify(pair, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Notify((Collider a, Collider b) pair, string message)
        {
            Send(pair.a.gameObject, message, pair.b);
            Send(pair.b.gameObject, message, pair.a);
        }

        static void Send(GameObject target, string message, Collider other)
        {
            if (target.destroyed || other.destroyed) return;
            // Disabled behaviours get no trigger message here, while Unity also sends trigger
            // messages to disabled MonoBehaviours.
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
                if (!b.destroyed && b.enabled && Call(b, message, other) is IEnumerator e) StartCoroutine(b, e);
        }

        internal static void MarkForDestroy(Object obj)
        {
            if (!ReferenceEquals(obj, null)) doomed.Add(obj);
        }

        static void Kill(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform child in go.transform.children.ToList()) Kill(child.gameObject);
        }

        internal static void LoadScene(string name) => nextScene = RequestedScene = name;

        static void EndOfFrame()
        {
            foreach (Object o in doomed.ToList())
                if (o is GameObject go) { Kill(go); go.transform.parent?.children.Remove(go.transform); }
                else if (o is Component c) c.destroyed = true;
            doomed.Clear();
            string scene = nextScene;
            nextScene = null;
            if (scene != null)
                foreach (GameObject go in objects.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList()) Kill(go);
            coroutines.RemoveAll(c => c.owner.destroyed);
            objects.RemoveAll(g => g.destroyed);
            if (scene == null) return;
            Application.loadedLevelName = scene;
            if (Scenes.TryGetValue(scene, out Action build)) build();
        }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        object waitingFor;
        float resumeAt;
        internal int steppedFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

        internal bool Alive()
        {
            if (!owner.destroyed && owner.gameObject.activeInHierarchy) return true;
            Engine.EndCoroutine(this);
            return false;
        }

        internal bool Waiting() => waitingFor switch
        {
            WaitForSeconds _ => Time.time < resumeAt,
            WWW www => !www.isDone,
            AsyncOperation op => !op.isDone,
            Coroutine inner => Engine.IsRunning(inner),
            _ => false,
        };

        internal void Step()
        {
            steppedFrame = Engine.frameCount;
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception ex) { Debug.LogException(ex); more = false; }
            if (!more) { Engine.EndCoroutine(this); return; }
            waitingFor = routine.Current;
            if (waitingFor is WaitForSeconds w) resumeAt = Time.time + w.seconds;
        }
    }
}
