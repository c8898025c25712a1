/*
 * Tests the main menu, the scene-changing buttons on CanvasInputHandler, where Escape leads from
 * each scene, the background music and character selection. Each test starts with an empty
 * preference store and reset run flags. The scene and the saved music time are read after the
 * frame that follows each action.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : PlayTest
{
    [Fact]
    public void MainMenuCreatesTheBannerOnceARunPulsesItsButtonsAndEscapeQuits()
    {
        // Loading twice creates the banner only once per run, while showing the banner and
        // requesting the interstitial happen on every load.
        Host.Load("MainMenu");
        Host.Load("MainMenu");
        Assert.Equal(1, Printed("MoPub.createBanner YOUR_BANNER_AD_UNIT_ID at TopCenter"));
        Assert.Equal(2, Printed("MoPub.showBanner True"));
        Assert.Equal(2, Printed("MoPub.requestInterstitialAd YOUR_INTERSTITIAL_AD_UNIT_ID"));
        // Play's x scale peaks near 1.1 and Feedback's y scale near 1.04 after these frames, and
        // eight more frames bring Play back to 1, checked to two decimals.
        Host.Frames(7);
        Assert.Equal(1.1f, Host.Find("Play").transform.localScale.x, 2);
        Assert.Equal(1.04f, Host.Find("Feedback").transform.localScale.y, 2);
        Host.Frames(8);
        Assert.Equal(1f, Host.Find("Play").transform.localScale.x, 2);
        // Escape on the main menu sets the engine's quit flag.
        Host.Escape();
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void CanvasButtonsLoadTheirScenesAndTheGotosCarryTheMusicTime()
    {
        Host.Load("MainMenu");
        // Feedback opens one store page, printed once.
        Host.Click("Feedback");
        Assert.Equal(1, Printed("OpenURL https://play.google.com/store/apps/details?id=com.vellazo.ponymakeover"));
        // Each row gives the scene to load, the handler call, the scene expected afterwards, and
        // whether the call saves the music's current time.
        var gotos = new (string from, Action<CanvasInputHandler> press, string to, bool carriesTime)[]
        {
            ("MainMenu", h => h.GoTo_ChracterSelection(), "CharacterSelection", true),
            ("CharacterSelection", h => h.GoTo_MainMenu(), "MainMenu", false),
            ("MainMenu", h => h.OnReplayButtonClick(), "CharacterSelection", false),
            ("DryerScene", h => h.Goto_BathingScene(), "BathingScene", true),
            ("BathingScene", h => h.Goto_WashingScene(), "WashingScene", true),
            ("WashingScene", h => h.Goto_DryerScene(), "DryerScene", true),
            ("DryerScene", h => h.Goto_DressUpScene(), "DressUpScene", true),
            ("DressUpScene", h => h.GoTo_AdonScene(), "AdonScene", false),
        };
        foreach (var (from, press, to, carriesTime) in gotos)
        {
            Host.Load(from);
            // Three frames give the music a nonzero time, and zeroing the saved time means only
            // this press can set it.
            Host.Frames(3);
            Constants.backgroungMusicTime = 0;
            float time = Camera.main.audio.time;
            press(Object.FindObjectOfType<CanvasInputHandler>());
            // The step lets the scene change take effect. The saved time must then equal the music
            // time read before the press, or stay 0 when the call does not save it.
            Engine.Step();
            Assert.Equal(to, Engine.Scene);
            Assert.Equal(carriesTime ? time : 0, Constants.backgroungMusicTime);
        }
    }

    [Fact]
    public void EscapeLeadsWhereEachScenesScriptSays()
    {
        // BodyCheckupScene reloads itself, and AdonScene leads back to DryerScene.
        var escapes = new[]
        {
            ("CharacterSelection", "MainMenu"), ("BathingScene", "CharacterSelection"), ("WashingScene", "BathingScene"),
            ("DryerScene", "WashingScene"), ("DressUpScene", "DryerScene"), ("AdonScene", "DryerScene"),
            ("Scene1", "CharacterSelection"), ("FaceCleanScene", "Scene1"), ("BodyCheckupScene", "BodyCheckupScene"),
        };
        foreach (var (scene, to) in escapes)
        {
            Host.Load(scene);
            Host.Escape();
            Assert.Equal(to, Engine.Scene);
        }
        // Exactly one of these escapes asks for Scene3, which is not in the build, so the engine
        // prints its load error once.
        Assert.Equal(1, Printed("Level 'Scene3' (-1) couldn't be loaded because it has not been added to the build settings."));
    }

    [Fact]
    public void MusicIsChosenOnceARunAndGoesOnWhereTheLastSceneLeftIt()
    {
        Host.Load("MainMenu");
        // The track is stored 0-based, so the clip name is one higher; track 0 plays "music 1".
        int track = PlayerPrefs.GetInt(Constants.PLAYER_PREF_BACKGROUND_MUSIC_NUMBER);
        AudioSource music = Camera.main.audio;
        Assert.Equal("music " + (track + 1), music.clip.name);
        Host.Frames(10);
        float time = music.time;
        Assert.True(time > 0.9f);
        // The next scene builds a new AudioSource with the same clip, starts it at the time the
        // last one reached and keeps it playing.
        Host.Click("Play");
        AudioSource next = Camera.main.audio;
        Assert.NotSame(music, next);
        Assert.Equal("music " + (track + 1), next.clip.name);
        Assert.Equal(time, next.time);
        Assert.True(next.isPlaying);
        // The music is chosen only once per run, so this load reads the overwritten preference
        // instead of choosing again. With track 0 stored as 1, the clip becomes "music 2".
        PlayerPrefs.SetInt(Constants.PLAYER_PREF_BACKGROUND_MUSIC_NUMBER, 1 - track);
        Host.Load("MainMenu");
        Assert.Equal("music " + (2 - track), Camera.main.audio.clip.name);
    }

    [Fact]
    public void PickingAPonyStoresItAndLeadsToBathingOrDressUp()
    {
        Host.Load("CharacterSelection");
        // Picking Pony 2 stores 2 and plays the pick sound and the go-back animation. The scene
        // changes only when the clip's Goto_Scene1 event arrives, and it leads to BathingScene.
        Host.Click("Pony 2");
        Assert.Equal(2, PlayerPrefs.GetInt(Constants.PLAYER_PREF_CHARACTER));
        Assert.Equal(1, Printed("Main Camera plays pick"));
        Assert.Equal(1, Printed("Character Selection plays CharacterGoBackAnimation"));
        Host.Events(Host.Find("Character Selection"), "Goto_Scene1");
        Assert.Equal("BathingScene", Engine.Scene);
        Host.Load("CharacterSelection");
        // The dress-up shortcut stores pony 1 and loads DressUpScene straight away.
        Host.Click("Dress Up 1");
        Assert.Equal(1, PlayerPrefs.GetInt(Constants.PLAYER_PREF_CHARACTER));
        Assert.Equal("DressUpScene", Engine.Scene);
    }
}
