using UnityEngine;

public static partial class Layout
{
    /// <summary>The pony wishes for one of two fruits or for water, and is fed or given the bowl.</summary>
    static void Wash5()
    {
        var eats = Art("apple", "pear", "water");
        Feeding(eats, "basket1", "basket2");
        O("eating_collider2", 0, 1).With<eating_trigger2>().Trigger();
        O("water_bowl", -0.1100001f, 0.48f).Sprite().With<Drag>().Box(false);
        O("water_bowl_pos", 1, 1).transform.localScale = new Vector3(0.8f, 0.8f, 1);
        O("pony_collider").With<pony_eat_trigger>().Trigger(false);
        GameObject pony = O("pony").Sprite(), drinking = O("drink_pony", active: false).Sprite();
        O("GameObject").With<wash_5>(w => { w.eats = eats; w.pony = pony; w.drink_pony = drinking; });
        Sounds("drink_s");
        Buttons(-2.2f);
    }
}
