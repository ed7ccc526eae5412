/*
 * Builds the fourth washing scene and, in Feeding, the eating parts it shares with wash_5_eating.
 * A powder tool, an ear tool and three hidden polishing tools come with four marked places, each
 * with its own ss1 sprite and Gud particles; wash_4 is handed the polishing tools and one array of
 * three fruit sprites as both eats and fruits.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Layout
{
    /// <summary>Powder, four ear tools in turn, then the pony fed the fruit it wishes for.</summary>
    static void Wash4()
    {
        O("pony_collider").With<pony_trigger>().Trigger();
        O("powder_tool", 4, 2, tag: "apple").Sprite().With<Drag>();
        O("powder_tool_pos", 1, 1).Sprite(false).Animated().With<event_call>();
        O("drayer_tool_pos", 5, 3);
        O("eye_brow_top").Sprite();
        foreach (var eye in new[] { "close_eyes", "eye_brow_belw", "eye_brow_rbl", "main (6)", "main (8)" }) O(eye).Sprite(false);
        O("pony_character").Animated();
        O("hand", 3, 2).Sprite();
        O("hand (1)", 3, -1).Sprite().Animated();
        O("ear_tool", 4, -2).Sprite().With<Drag>().Box(false);
        var polishing = new GameObject[3];
        // ear_tool (1) to (3) fill slots 0 to 2 and start inactive.
        for (int i = 1; i <= 3; i++) polishing[i - 1] = O($"ear_tool ({i})", 4, -2, active: false).Sprite().With<Drag>();
        O("ear_tool_poss", 6, -3);
        // The empty suffix makes ear_tool_pos, ss1 and Gud; the others give names such as ss1 (2).
        foreach (var n in new[] { "", " (1)", " (2)", " (3)" })
        {
            O("ear_tool_pos" + n, 1, 0).Sprite(false).Animated();
            O("ss1" + n).Sprite().Animated();
            Particles("Gud" + n);
        }
        Particles("Steam");

        var eats = Art("apple", "pear", "carrot");
        Feeding(eats, "b1", "b2", "b3");
        O("eating_collider2", 0, 1).With<eating_trigger>().Trigger();
        O("GameObject").With<wash_4>(w => { w.polishing_objects = polishing; w.eats = eats; w.fruits = eats; });
        Sounds("powder (1)", "taske", "gt (1)");
        Buttons(-0.9f);
    }

    /// <summary>The thought bubble, the baskets (child 0 the spot where a new fruit comes, child 1
    /// the fruit), the mouth, the face and the bar; shared with wash_5_eating.</summary>
    static void Feeding(Sprite[] eats, params string[] baskets)
    {
        O("think", -2, 3).Sprite().Animated();
        foreach (var bubble in new[] { "think (1)", "think2", "eat2", "apple1 (1)" }) O(bubble, -2, 3).Sprite();
        // Baskets sit at x = 2i - 4, so three go to -2, 0 and 2; eats needs at least as many
        // sprites as there are baskets, or eats[i - 1] is out of range.
        for (int i = 1; i <= baskets.Length; i++)
        {
            var basket = O(baskets[i - 1], i * 2 - 4, -3).Sprite();
            O(i == 1 ? "pos" : $"pos{i}", 0, 0.2f, basket);
            O($"fruit ({i})", 0, 0.2f, basket, tag: "eat_2").With<SpriteRenderer>(r => r.sprite = eats[i - 1]).With<Drag1>().Box(false);
        }
        O("open", 0, 1).Sprite().Animated().With<event_call>();
        O("face1", 0, 1.5f);
        O("loadingBarFront", 0, 3.5f).With<Image>(bar => bar.fillAmount = 0);
        Sounds("girl_smile (1)", "bunny_eat (1)");
    }
}
