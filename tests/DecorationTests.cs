/*
 * Drives the decoration scene, the main menu and a wash_4 object through messages, mouse presses
 * and timed runs. It checks panels, sprites, sounds, slide end positions and the ad lines the game
 * prints to the console. Printed captures that console output around a block of play so it can be
 * matched or counted.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class DecorationTests : Game
{
    /// <summary>
    /// Console.Out is swapped for a StringWriter while play runs. The finally restores the previous
    /// writer even when an assertion inside play throws, so later output still reaches the console.
    /// </summary>
    static string Printed(Action play)
    {
        var was = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try { play(); }
        finally { Console.SetOut(was); }
        return printed.ToString();
    }

    [Fact]
    public void AGridButtonSwapsThePanelAndSlidesItsBarIn()
    {
        Load("decoration_scene");
        Send("GameObject", "grid_button", 3);
        Send("GameObject", "grid_button", 2);
        Player.Run(1);
        Assert.False(Layout.Named("panel (3)").activeSelf);
        Assert.True(Layout.Named("panel (2)").activeSelf);
        Assert.Equal(-2.56f, At("crowns").y);
        Assert.Equal(-6, At("wings").y);
        Assert.True(Of<AudioSource>("button_coming (1)").isPlaying);
        // No Run follows, so panel 0 must be active in the same frame as the message.
        Send("GameObject", "grid_button", 0);
        Assert.True(Layout.Named("panel (0)").activeSelf);
    }

    [Fact]
    public void AllThreeChoicesBringTheEndAndTheAdOnce()
    {
        Load("decoration_scene");
        var scene = Of<decoration_scene>("GameObject");
        Send("GameObject", "Wing_change", 1);
        Assert.Equal(scene.wings_sprites[1], Of<SpriteRenderer>("33").sprite);
        Assert.Equal(scene.wings_sprites[1], Of<SpriteRenderer>("33.1").sprite);
        Assert.True(Of<ParticleSystem>("hit").isPlaying);
        Assert.True(Of<AudioSource>("coin").isPlaying);
        Send("GameObject", "Crown_Change", 2);
        Assert.Equal(scene.crowns_sprites[2], Of<SpriteRenderer>("11").sprite);
        // Only the third choice is captured. At 1.9 s home is still at x = −8, so its slide has
        // not ended. After 3.9 s the final positions are read.
        string printed = Printed(() =>
        {
            Send("GameObject", "Bow_Change", 0);
            Player.Run(1.9f);
            Assert.Equal(-8, At("home").x);
            Player.Run(2);
        });
        Assert.Equal(scene.back_sprites[0], Of<SpriteRenderer>("22").sprite);
        Assert.Equal(new Vector3(-3.5f, 2), At("home"));
        Assert.Equal(new Vector3(3.49f, 2), At("replay"));
        Assert.Equal(-13.49f, At("mai").x);
        Assert.True(Of<AudioSource>("yee").isPlaying);
        Assert.True(Of<ParticleSystem>("Gud").isPlaying);
        // Single fails on zero or on two matches, so the ad line must appear exactly once in the
        // captured play.
        Assert.Single(Regex.Matches(printed, "Unity ad shown"));
    }

    [Fact]
    public void HomeLoadsTheMenuWithoutTheKeptMusicAndReplayWash1()
    {
        // Removes any kept pony care (1) left over from earlier loads. The loop ends once Find
        // returns null, which converts to false.
        for (GameObject old; old = GameObject.Find("pony care (1)");) UnityEngine.Object.Destroy(old);
        Load("main_menu");
        var music = Layout.Named("pony care (1)");
        Press("decoration_scene", "home", null, "main_menu");
        // Unity's bool conversion is false for a destroyed object, so home has removed the kept
        // music.
        Assert.False(music);
        Press("decoration_scene", "replay", null, "wash_1");
    }

    [Fact]
    public void TheMenuShowsItsBannersThenItsAdsAndAsksForAnother()
    {
        string atStart = Printed(() => Load("main_menu"));
        // Both banner lines must appear in this order with only whitespace between them. No Unity
        // ad may be printed during the load itself.
        Assert.Matches("banner shown at TOP_LEFT\\s+ad: banner shown at BOTTOM_LEFT", atStart);
        Assert.DoesNotContain("Unity ad", atStart);
        string later = Printed(() => Player.Run(Time.deltaTime));
        Assert.Contains("Unity ad shown", later);
        Assert.Contains("interstitial shown", later);
        Assert.Contains("interstitial requested", Printed(() => Player.Run(2)));
    }

    [Fact]
    public void ThePlayButtonSquashesAndStretchesBackAndForth()
    {
        Load("main_menu");
        var button = Layout.Named("Play_Button").transform;
        Player.Run(2.98f);
        // Compared to two decimals: at 2.98 s the button is 0.85 wide and 1.2 high, and 3 s later
        // its width is back to 1.
        Assert.Equal(0.85f, button.localScale.x, 2);
        Assert.Equal(1.2f, button.localScale.y, 2);
        Player.Run(3);
        Assert.Equal(1, button.localScale.x, 2);
    }

    [Fact]
    public void AnimationEventsPlayTheirSoundsAndAnAppleIsDrawnOnTopWhileHeld()
    {
        Load("wash_4");
        Send("open", "eating_sound");
        Assert.True(Of<AudioSource>("bunny_eat (1)").isPlaying);
        Send("powder_tool_pos", "Sparking_Sound");
        Assert.True(Of<AudioSource>("gt (1)").isPlaying);
        // The held tool draws at order 50; after release it draws at 5.
        Player.MouseDown("powder_tool");
        Assert.Equal(50, Of<SpriteRenderer>("powder_tool").sortingOrder);
        Player.MouseUp();
        Assert.Equal(5, Of<SpriteRenderer>("powder_tool").sortingOrder);
    }
}
