/*
 * Builds the third washing scene: a drayer tool over three hair zones, a fill bar starting empty,
 * a comb with 54 rough hairs, an ear tool, nine germs with their paired sprites, five germ paths
 * and a laser. The wash_3 component sits on the holder that parents the germs, and is handed them
 * and a circle scaled to nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Layout
{
    /// <summary>The hair dried and combed; the ear tool zooms in on the germs, which the laser bursts.</summary>
    static void Wash3()
    {
        O("drayer_tool", 4, 2).Sprite().With<drayer_trigger>().With<Drag>().Animated(true);
        foreach (var zone in new[] { "hair_top", "back_top_hair", "back_hairs" }) O(zone, tag: "hairs").Trigger();
        for (int i = 0; i < 19; i++) O($"hair1_ ({i})", i * 0.2f - 2, 2).Sprite().Animated();
        var fill = O("fill", 0, 3.5f);
        O("loadingBarFront", 0, 0, fill).With<Image>(bar => bar.fillAmount = 0).Animated().With<event_call>();
        O("kangi", 4, 0, tag: "kangi").Sprite().With<drayer_trigger>().With<Drag>().Animated().Box(false);
        // Nine columns 0.3 apart: rough_hair (1) lands at (-1.2, 1), rough_hair (54) at (-1.5,
        // 2.2).
        for (int i = 1; i <= 54; i++) O($"rough_hair ({i})", i % 9 * 0.3f - 1.5f, i / 9 * 0.2f + 1, tag: "rough_hair").Sprite().Trigger();
        O("ear_tool", 4, -2).Sprite().With<germ_trigger>().With<Drag>().Animated().Box(false);
        O("arrow", 3, -1).Sprite().Animated();
        O("pony_collider").Trigger();

        var holder = O("GameObject");
        var germs = O("germs", 0, 0, holder, active: false);
        string[] names = { "g1", "g2", "g3", "g4", "g5", "g1 (1)", "g2 (1)", "g3 (1)", "g4 (1)" };
        for (int i = 0; i < names.Length; i++)
        {
            O(names[i], i * 0.4f - 2, 0, germs, tag: "m").Sprite().Animated().With<event_call>().Box();
            // Each germ gets a sprite named with 1 appended, so g1 (1) pairs with g1 (1)1, 0.3
            // above it.
            O(names[i] + "1", i * 0.4f - 2, 0.3f, germs).Sprite();
        }
        var circle = O("circle");
        circle.transform.localScale = new Vector3(0, 0, 1);
        holder.With<wash_3>(w => { w.germs = germs; w.cicle = circle; });
        for (int i = 1; i <= 5; i++)
            O($"germ{i}").With<iTweenPath>(path => { path.pathName = $"germ{i}"; path.nodes = new[] { new Vector3(i - 3, 1), new Vector3(i - 2, 0), new Vector3(i - 3, -1) }; });

        var laser = O("ear_tool (1))", 5, 0, tag: "ear_tool (1)").Sprite().With<Drag>().Animated(true);
        O("lase", 0, 0.5f, laser).With<germ_trigger>().Animated().Sprite(false).Trigger();
        O("in").Sprite(false);
        Particles("exposion", "Steam");
        O("drayer_tool_pos", 5, 3);
        O("kangi_pos", 5, 1);
        Sounds("blore", "blore_s", "taske", "ranfa (1)", "click (1)");
        for (int i = 1; i <= 10; i++) Sounds($"laugh{i}");
        Buttons(-2.2f);
    }
}
