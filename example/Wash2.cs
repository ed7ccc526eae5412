/*
 * Builds the second washing scene: a draggable shower, 288 drops and 343 bubbles laid out in
 * grids, a drayer and brush whose colliders start off, dust sprites, particles and sounds, and a
 * wash_2 component.
 */
using UnityEngine;

public static partial class Layout
{
    /// <summary>The shower over 288 drops, 343 bubbles washed off, the drops dried with the towel.</summary>
    static void Wash2()
    {
        O("pony_collider").With<shower_trigger>().Trigger();
        O("shower_tool", 4, 2).Sprite().With<Drag>().Animated(true);
        O("shower_collider", 0, 1).With<shower_trigger>().Trigger(false);
        // Drops fill 24 columns 0.2 apart; drop 1 sits at (-2.2, -1) and drop 288 wraps to (-2.4,
        // 1.4).
        for (int i = 1; i <= 288; i++) O($"water drop ({i})", i % 24 * 0.2f - 2.4f, i / 24 * 0.2f - 1, tag: "water_drops").Sprite().Animated().Trigger();
        // Bubble colliders start off and are not triggers.
        for (int i = 1; i <= 343; i++) O($"bubble ({i})", i % 49 * 0.1f - 2.4f, i / 49 * 0.2f, tag: "bubble").Sprite().Animated().With<Rigidbody>().Box(false);
        O("destroy_collider", 0, -4).With<destroy_collider>().Trigger();
        O("drayer", -4, 2).Sprite().With<shower_trigger>().With<Drag>().Animated().Box(false);
        O("brush", -4, 0).Sprite().With<Drag>().Animated().Box(false);
        O("nail_tool_pos", 5, 3);
        O("drayer_pos", -5, 3);
        Particles("shower", "Gud");
        O("bubble_particle").With<ParticleSystem>(p => p.Play());
        foreach (var dust in new[] { "dust", "face_dust", "hair_dust", "tail_dust" }) O(dust).Sprite().Animated();
        Sounds("water (1)", "task", "soap_s", "towel (1)");
        Buttons(-2.61f);
        O("GameObject").With<wash_2>();
    }
}
