// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only
// what the game's scripts call, on plain objects, with no rendering. The frame loop and the host's
// entry are in Player.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
        public static float Distance(Vector3 a, Vector3 b) { var d = a - b; return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
    }

    /// <summary>Only rotation about z is used: z and w of a rotation by that angle.</summary>
    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
    }

    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        /// <summary>As in Unity, a destroyed object tests false.</summary>
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public static void Destroy(Object o)
        {
            // Destroys at once, so the object leaves Find and tests false right away, where Unity
            // waits until the end of the frame; a Transform is silently kept here, where Unity
            // logs an error.
            if (o is GameObject g) g.Remove();
            else if (o is Component c && c && c is not Transform) { c.destroyed = true; c.gameObject.components.Remove(c); }
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be cloned here, where Unity also clones a component with its
            // object; and Awake goes to every copied MonoBehaviour even on an inactive copy, which
            // Unity holds back until activation.
            var copy = ((GameObject)original).Copy(null, original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var b in copy.Tree().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) Engine.Awake(b);
            return copy;
        }

        public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new();
        internal bool kept;
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform { get; }

        /// <summary>Joins the current scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Matches the whole name only; Unity's Find also takes a path through parents, such as
        /// a/b.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b) Engine.Awake(b);
            return c;
        }

        /// <summary>Going inactive ends the coroutines of this object and its children.</summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Engine.jobs.RemoveAll(j => j.routine != null && Tree().Contains(j.owner.gameObject));
        }

        /// <summary>Calls the method, whatever its access, on every MonoBehaviour of the object.</summary>
        public void SendMessage(string methodName, object value = null) => Engine.Send(this, methodName, value);

        internal IEnumerable<GameObject> Tree() => transform.children.SelectMany(c => c.gameObject.Tree()).Prepend(this);

        internal void Remove()
        {
            if (destroyed) return;
            foreach (var child in transform.children.ToList()) child.gameObject.Remove();
            destroyed = true;
            foreach (var c in components) c.destroyed = true;
            transform.Attach(null);
            Engine.objects.Remove(this);
        }

        internal GameObject Copy(Transform parent, string copyName)
        {
            var copy = new GameObject(copyName) { tag = tag, activeSelf = activeSelf };
            copy.transform.Attach(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.eulerAngles = transform.eulerAngles;
            foreach (var c in components.Where(c => c is not Transform)) copy.components.Add(c.CopyTo(copy));
            foreach (var child in transform.children.ToList()) child.gameObject.Copy(copy.transform, child.name);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }

        public override string ToString() => GetType().Name;
    }

    /// <summary>position is the parent's position plus localPosition; no rotation or scale is
    /// inherited.</summary>
    public class Transform : Component
    {
        Transform _parent;
        internal readonly List<Transform> children = new();
        public Vector3 localPosition, localScale = new(1, 1, 1), eulerAngles;

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }

        /// <summary>Keeps the world position.</summary>
        public Transform parent
        {
            get => _parent;
            set { var p = position; Attach(value); position = p; }
        }

        public Quaternion rotation
        {
            get { float half = eulerAngles.z * MathF.PI / 360; return new(0, 0, MathF.Sin(half), MathF.Cos(half)); }
            set => eulerAngles = new(0, 0, MathF.Atan2(value.z, value.w) * 360 / MathF.PI);
        }

        public Transform GetChild(int index) => children[index];

        internal void Attach(Transform newParent)
        {
            _parent?.children.Remove(this);
            _parent = newParent;
            newParent?.children.Add(this);
        }

        public override string ToString() => $"Transform(position {position}, scale {localScale}, z angle {eulerAngles.z:0.##})";
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        public override string ToString() => $"{GetType().Name}(enabled {enabled})";
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs to the first yield at once.</summary>
        public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.Step(this, routine);

        /// <summary>Calls later, never inside the caller: a delay of 0 means the next frame.</summary>
        public void Invoke(string methodName, float time) => Engine.jobs.Add(new Job(this, Time.time + time, Engine.frame, null, methodName));

        internal override Component CopyTo(GameObject owner)
        {
            var c = (MonoBehaviour)base.CopyTo(owner);
            c.started = false;
            return c;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type requiredComponent) => type = requiredComponent;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public override string ToString() => $"{GetType().Name}(enabled {enabled}, trigger {isTrigger})";
    }

    public class BoxCollider : Collider { }

    public class Rigidbody : Component
    {
        public bool useGravity { get; set; }
        public override string ToString() => $"Rigidbody(gravity {useGravity})";
    }

    /// <summary>A name and blank art.</summary>
    public class Sprite : Object
    {
        public override string ToString() => name;
    }

    public class SpriteRenderer : Component
    {
        public bool enabled { get; set; } = true;
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new(1, 1, 1, 1);
        public int sortingOrder { get; set; }
        public override string ToString() => $"SpriteRenderer(enabled {enabled}, sprite {sprite}, order {sortingOrder}, {color})";
    }

    /// <summary>Play records the state; Rebind clears it.</summary>
    public class Animator : Behaviour
    {
        public string state { get; private set; }
        public void Play(string stateName) => state = stateName;
        public void Rebind() => state = null;
        public override string ToString() => $"Animator(enabled {enabled}, state {state})";
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public override string ToString() => $"ParticleSystem(playing {isPlaying})";
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, with no clip to end, where Unity sets it false when a
        /// clip that does not loop finishes.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public override string ToString() => $"AudioSource(playing {isPlaying})";
    }

    /// <summary>Orthographic, with a fixed scale of pixels to world units.</summary>
    public class Camera : Behaviour
    {
        public const float PixelsPerUnit = 100;
        /// <summary>
        /// A camera with no GameObject, unlike Unity, where main is the enabled camera tagged
        /// MainCamera and may be null.
        /// </summary>
        public static Camera main { get; } = new();
        /// <summary>
        /// Divides by the fixed scale and ignores the camera's position and size, which Unity's
        /// conversion uses.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => new(position.x / PixelsPerUnit, position.y / PixelsPerUnit, position.z);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts 0.02 s here, so 50 frames make one second of time; Unity measures each
        /// frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time => Engine.frame * deltaTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Random
    {
        static readonly System.Random random = new();
        /// <summary>Excludes the top.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        /// <summary>Takes effect at the start of the next frame.</summary>
        public static void LoadLevel(string name) => Engine.pending = name;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount { get; set; } = 1;
        public override string ToString() => $"Image(fill {fillAmount:0.##})";
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        /// <summary>
        /// The mode is ignored: an Additive load also replaces the scene here, where Unity keeps
        /// the scenes already loaded.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Application.LoadLevel(sceneName);
    }
}
