/*
 * Plays wash_2. The shower over the pony counts water drops, the brush counts bubbles, and the
 * towel counts drops again. Each count that reaches its threshold unlocks the next tool about a
 * second later. Shower and Bubbles replay the earlier stages so later checks start at the right
 * step.
 */
using UnityEngine;
using Xunit;

public class Wash2Tests : Game
{
    /// <summary>
    /// Drops only count while the shower is over the pony, so shower_tool touches pony_collider
    /// before the 281 drops reach shower_collider.
    /// </summary>
    static void Shower()
    {
        Load("wash_2");
        Player.Touch("pony_collider", "shower_tool");
        TouchAll("shower_collider", "water drop", 281);
        Player.Run(1.1f);
    }

    static void Bubbles()
    {
        Shower();
        // 343 bubbles touch the shower collider, and 339 reach destroy_collider, which is the
        // count that unlocks the towel.
        TouchAll("shower_collider", "bubble", 343);
        TouchAll("destroy_collider", "bubble", 339);
        Player.Run(1.1f);
    }

    [Fact]
    public void TheShowerRunsOnlyWhileOverThePony()
    {
        Load("wash_2");
        Player.Touch("pony_collider", "shower_tool");
        Assert.True(Of<ParticleSystem>("shower").isPlaying);
        Assert.True(Of<AudioSource>("water (1)").isPlaying);
        Assert.True(Of<BoxCollider>("shower_collider").enabled);
        Player.Leave("pony_collider", "shower_tool");
        Assert.False(Of<ParticleSystem>("shower").isPlaying);
        Assert.False(Of<AudioSource>("water (1)").isPlaying);
        Assert.False(Of<BoxCollider>("shower_collider").enabled);
    }

    [Fact]
    public void PastTwoHundredEightyDropsTheBubblesAndBrushUnlock()
    {
        Load("wash_2");
        Player.Touch("pony_collider", "shower_tool");
        TouchAll("shower_collider", "water drop", 281);
        Assert.True(Of<Animator>("water drop (5)").enabled);
        Player.Leave("shower_collider", "water drop (5)");
        Assert.False(Of<Animator>("water drop (5)").enabled);
        // At 0.5 s the shower tool has lost its Drag but the bubbles are still locked. By 1.1 s
        // the tool sits at nail_tool_pos and the brush is live.
        Player.Run(0.5f);
        Assert.Null(Of<Drag>("shower_tool"));
        Assert.False(Of<BoxCollider>("bubble (343)").enabled);
        Player.Run(0.6f);
        Assert.Equal(At("nail_tool_pos"), At("shower_tool"));
        Assert.True(Of<BoxCollider>("bubble (343)").enabled);
        Assert.True(Of<BoxCollider>("brush").enabled);
        Assert.True(Of<Animator>("brush").enabled);
        Assert.True(Of<AudioSource>("task").isPlaying);
    }

    [Fact]
    public void BubblesFallAndPastThreeHundredThirtyEightTheTowelUnlocks()
    {
        Shower();
        Player.MouseDown("brush");
        Assert.True(Of<AudioSource>("soap_s").isPlaying);
        Assert.False(Of<Animator>("brush").enabled);
        Player.MouseUp();
        Assert.False(Of<AudioSource>("soap_s").isPlaying);
        Player.Touch("shower_collider", "bubble (7)");
        Assert.True(Of<Rigidbody>("bubble (7)").useGravity);
        Assert.True(Of<Animator>("bubble (7)").enabled);
        Assert.True(Of<Animator>("face_dust").enabled);
        // Bubble (7) is among the 339, so it is deactivated at destroy_collider. The towel's
        // animator starts only one frame later.
        TouchAll("destroy_collider", "bubble", 339);
        Assert.False(Layout.Named("bubble (7)").activeSelf);
        Player.Run(Time.deltaTime);
        Assert.True(Of<Animator>("drayer").enabled);
        Assert.False(Of<ParticleSystem>("bubble_particle").isPlaying);
        Player.Run(1.1f);
        Assert.True(Of<BoxCollider>("water drop (1)").enabled);
        Assert.True(Of<BoxCollider>("drayer").enabled);
    }

    [Fact]
    public void TheTowelDriesEveryDropThenTheButtonsComeIn()
    {
        Bubbles();
        Player.MouseDown("drayer");
        Assert.True(Of<AudioSource>("towel (1)").isPlaying);
        // Each dried drop loses its sprite and collider. After 288 drops, 1.1 s brings Gud,
        // returns the towel to drayer_pos and brings the next button in.
        TouchAll("drayer", "water drop", 288);
        Assert.False(Of<SpriteRenderer>("water drop (9)").enabled);
        Assert.False(Of<BoxCollider>("water drop (9)").enabled);
        Player.Run(1.1f);
        Assert.True(Of<ParticleSystem>("Gud").isPlaying);
        Assert.Null(Of<Drag>("drayer"));
        Assert.Equal(At("drayer_pos"), At("drayer"));
        Assert.False(Of<AudioSource>("towel (1)").isPlaying);
        Assert.Equal(new Vector3(3.7f, -2.61f), At("next_button"));
        Player.MouseUp();
    }

    [Fact]
    public void NextLoadsWash3AndBackWash1()
    {
        Press("wash_2", "button", 2, "wash_3");
        Press("wash_2", "button", 0, "wash_1");
    }

    [Fact]
    public void EachDropCountsOnceAndNoneWhileTheColliderIsOff()
    {
        Load("wash_2");
        // These 281 drops arrive while the shower, and with it shower_collider, is off, so none of
        // them count.
        TouchAll("shower_collider", "water drop", 281);
        Player.Touch("pony_collider", "shower_tool");
        TouchAll("shower_collider", "water drop", 280);
        Player.Leave("shower_collider", "water drop (1)");
        // 280 counted drops plus a second touch of drop (1) are still one short. The tool keeps
        // its Drag until drop (281) arrives.
        Player.Touch("shower_collider", "water drop (1)");
        Player.Run(0.1f);
        Assert.NotNull(Of<Drag>("shower_tool"));
        Player.Touch("shower_collider", "water drop (281)");
        Player.Run(0.1f);
        Assert.Null(Of<Drag>("shower_tool"));
    }
}
