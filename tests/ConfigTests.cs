/*
 * Checks torvatro.Config's scene helpers one at a time. Each check loads LoadingScene, builds the
 * objects the helper looks up by name, calls the helper, then advances game time with Player.Run.
 * It then reads the resulting transform, particle, audio or level state.
 */
using torvatro;
using UnityEngine;
using Xunit;

/// <summary>The rules of torvatro.Config that the scenes rest on.</summary>
public class ConfigTests : Game
{
    /// <summary>
    /// The mover is created after the load and starts at the origin. _Move gets 2, 3, 1 and the
    /// chosen last word, and the transform is returned after the given seconds. The results below
    /// fit a linear move to (2, 3) that takes one second.
    /// </summary>
    static Transform Moved(string lastWord, float seconds)
    {
        Load("LoadingScene");
        var mover = new GameObject("mover").transform;
        Config._Move("mover", 2, 3, 1, lastWord);
        Player.Run(seconds);
        return mover;
    }

    [Fact]
    public void MoveBouncesLoopsOrPingpongsByItsLastWordAndAnyOtherDoesNothing()
    {
        Assert.Equal(new Vector3(2, 3), Moved("bounce", 1).position);
        // With loop, the end is reached at 1 s and the move restarts from the origin, so 0.2 s
        // later x is 0.2 × 2 = 0.4. With pingpong it heads back from x = 2 instead, giving 2 − 0.4
        // = 1.6.
        Assert.Equal(0.4f, Moved("loop", 1.2f).position.x, 2);
        Assert.Equal(1.6f, Moved("pingpong", 1.2f).position.x, 2);
        Assert.Equal(new Vector3(0, 0), Moved("slide", 1).position);
    }

    [Fact]
    public void ParticlesPlayOnOneStopOnZeroAndIgnoreOtherValues()
    {
        Load("LoadingScene");
        var sparks = new GameObject("sparks").AddComponent<ParticleSystem>();
        Config._Particle_Mode("sparks", 1);
        // Value 2 neither plays nor stops, so the system started by 1 is still playing.
        Config._Particle_Mode("sparks", 2);
        Assert.True(sparks.isPlaying);
        Config._Particle_Mode("sparks", 0);
        Assert.False(sparks.isPlaying);
    }

    [Fact]
    public void ASoundPlaysOnOneOrByNameAloneAndAnyOtherValueStopsIt()
    {
        Load("LoadingScene");
        var sound = new GameObject("sound").AddComponent<AudioSource>();
        Config.play_sound("sound");
        Assert.True(sound.isPlaying);
        Config.play_sound("sound", 2);
        Assert.False(sound.isPlaying);
        Config.play_sound("sound", 1);
        Assert.True(sound.isPlaying);
    }

    [Fact]
    public void RotationTurnsTheObjectToTheTargetsZAngle()
    {
        Load("LoadingScene");
        var turned = new GameObject("turned").transform;
        new GameObject("target").transform.eulerAngles = new Vector3(0, 0, 30);
        Config._Rotation_Z_Angle(turned.gameObject, "target", 0.5f);
        Player.Run(0.5f);
        Assert.Equal(30, turned.eulerAngles.z, 2);
    }

    [Fact]
    public void ParentChangeKeepsTheWorldPosition()
    {
        Load("LoadingScene");
        var child = new GameObject("child").transform;
        child.position = new Vector3(1, 1);
        new GameObject("parent").transform.position = new Vector3(3, 2);
        Config._Parent_Change("child", "parent");
        // The world position stays (1, 1) under a parent at (3, 2), so the local position becomes
        // (1 − 3, 1 − 2) = (−2, −1).
        Assert.Equal(new Vector3(1, 1), child.position);
        Assert.Equal(new Vector3(-2, -1), child.localPosition);
    }

    [Fact]
    public void LoadSceneLoadsTheLoadingScene()
    {
        Load("main_menu");
        Config.Load_Scene(3);
        Player.Run(Time.deltaTime);
        Assert.Equal("LoadingScene", Application.loadedLevelName);
    }
}
