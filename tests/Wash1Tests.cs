/*
 * Plays wash_1 in order: brushing fourteen flowers, clipping five nails, three creams, then the
 * buttons. Each step stays locked until the previous one is done, so checks of later steps first
 * replay the earlier ones through Brush, Clip and Cream.
 */
using UnityEngine;
using Xunit;

public class Wash1Tests : Game
{
    /// <summary>
    /// Holds kanga (1) down while flowers (1) to (14) touch the kanga zone, then releases and waits
    /// 2.1 s for the unlock.
    /// </summary>
    static void Brush()
    {
        Player.MouseDown("kanga (1)");
        TouchAll("kanga", "flower", 14);
        Player.MouseUp();
        Player.Run(2.1f);
    }

    /// <summary>
    /// The first nail uses nail_tool; each later nail uses the previous nail's copy, so nail 3 uses
    /// nail_tool (2). A clip swaps in the next copy, placed at that nail.
    /// </summary>
    static void Clip(int nail)
    {
        Player.Touch(nail == 1 ? "nail_tool" : $"nail_tool ({nail - 1})", $"nail_body ({nail})");
        Player.Run(2);
    }

    static void Cream(string box, string spot)
    {
        Player.Touch(box, spot);
        Player.Run(5.5f);
    }

    [Fact]
    public void FourteenFlowersFallAndUnlockTheNails()
    {
        Load("wash_1");
        Assert.Equal(110, Of<SpriteRenderer>("hand").sortingOrder);
        Brush();
        var flower = Layout.Named("flower (3)");
        Assert.True(flower.GetComponent<Rigidbody>().useGravity);
        Assert.False(flower.GetComponent<BoxCollider>().isTrigger);
        Assert.Equal("n", flower.tag);
        Assert.Null(Of<Drag>("kanga (1)"));
        // When brushing ends, the Drag is removed and the brush returns to kanga_pos.
        Assert.Equal(At("kanga_pos"), At("kanga (1)"));
        Assert.True(Of<BoxCollider>("nail_tool").enabled);
        Assert.True(Of<Animator>("arrow (2)").enabled);
        Assert.True(Of<AudioSource>("good").isPlaying);
    }

    [Fact]
    public void FiveNailsClippedUnlockTheMedicineBox()
    {
        Load("wash_1");
        Brush();
        Clip(1);
        Assert.Equal(-1, Of<SpriteRenderer>("arrow (0)").sortingOrder);
        Assert.True(Of<Rigidbody>("nail_body (1)").useGravity);
        Assert.True(Of<Animator>("nail_body (1)").enabled);
        Assert.False(Layout.Named("nail_tool").activeSelf);
        Assert.Equal(At("nail_body (1)"), At("nail_tool (1)"));
        // After the fifth clip, the last copy, nail_tool (4), is back at nail_tool_pos.
        for (int n = 2; n <= 5; n++) Clip(n);
        Assert.Equal(At("nail_tool_pos"), At("nail_tool (4)"));
        Assert.True(Of<BoxCollider>("medicine_box").enabled);
        Assert.Equal(111, Of<SpriteRenderer>("arrow (4)").sortingOrder);
        Assert.True(Of<Animator>("hand (1)").enabled);
    }

    [Fact]
    public void ThreeCreamsBringTheButtonsIn()
    {
        Load("wash_1");
        Brush();
        for (int n = 1; n <= 5; n++) Clip(n);
        // Each cream hides its box and brings in the next one: medicine_box (1) takes red (2), and
        // medicine_box (2) takes red.
        Player.Touch("medicine_box", "red (1)");
        Player.Run(2.5f);
        Assert.False(Layout.Named("medicine_box_pos1").activeSelf);
        Assert.True(Of<SpriteRenderer>("wasg_cream1").enabled);
        Assert.True(Of<ParticleSystem>("cr1").isPlaying);
        Assert.True(Layout.Named("medicine_box (1)").activeSelf);
        Player.Run(2.1f);
        Assert.False(Of<ParticleSystem>("cr1").isPlaying);
        Cream("medicine_box (1)", "red (2)");
        Cream("medicine_box (2)", "red");
        Assert.True(Of<SpriteRenderer>("wasg_cream3").enabled);
        Assert.False(Of<SpriteRenderer>("red").enabled);
        Assert.Equal(new Vector3(3.7f, -2.12f), At("next_button"));
        Assert.Equal(new Vector3(-3.99f, -2.12f), At("back_button"));
        Assert.False(Of<BoxCollider>("Cube").enabled);
    }

    [Fact]
    public void NextLoadsWash2AndBackTheMainMenu()
    {
        Load("wash_1");
        var next = Of<tk2dButton>("next_button");
        Send("GameObject", "button", 2);
        // The button is disabled in the same frame as the press, but wash_2 is loaded only after
        // the next frame.
        Assert.False(next.enabled);
        Player.Run(Time.deltaTime);
        Assert.Equal("wash_2", Application.loadedLevelName);
        Press("wash_1", "button", 1, "main_menu");
    }

    [Fact]
    public void AStepDoesNothingBeforeItIsUnlocked()
    {
        Load("wash_1");
        // Before brushing, neither tool reacts: the nail gets no gravity, and the box stays shown
        // and draggable.
        Player.Touch("nail_tool", "nail_body (1)");
        Player.Touch("medicine_box", "red (1)");
        Player.Run(2);
        Assert.False(Of<Rigidbody>("nail_body (1)").useGravity);
        Assert.True(Of<SpriteRenderer>("medicine_box").enabled);
        Assert.NotNull(Of<Drag>("medicine_box"));
    }

    [Fact]
    public void AFlowerOrANailCountsOnce()
    {
        Load("wash_1");
        TouchAll("kanga", "flower", 13);
        Player.Leave("kanga", "flower (1)");
        // Re-entering flower (1) does not count it twice. So 13 distinct flowers leave the nail
        // tool locked until flower (14) arrives.
        Player.Touch("kanga", "flower (1)");
        Player.Run(1.1f);
        Assert.False(Of<BoxCollider>("nail_tool").enabled);
        Player.Touch("kanga", "flower (14)");
        Player.Run(1.1f);
        Assert.True(Of<BoxCollider>("nail_tool").enabled);

        Clip(1);
        // A second touch of nail_body (1) is ignored, nail_tool (1) stays active, and the box
        // waits for the fifth nail.
        Player.Touch("nail_tool (1)", "nail_body (1)");
        Player.Run(1);
        Assert.True(Layout.Named("nail_tool (1)").activeSelf);
        for (int n = 2; n <= 4; n++) Clip(n);
        Assert.False(Of<BoxCollider>("medicine_box").enabled);
        Clip(5);
        Assert.True(Of<BoxCollider>("medicine_box").enabled);
    }
}
