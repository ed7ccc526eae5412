/*
 * Builds the decoration scene: four panels at one spot, only the first active, three bars, sprite
 * parts, home, replay and mai buttons, particles and sounds, and a decoration_scene given the
 * panels and sprites.
 */
using UnityEngine;

public static partial class Layout
{
    /// <summary>Wings, a crown and a bow chosen from three bars; then home or replay.</summary>
    static void Decoration()
    {
        var panels = new GameObject[4];
        for (int i = 0; i < 4; i++) panels[i] = O($"panel ({i})", 0, -2.56f, active: i == 0);
        foreach (var bar in new[] { "wings", "crowns", "bows" }) O(bar, 0.0049f, -6);
        foreach (var part in new[] { "33", "33.1", "11", "22" }) O(part, 0, 1).Sprite();
        O("home", -8, 2).Sprite();
        O("replay", 8, 2).Sprite();
        O("mai", 0, 2).Sprite();
        Particles("hit", "Gud");
        Sounds("coin", "yee", "button_coming (1)");
        // Awake is held until the layout is whole, so these fields are set before it runs.
        O("GameObject").With<decoration_scene>(d =>
        {
            d.panels = panels;
            d.wings_sprites = Art("wings (1)", "wings (2)", "wings (3)");
            d.crowns_sprites = Art("crown (1)", "crown (2)", "crown (3)");
            d.back_sprites = Art("bow (1)", "bow (2)", "bow (3)");
        });
    }
}
