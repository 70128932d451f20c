/*
 * Checks SoundController and SFXController against the Music and SFX prefs, where 3 means on and 0
 * off. Start applies the pref once, and SetMusic and setSFX apply it again after the pref changes.
 * The SFX case builds the scene those scripts use: a Settings object whose SettingsLoader holds
 * the ambient source, and an SFX object with its own AudioSource and a Sounds child.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
    static SoundController Music(bool playing)
    {
        GameObject musicObject = new GameObject("Music");
        SoundController controller = musicObject.AddComponent<SoundController>();
        controller.musicSource = musicObject.AddComponent<AudioSource>();
        if (playing)
        {
            controller.musicSource.Play();
        }
        return controller;
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(3, true)]
    public void StartStopsTheMusicUnlessItIsOn(int music, bool playing)
    {
        Scene.Reset();
        PlayerPrefs.SetInt("Music", music);
        // The music is already playing, so the test shows whether Start stops it.
        SoundController controller = Music(true);
        controller.gameObject.SendMessage("Start");

        Assert.Equal(playing, controller.musicSource.isPlaying);
    }

    [Fact]
    public void SetMusicFollowsThePref()
    {
        Scene.Reset();
        SoundController controller = Music(false);
        PlayerPrefs.SetInt("Music", 3);
        controller.SetMusic();
        Assert.True(controller.musicSource.isPlaying);

        PlayerPrefs.SetInt("Music", 0);
        controller.SetMusic();
        Assert.False(controller.musicSource.isPlaying);
    }

    [Fact]
    public void SfxSwitchesTheSoundsAndTheAmbientSound()
    {
        Scene.Reset();
        GameObject settings = new GameObject("Settings");
        AudioSource ambient = settings.AddComponent<AudioSource>();
        settings.AddComponent<SettingsLoader>().AmbiantSound = ambient;
        ambient.Play();
        GameObject sfx = new GameObject("SFX");
        AudioSource own = sfx.AddComponent<AudioSource>();
        SFXController controller = sfx.AddComponent<SFXController>();
        GameObject sounds = new GameObject("Sounds");
        sounds.transform.SetParent(sfx.transform);

        // The SFX pref is unset here, so GetInt gives 0 and Start turns off both the sounds and
        // the ambient sound.
        sfx.SendMessage("Start");
        Assert.False(sounds.activeSelf);
        Assert.False(ambient.isPlaying);

        PlayerPrefs.SetInt("SFX", 3);
        controller.setSFX();
        Assert.True(sounds.activeSelf);
        Assert.True(ambient.isPlaying);
        // Turning SFX on also plays the controller's own AudioSource, which was never started
        // before.
        Assert.True(own.isPlaying);

        PlayerPrefs.SetInt("SFX", 0);
        controller.setSFX();
        Assert.False(sounds.activeSelf);
        Assert.False(ambient.isPlaying);
        Assert.False(own.isPlaying);
    }
}
