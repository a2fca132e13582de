/*
 * Checks ManagerSound. UI sounds play on the shared UI Sound source, and clips load from Resources
 * paths. A clip that loaded once is reused, and a path that failed once keeps failing. Scene
 * sounds play on a child of the given object. Changes to the SoundSet and MusicSet prefs take
 * effect after a frame.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SoundTests
{
    private static AudioSource UISource()
    {
        return GameObject.Find("UI Sound").GetComponent<AudioSource>();
    }

    [Fact]
    public void UISoundPlaysItsClip()
    {
        World.Reset();
        ManagerSound sound = ToolSingleton<ManagerSound>.Instance;
        sound.PlaySound(UISound.UI_Button_Click);
        Assert.Equal("button", UISource().clip.name);
        Assert.True(UISource().isPlaying);
    }

    [Fact]
    public void ClipsAndMissingPathsAreRememberedAndSwitchesFollowThePrefs()
    {
        World.Reset();
        string folder = Path.Combine(Application.dataPath, "Resources", "Sound", "test");
        Directory.CreateDirectory(folder);
        string wav = Path.Combine(Application.dataPath, "Resources", "Sound", "ui", "button.wav");
        try
        {
            ManagerSound sound = ToolSingleton<ManagerSound>.Instance;
            // The wav exists only for the first play. After it is deleted and the source clip is
            // cleared, the second play still sets the clip, so loaded clips are remembered by
            // path.
            File.Copy(wav, Path.Combine(folder, "cached.wav"), true);
            sound.PlaySound("Sound/test/cached");
            File.Delete(Path.Combine(folder, "cached.wav"));
            UISource().clip = null;
            sound.PlaySound("Sound/test/cached");
            Assert.Equal("cached", UISource().clip.name);

            // A missing path leaves the old clip in place. Adding the file afterwards does not
            // help, because the failed path is remembered.
            sound.PlaySound("Sound/test/late");
            Assert.Equal("cached", UISource().clip.name);
            File.Copy(wav, Path.Combine(folder, "late.wav"), true);
            sound.PlaySound("Sound/test/late");
            Assert.Equal("cached", UISource().clip.name);

            GameObject unit = new GameObject("Unit");
            // With an owner object, the sound plays on a child named Sound that has its own
            // AudioSource.
            sound.PlaySound("Sound/ui/button2", unit);
            AudioSource sceneSound = unit.transform.Find("Sound").GetComponent<AudioSource>();
            Assert.True(sceneSound.isPlaying);
            // With SoundSet at 0, one frame mutes the scene source and UI sounds stop replacing
            // the clip. The Sound child is removed a frame later.
            PlayerPrefs.SetInt("SoundSet", 0);
            World.Frames(1);
            Assert.True(sceneSound.mute);
            sound.PlaySound(UISound.UI_Close_Panel);
            Assert.Equal("cached", UISource().clip.name);
            World.Frames(1);
            Assert.Equal(0, unit.transform.childCount);
            // With SoundSet back at 1, UI sounds set their clip again after a frame.
            PlayerPrefs.SetInt("SoundSet", 1);
            World.Frames(1);
            sound.PlaySound(UISound.UI_Close_Panel);
            Assert.Equal("panelclose", UISource().clip.name);
        }
        finally
        {
            // The test folder is deleted even when an assert fails, so the copied wav files never
            // stay under Resources.
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void BackgroundMusicLoopsAndIsMutedWhileMusicIsOff()
    {
        World.Reset();
        ManagerSound sound = ToolSingleton<ManagerSound>.Instance;
        // Music set while MusicSet is 0 still loads, loops and plays, only muted. Turning MusicSet
        // on unmutes it after a frame.
        PlayerPrefs.SetInt("MusicSet", 0);
        World.Frames(1);
        sound.SetBackgroundMusic("Sound/ui/upgrade");
        AudioSource music = GameObject.Find("BackgroundMusic").GetComponent<AudioSource>();
        Assert.Equal("upgrade", music.clip.name);
        Assert.True(music.loop);
        Assert.True(music.isPlaying);
        Assert.True(music.mute);
        PlayerPrefs.SetInt("MusicSet", 1);
        World.Frames(1);
        Assert.False(music.mute);
    }
}
