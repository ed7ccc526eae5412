using UnityEngine;
using Xunit;

// The engine's state is one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game through Player as play.txt does; each test starts with a load.</summary>
public abstract class Game
{
    static Game() => Layout.Register();

    protected static void Load(string scene)
    {
        Player.Load(scene);
        Player.Run(Time.deltaTime);
    }

    protected static void Send(string name, string method, object value = null) => GameObject.Find(name).SendMessage(method, value);

    /// <summary>Presses a button of the scene's GameObject; the next frame that scene is loaded.</summary>
    protected static void Press(string scene, string method, object value, string loaded)
    {
        Load(scene);
        Send("GameObject", method, value);
        Player.Run(Time.deltaTime);
        Assert.Equal(loaded, Application.loadedLevelName);
    }

    /// <summary>Touches the zone with each of name (1) to name (count).</summary>
    protected static void TouchAll(string zone, string name, int count)
    {
        for (int i = 1; i <= count; i++) Player.Touch(zone, $"{name} ({i})");
    }

    protected static T Of<T>(string name) where T : Component => Layout.Named(name).GetComponent<T>();

    protected static Vector3 At(string name) => Layout.Named(name).transform.position;
}
