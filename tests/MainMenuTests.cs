/*
 * Checks the main menu's Play button. The button is disabled and the coin sound plays at once, but
 * the level only changes a frame later, and the menu music survives that change.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Game
{
    [Fact]
    public void PlayDisablesItsButtonPlaysCoinAndLoadsWash1TheNextFrame()
    {
        Load("main_menu");
        var button = Of<tk2dButton>("Play_Button");
        Send("main_scene", "Play_Button");
        Assert.False(button.enabled);
        Assert.True(Of<AudioSource>("coin").isPlaying);
        Assert.Equal("main_menu", Application.loadedLevelName);
        Player.Run(Time.deltaTime);
        Assert.Equal("wash_1", Application.loadedLevelName);
    }

    [Fact]
    public void MusicIsKeptPlayingAcrossTheLoad()
    {
        Load("main_menu");
        var music = Layout.Named("pony care (1)");
        Send("main_scene", "Play_Button");
        Player.Run(Time.deltaTime);
        Assert.True(music && music.activeInHierarchy);
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
        // Destroyed here so that later loads of main_menu do not also find this kept copy.
        Object.Destroy(music);
    }
}
