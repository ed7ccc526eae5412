/*
 * Builds the first washing scene: a draggable brush whose child carries the trigger, fourteen
 * flowers, five nail tools over five nail bodies, three medicine boxes with their red spots, cream
 * places, and a wash_1 component handed the tools and two hidden objects. Of each tool set only
 * the first starts active.
 */
using UnityEngine;

public static partial class Layout
{
    /// <summary>Flowers brushed off with kanga, five nails clipped, three creams put on.</summary>
    static void Wash1()
    {
        O("hand", -2, 1).Sprite().Animated();
        O("hand (1)", 2, -1).Sprite().Animated();
        for (int i = 0; i < 5; i++) O($"arrow ({i})", i - 2, -1).Sprite().Animated();
        var brush = O("kanga (1)", -4, 2).Sprite().With<Drag>().Animated(true);
        O("kanga", 0, -0.5f, brush).With<kanga_trigger>().Box();
        O("kanga_pos", -5, 3);
        // Flowers run from x -1.7 (i = 1) to 2.2 (i = 14), each with a Rigidbody and a trigger
        // box.
        for (int i = 1; i <= 14; i++) O($"flower ({i})", i * 0.3f - 2, 2, tag: "flower").Sprite().With<Rigidbody>().Trigger();

        var nailTools = new GameObject[5];
        // Box(i > 0) leaves the first tool's collider off and turns the others' on, though those
        // start inactive.
        for (int i = 0; i < 5; i++)
            nailTools[i] = O(i == 0 ? "nail_tool" : $"nail_tool ({i})", 4, 2, tag: "nail_tool", active: i == 0)
                .Sprite().With<Nail_Trigger>().With<Drag>().Animated().Box(i > 0);
        O("nail_tool_pos", 5, 3);
        for (int i = 1; i <= 5; i++) O($"nail_body ({i})", i - 3, -2, tag: "nail_body").Sprite().Animated().With<Rigidbody>().Trigger();

        var boxes = new GameObject[3];
        for (int i = 0; i < 3; i++)
            boxes[i] = O(i == 0 ? "medicine_box" : $"medicine_box ({i})", 4, -2, active: i == 0)
                .Sprite().With<medice_trigger>().With<Drag>().Box(i > 0);
        O("red (1)", -1, 0).Sprite().Trigger();
        O("red (2)", 0, 0.5f).Sprite().Trigger();
        O("red", 1, 0).Sprite().Trigger();
        for (int i = 1; i <= 3; i++)
        {
            O($"medicine_box_pos{i}", i - 2, 1).Sprite(false).Animated().transform.eulerAngles = new Vector3(0, 0, 30);
            O($"wasg_cream{i}", i - 2, 0).Sprite(false).Animated();
        }
        O("medicine_box_pos", 5, -3);
        O("wash (6)").Sprite(false);
        // These start inactive, so GameObject.Find misses them; the script reaches them only
        // through its fields.
        GameObject wash7 = O("wash7", active: false), wash8 = O("wash8", active: false);
        Particles("cr1", "cr2", "cr3");
        Sounds("salt (1)", "taske", "good", "nail_s", "bubble (1)");
        Buttons(-2.12f);
        O("Cube").Box();
        O("GameObject").With<wash_1>(w => { w.nail_tools = nailTools; w.medicine_tools = boxes; w.wash7 = wash7; w.wash8 = wash8; });
    }
}
