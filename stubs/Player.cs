// Stand-in for Unity's player: the frame loop, scene loading, and the host's entry, Player, which does
// what Unity's player, input and physics do. Player is not Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>A coroutine step or an Invoke, due at a time and never in the frame it was made.</summary>
    internal record Job(MonoBehaviour owner, float due, int frame, IEnumerator routine, string method);

    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new();
        internal static readonly List<Job> jobs = new();
        internal static int frame;
        internal static string pending;
        /// <summary>While a scene's layout is built, Awake waits here until the layout is whole.</summary>
        internal static List<MonoBehaviour> unawoken;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new();

        internal static void Awake(MonoBehaviour b)
        {
            if (unawoken != null) unawoken.Add(b);
            else Call(b, "Awake", null);
        }

        internal static void Send(GameObject g, string method, object arg)
        {
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
                if (b) Call(b, method, arg);
        }

        /// <summary>Calls the method whatever its access; one that returns IEnumerator runs as a
        /// coroutine. An exception is logged, and the game goes on, as in Unity.</summary>
        internal static void Call(MonoBehaviour b, string method, object arg)
        {
            var key = (b.GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method);
            if (m == null) return;
            object result;
            try { result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); return; }
            if (result is IEnumerator routine) Step(b, routine);
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext()) return;
            }
            catch (Exception e) { Debug.LogError(e); return; }
            var wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            jobs.Add(new Job(owner, Time.time + wait, frame, routine, null));
        }

        internal static void Frame()
        {
            if (pending != null)
            {
                var name = pending;
                pending = null;
                Player.Load(name);
            }
            frame++;
            var live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in live.Where(b => !b.started))
                if (b && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start", null); }
            foreach (var b in live)
                if (b && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update", null);
            foreach (var j in jobs.Where(j => frame > j.frame && Time.time >= j.due - 0.001f).ToList())
            {
                if (!jobs.Remove(j) || !j.owner) continue;
                if (j.routine != null) Step(j.owner, j.routine);
                else Call(j.owner, j.method, null);
            }
        }
    }

    public static class Player
    {
        /// <summary>The layouts, by scene name, filled by the host.</summary>
        public static readonly Dictionary<string, Action> Scenes = new();
        static readonly List<(Collider a, Collider b)> touching = new();
        static GameObject held;

        /// <summary>Loads now: every object not kept by DontDestroyOnLoad goes, and the scene's
        /// layout is built; Awake follows once the layout is whole.</summary>
        public static void Load(string name)
        {
            if (!Scenes.TryGetValue(name, out var layout))
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (var g in Engine.objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Object.Destroy(g);
            touching.Clear();
            held = null;
            Application.loadedLevelName = name;
            Debug.Log($"scene {name} loaded");
            Engine.unawoken = new();
            layout();
            var built = Engine.unawoken;
            Engine.unawoken = null;
            foreach (var b in built.Where(b => b)) Engine.Call(b, "Awake", null);
        }

        /// <summary>Runs frames of Time.deltaTime for that long.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)MathF.Round(seconds / Time.deltaTime); n > 0; n--) Engine.Frame();
        }

        /// <summary>The two objects start overlapping: OnTriggerEnter goes to each, with the other's
        /// collider, only when both are active with enabled colliders and one of them is a trigger.</summary>
        public static void Touch(string a, string b)
        {
            Collider ca = ColliderOf(a), cb = ColliderOf(b);
            if (!ca || !cb || !ca.enabled || !cb.enabled || !(ca.isTrigger || cb.isTrigger)) return;
            if (touching.Contains((ca, cb)) || touching.Contains((cb, ca))) return;
            touching.Add((ca, cb));
            Engine.Send(ca.gameObject, "OnTriggerEnter", cb);
            Engine.Send(cb.gameObject, "OnTriggerEnter", ca);
        }

        /// <summary>The two stop overlapping: OnTriggerExit goes only to a pair that entered.</summary>
        public static void Leave(string a, string b)
        {
            var pair = touching.FirstOrDefault(p => p.a && p.b && ((p.a.name == a && p.b.name == b) || (p.a.name == b && p.b.name == a)));
            if (pair.a is null) return;
            touching.Remove(pair);
            if (pair.a.gameObject) Engine.Send(pair.a.gameObject, "OnTriggerExit", pair.b);
            if (pair.b.gameObject) Engine.Send(pair.b.gameObject, "OnTriggerExit", pair.a);
        }

        /// <summary>Reaches the object only when it is active with an enabled collider; the mouse is
        /// put on the object's position.</summary>
        public static void MouseDown(string name)
        {
            var c = ColliderOf(name);
            if (!c || !c.enabled) return;
            var p = c.transform.position;
            Input.mousePosition = new Vector3(p.x * Camera.PixelsPerUnit, p.y * Camera.PixelsPerUnit);
            held = c.gameObject;
            Engine.Send(held, "OnMouseDown", null);
        }

        /// <summary>Moves the mouse to a point in world units; the held object gets OnMouseDrag.</summary>
        public static void MouseMove(float x, float y)
        {
            Input.mousePosition = new Vector3(x * Camera.PixelsPerUnit, y * Camera.PixelsPerUnit);
            if (held) Engine.Send(held, "OnMouseDrag", null);
        }

        public static void MouseUp()
        {
            if (held) Engine.Send(held, "OnMouseUp", null);
            held = null;
        }

        static Collider ColliderOf(string name)
        {
            var g = GameObject.Find(name);
            return g ? g.GetComponent<Collider>() : null;
        }
    }
}
