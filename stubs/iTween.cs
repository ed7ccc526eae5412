// Stand-in for iTween and iTweenPath: MoveTo, ScaleTo, RotateTo, Stop and Hash as the game calls them.
// Each tween is a component on its object, run frame by frame in game time, with linear easing for
// every ease type; keys that iTween does not read are ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutBounce, easeInOutBack }
    public enum LoopType { none, loop, pingPong }

    string kind;
    bool local;
    Vector3[] points;
    float length, time, elapsed;
    LoopType loop;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

    /// <summary>Ends every tween on the object and leaves it where it is.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var t in target.components.OfType<iTween>().ToList()) Destroy(t);
    }

    /// <summary>A new tween of the same kind on an object replaces the running one.</summary>
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (var old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList()) Destroy(old);
        var t = target.AddComponent<iTween>();
        t.kind = kind;
        t.local = args["islocal"] is true;
        var from = t.Value;
        var to = args[kind == "move" ? "position" : kind] is object v ? (v is Vector2 v2 ? (Vector3)v2 : (Vector3)v) : from;
        if (args["x"] != null) to.x = Convert.ToSingle(args["x"]);
        if (args["y"] != null) to.y = Convert.ToSingle(args["y"]);
        if (args["z"] != null) to.z = Convert.ToSingle(args["z"]);
        t.points = args["path"] is Vector3[] path ? path.Prepend(from).ToArray() : new[] { from, to };
        t.length = t.points.Skip(1).Select((p, i) => Vector3.Distance(t.points[i], p)).Sum();
        t.time = args["speed"] != null ? t.length / Convert.ToSingle(args["speed"])
            : args["time"] != null ? Convert.ToSingle(args["time"]) : 1;
        t.loop = args["looptype"] is object l ? Enum.Parse<LoopType>(l.ToString(), true) : LoopType.none;
    }

    Vector3 Value
    {
        get => kind == "scale" ? transform.localScale : kind == "rotate" ? transform.eulerAngles : local ? transform.localPosition : transform.position;
        set
        {
            if (kind == "scale") transform.localScale = value;
            else if (kind == "rotate") transform.eulerAngles = value;
            else if (local) transform.localPosition = value;
            else transform.position = value;
        }
    }

    /// <summary>loop restarts from the start; pingPong goes back and forth until Stop.</summary>
    void Update()
    {
        elapsed += Time.deltaTime;
        float f = elapsed >= time - 0.001f ? 1 : elapsed / time;
        Value = f < 1 ? At(f * length) : points[^1];
        if (f < 1) return;
        if (loop == LoopType.none) Destroy(this);
        elapsed = 0;
        if (loop == LoopType.pingPong) Array.Reverse(points);
    }

    Vector3 At(float distance)
    {
        for (int i = 1; i < points.Length; i++)
        {
            float d = Vector3.Distance(points[i - 1], points[i]);
            if (distance < d) return Vector3.Lerp(points[i - 1], points[i], distance / d);
            distance -= d;
        }
        return points[^1];
    }

    public override string ToString() => $"iTween({kind} {(loop == LoopType.none ? "" : loop + " ")}to {points[^1]})";
}

/// <summary>A path with a name and its points.</summary>
public class iTweenPath : MonoBehaviour
{
    static readonly Dictionary<string, iTweenPath> paths = new();
    public string pathName;
    public Vector3[] nodes;

    void Awake() => paths[pathName] = this;

    public static Vector3[] GetPath(string requestedName) => paths[requestedName].nodes;
}
