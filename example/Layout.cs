using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes' layouts, as the scene files would hold them: every object that the scene's scripts
/// find by name or by a field, with the components they use, tags, colliders, and fields set.
/// </summary>
public static partial class Layout
{
    static readonly Dictionary<string, GameObject> made = new();

    public static void Register()
    {
        Scene("main_menu", MainMenu);
        Scene("wash_1", Wash1);
        Scene("wash_2", Wash2);
        Scene("wash_3", Wash3);
        Scene("wash_4", Wash4);
        Scene("wash_5_eating", Wash5);
        Scene("decoration_scene", Decoration);
        Scene("LoadingScene", () => { });
    }

    static void Scene(string name, Action layout) => Player.Scenes[name] = () => { made.Clear(); layout(); };

    /// <summary>The object of that name that the current layout made, active or not; else the
    /// active one that GameObject.Find gives.</summary>
    public static GameObject Named(string name) => made.TryGetValue(name, out var g) && g ? g : GameObject.Find(name);

    static GameObject O(string name, float x = 0, float y = 0, GameObject parent = null, string tag = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y);
        if (tag != null) g.tag = tag;
        g.SetActive(active);
        made[name] = g;
        return g;
    }

    static GameObject With<T>(this GameObject g, Action<T> set = null) where T : Component, new()
    {
        var c = g.GetComponent<T>() ?? g.AddComponent<T>();
        set?.Invoke(c);
        return g;
    }

    static GameObject Sprite(this GameObject g, bool on = true) => g.With<SpriteRenderer>(r => r.enabled = on);

    static GameObject Animated(this GameObject g, bool on = false) => g.With<Animator>(a => a.enabled = on);

    static GameObject Box(this GameObject g, bool on = true) => g.With<BoxCollider>(c => c.enabled = on);

    static GameObject Trigger(this GameObject g, bool on = true) => g.Box(on).With<BoxCollider>(c => c.isTrigger = true);

    static Sprite[] Art(params string[] names) => names.Select(name => new Sprite { name = name }).ToArray();

    static void Sounds(params string[] names)
    {
        foreach (var name in names) O(name).With<AudioSource>();
    }

    static void Particles(params string[] names)
    {
        foreach (var name in names) O(name).With<ParticleSystem>();
    }

    /// <summary>Next and back wait off screen until a step's end brings them in.</summary>
    static void Buttons(float y)
    {
        O("next_button", 8, y).Sprite().With<tk2dButton>();
        O("back_button", -8, y).Sprite().With<tk2dButton>();
    }

    static void MainMenu()
    {
        O("main_scene").With<main_scene>().With<ShowAdsss>(ads => { ads.left_bottom = true; ads.unity = true; ads.android = true; });
        O("Play_Button", 0, -1).Sprite().Box().With<tk2dButton>().With<JallyEffect>();
        Sounds("coin");
        O("pony care (1)").With<AudioSource>(s => s.Play()).With<BgSoundScript>();
    }
}
