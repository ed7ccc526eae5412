/*
 * Plays wash_3: drying until the loading bar ends, combing 54 rough hairs, zooming in with the ear
 * tool, and lasering four germs. Dried skips the drying by sending loading_fill directly. Zoomed
 * adds the comb and the ear tool, and Laser pairs a touch of the laser zone with the laser message
 * to the germ.
 */
using UnityEngine;
using Xunit;

public class Wash3Tests : Game
{
    /// <summary>
    /// Touches rough_hair (1) up to rough_hair (hairs) with the kangi zone. The default of 54
    /// unlocks the ear tool once the 1.1 s wait has passed.
    /// </summary>
    static void Comb(int hairs = 54)
    {
        TouchAll("kangi", "rough_hair", hairs);
        Player.Run(1.1f);
    }

    static void Dried()
    {
        Load("wash_3");
        Send("loadingBarFront", "loading_fill");
    }

    static void Zoomed()
    {
        Dried();
        Comb();
        Player.Touch("ear_tool", "pony_collider");
        Player.Run(2.1f);
    }

    static void Laser(string germ)
    {
        Player.Touch("lase", germ);
        Send(germ, "laser");
    }

    [Fact]
    public void TheDryerAnimatesTheHairItIsOverUntilTheBarEnds()
    {
        Load("wash_3");
        Player.MouseDown("drayer_tool");
        Assert.True(Of<ParticleSystem>("Steam").isPlaying);
        Assert.True(Of<AudioSource>("blore").isPlaying);
        Assert.False(Of<Animator>("drayer_tool").enabled);
        // Only the hair under the touched zone animates: hair1_ (8) starts, hair1_ (3) stays
        // still, and leaving stops hair1_ (8) again.
        Player.Touch("drayer_tool", "back_top_hair");
        Assert.True(Of<Animator>("hair1_ (8)").enabled);
        Assert.False(Of<Animator>("hair1_ (3)").enabled);
        Assert.True(Of<Animator>("loadingBarFront").enabled);
        Player.Leave("drayer_tool", "back_top_hair");
        Assert.False(Of<Animator>("hair1_ (8)").enabled);
        // loading_fill ends the drying. Half a second after release, the dryer is back at
        // drayer_tool_pos without its Drag, and the comb is unlocked.
        Send("loadingBarFront", "loading_fill");
        Player.MouseUp();
        Player.Run(0.5f);
        Assert.Null(Of<Drag>("drayer_tool"));
        Assert.Equal(At("drayer_tool_pos"), At("drayer_tool"));
        Assert.False(Of<ParticleSystem>("Steam").isPlaying);
        Assert.Equal(new Vector3(10, 10), At("fill"));
        Assert.True(Of<BoxCollider>("kangi").enabled);
        Assert.True(Of<Animator>("kangi").enabled);
    }

    [Fact]
    public void CombingFiftyFourHairsUnlocksTheEarTool()
    {
        Dried();
        Player.Touch("kangi", "rough_hair (1)");
        Assert.False(Of<SpriteRenderer>("rough_hair (1)").enabled);
        Assert.True(Of<AudioSource>("ranfa (1)").isPlaying);
        Comb();
        Assert.Null(Of<Drag>("kangi"));
        Assert.Equal(At("kangi_pos"), At("kangi"));
        Assert.True(Of<BoxCollider>("ear_tool").enabled);
        Assert.True(Of<Animator>("arrow").enabled);
    }

    [Fact]
    public void TheEarToolZoomsInAndReleasesTheGerms()
    {
        Zoomed();
        Assert.False(Of<SpriteRenderer>("arrow").enabled);
        Assert.False(Layout.Named("fill").activeSelf);
        // The zoom moves GameObject to (3.5, −8.6) and scales it to 3.73, while circle keeps scale
        // 1. The ear tool is parked at (10, 10).
        Assert.Equal(new Vector3(3.5f, -8.6f), At("GameObject"));
        Assert.Equal(new Vector3(3.73f, 3.73f, 1), Layout.Named("GameObject").transform.localScale);
        Assert.Equal(new Vector3(1, 1, 1), Layout.Named("circle").transform.localScale);
        Assert.True(Layout.Named("g5").activeInHierarchy);
        Assert.Equal(new Vector3(10, 10), At("ear_tool"));
        Assert.True(Of<AudioSource>("laugh7").isPlaying);
        // The germs keep moving after the zoom, so g2's position changes within a second.
        var germ = At("g2");
        Player.Run(1);
        Assert.NotEqual(germ, At("g2"));
    }

    [Fact]
    public void FourGermsLaseredBringTheButtonsIn()
    {
        Zoomed();
        Player.MouseDown("ear_tool (1))");
        Assert.True(Of<SpriteRenderer>("in").enabled);
        Assert.True(Of<AudioSource>("blore_s").isPlaying);
        // A touch alone only animates the germ and shows the laser. The laser message sent by
        // Laser is what sets off the explosion and disables the germ's collider.
        Player.Touch("lase", "g3");
        Assert.True(Of<Animator>("g3").enabled);
        Assert.True(Of<SpriteRenderer>("lase").enabled);
        Player.Leave("lase", "g3");
        Assert.False(Of<Animator>("g3").enabled);
        Assert.False(Of<SpriteRenderer>("lase").enabled);
        Laser("g3");
        Assert.True(Of<ParticleSystem>("exposion").isPlaying);
        Assert.Equal(At("g3"), At("exposion"));
        Assert.False(Of<BoxCollider>("g3").enabled);
        Assert.False(Layout.Named("g31").activeSelf);
        // These three germs complete the four. After 1.1 s the tool loses its Drag, moves to x =
        // 10 and the next button comes in.
        foreach (var germ in new[] { "g1", "g2", "g4 (1)" }) Laser(germ);
        Player.Run(1.1f);
        Assert.Null(Of<Drag>("ear_tool (1))"));
        Assert.Equal(10, At("ear_tool (1))").x);
        Assert.Equal(new Vector3(4.11f, -2.2f), At("next_button"));
        Assert.False(Of<SpriteRenderer>("in").enabled);
        Player.MouseUp();
    }

    [Fact]
    public void NextLoadsWash4AndBackWash2()
    {
        Press("wash_3", "button", 2, "wash_4");
        Press("wash_3", "button", 1, "wash_2");
    }

    [Fact]
    public void EachHairAndGermCountsOnceAndTheEarToolWaitsForTheComb()
    {
        Dried();
        // The ear tool touches the pony before combing is done, and the germs stay inactive.
        Player.Touch("ear_tool", "pony_collider");
        Comb(53);
        // 53 hairs plus a second touch of rough_hair (1) still leave the ear tool locked. The full
        // Comb then adds rough_hair (54).
        Player.Leave("kangi", "rough_hair (1)");
        Player.Touch("kangi", "rough_hair (1)");
        Player.Run(1.1f);
        Assert.False(Of<BoxCollider>("ear_tool").enabled);
        Assert.False(Layout.Named("germs").activeSelf);
        Comb();
        Assert.True(Of<BoxCollider>("ear_tool").enabled);

        Player.Touch("ear_tool", "pony_collider");
        Player.Run(2.1f);
        Laser("g1");
        // Re-entering an already lasered g1 does not animate it again, and it counts once, so g2
        // to g4 complete the four.
        Player.Leave("lase", "g1");
        Player.Touch("lase", "g1");
        Assert.False(Of<Animator>("g1").enabled);
        foreach (var germ in new[] { "g2", "g3", "g4" }) Laser(germ);
        Player.Run(0.1f);
        Assert.Null(Of<Drag>("ear_tool (1))"));
    }
}
