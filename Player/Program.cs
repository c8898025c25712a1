// The play: from the main menu (or the scene named on the command line) it plays each scene as a player
// would, printing what it does and what changed, until the game quits or a scene leads nowhere new.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Play routines keyed by scene name; Main looks up the current scene here, so a scene without
    /// an entry (such as AdonScene, which Scenes registers) ends the play. Scene1 and
    /// FaceCleanScene share CleanScene, which tells body from face by the script's cleanFace flag.
    /// </summary>
    static readonly Dictionary<string, Action> plays = new Dictionary<string, Action>
    {
        { "MainMenu", MainMenu },
        { "CharacterSelection", CharacterSelection },
        { "BathingScene", BathingScene },
        { "WashingScene", WashingScene },
        { "DryerScene", DryerScene },
        { "DressUpScene", DressUpScene },
        { "Scene1", CleanScene },
        { "FaceCleanScene", CleanScene },
        { "BodyCheckupScene", BodyCheckupScene },
    };
    /// <summary>
    /// Set by the first MainMenu play; when a later scene leads back to the menu, that play taps
    /// Escape instead of clicking Play again.
    /// </summary>
    static bool menuPlayed;

    public static void Main(string[] args)
    {
        Scenes.Register();
        // With a scene named on the command line, only that scene is played: the check below
        // breaks after its play whenever args is non-empty. Host.Load already runs one frame, so
        // the scene's Start has run before its play.
        Host.Load(args.Length > 0 ? args[0] : "MainMenu");
        while (true)
        {
            string scene = Engine.Scene;
            // The first scene must have an entry here or the lookup throws; each later scene is
            // checked below before the loop comes back.
            plays[scene]();
            // Each play ends with a step that loads any level asked for, so Engine.Scene here is
            // where the play led. The loop stops on quit, on an unchanged scene (the same play
            // would only repeat), on a one-scene run, or on a scene without a play.
            if (Engine.Quit || Engine.Scene == scene || args.Length > 0 || !plays.ContainsKey(Engine.Scene))
            {
                break;
            }
            // Engine.Load only wakes the new scene's objects; this frame runs their Start and
            // first Update before the next play reads them.
            Engine.Step();
        }
        Host.Say("the play ends in " + Engine.Scene);
    }

    static void MainMenu()
    {
        if (menuPlayed)
        {
            // A second visit to the menu leaves by Escape, so the play does not circle through the
            // scenes again.
            Host.Escape();
            return;
        }
        menuPlayed = true;
        // Four frames of 0.1 s run the menu's Start and Updates before Play's scale is printed.
        Host.Frames(4);
        Host.Say("Play pulses: its scale is " + Host.Find("Play").transform.localScale);
        Host.Click("Play");
    }

    static void CharacterSelection()
    {
        Host.Click("Pony 2");
        // Reads back what the Pony 2 click stored; the stub's PlayerPrefs gives 0 for a key never
        // set.
        Host.Say("pony stored: " + PlayerPrefs.GetInt(Constants.PLAYER_PREF_CHARACTER));
        // The scene change comes as the Goto_Scene1 clip event on the Character Selection object,
        // as the clip would deliver it.
        Host.Events(Host.Find("Character Selection"), "Goto_Scene1");
    }

    static void BathingScene()
    {
        BathingScript bathing = Object.FindObjectOfType<BathingScript>();
        // Built as a function so step and Next are read after each touch, not once here.
        Func<string> state = () => "step " + bathing.step + ", Next shown: " + bathing.NextButton.activeSelf;
        // Each tool's drag-begin handler runs before its sweep, so the script is in its begin
        // state before the first drag frame.
        bathing.OnBrushDragBegin();
        Sweep(bathing.Brush, "Leaf", bathing.OnBrushDrag, state);
        bathing.OnPluckerDragBegin();
        Sweep(bathing.Plucker, "Nail", bathing.OnPluckerDrag, state);
        Host.Click("Next");
    }

    // The tool dragged onto each object with the tag in turn, and the two touch.
    static void Sweep(GameObject tool, string tag, Action onDrag, Func<string> state)
    {
        // The targets are found once, before any touch; the count printed below searches again, so
        // it counts only those still active with the tag. For example, with three leaves, if the
        // first touch hides its leaf, it prints 2 left.
        foreach (GameObject target in GameObject.FindGameObjectsWithTag(tag))
        {
            // One drag frame at the target, then the trigger messages between tool and target with
            // another frame.
            Host.Drag(target.transform.position, onDrag);
            Host.Touch(tool, target);
            Host.Say(tool.name + " on " + target.name + ": " + GameObject.FindGameObjectsWithTag(tag).Length + " left, " + state());
        }
        // The mouse is let go once, after every target of the tag.
        Host.Release();
    }

    static void WashingScene()
    {
        WashingSceneScript washing = Object.FindObjectOfType<WashingSceneScript>();
        // The shower's clip events in order; the same run is delivered again after the shampoo.
        string[] shower = { "startwater", "StartShower", "CleanFoam", "StopShower", "OnShowerComplete" };
        Host.Events(washing.gameObject, shower);
        Host.Say("step " + washing.step);
        Host.Click("Shampoo Icon");
        Host.Click("Shampoo");
        // Rubs over the pony until step reaches 2, giving up after 100 frames; the mouse is then
        // let go either way.
        Host.DragUntil(() => washing.step == 2, Host.Find("Pony").transform.position, washing.OnShampooFoamDrag);
        Host.Say("foam " + Host.Alpha(washing.ShampooFoam).ToString("0.00") + ", step " + washing.step);
        Host.Events(washing.gameObject, shower);
        // 40 frames of 0.1 s, four seconds of game time, pass before the foam alpha and Next are
        // read.
        Host.Frames(40);
        Host.Say("foam " + Host.Alpha(washing.ShampooFoam).ToString("0.00") + ", Next shown: " + washing.NextButton.activeSelf);
        Host.Click("Next");
    }

    static void DryerScene()
    {
        DryerScene dryer = Object.FindObjectOfType<DryerScene>();
        dryer.OnTowelDragBegin();
        // The towel first, until step passes 1, then the dryer until it passes 2; each DragUntil
        // lets go of the mouse at its end.
        Host.DragUntil(() => dryer.step > 1, Host.Find("Pony").transform.position, dryer.OnTowelDrag);
        Host.Say("bubbles " + Host.Alpha(dryer.bubbles).ToString("0.00") + ", step " + dryer.step + ", progress shown: " + dryer.Progress.activeSelf);
        dryer.OnDryerDragBegin();
        Host.DragUntil(() => dryer.step > 2, Host.Find("Pony").transform.position, dryer.OnDryerDrag);
        // The dryer's drag-stop handler runs only after DragUntil has let go of the mouse.
        dryer.OnDryerDragStop();
        Host.Say("bar height " + dryer.PregressBar.transform.localScale.y.ToString("0.00") + ", Next shown: " + dryer.NextButton.activeSelf);
        Host.Click("Next");
    }

    static void DressUpScene()
    {
        // Two of the nine options are tried: each is opened, then its second item is chosen.
        foreach (int option in new[] { 1, 5 })
        {
            Host.Click("Option " + option);
            Host.Say("items panel " + option + " shown: " + Host.Find("Items Panel " + option).activeSelf);
            Host.Click("Option " + option + " Choice 2");
            Host.Say("option " + option + " item: " + Host.SpriteOf("Option " + option + " Item")
                + ", default hairs shown: " + Host.Find("Hairs").activeSelf + ", Next shown: " + Host.Find("Next").activeSelf);
        }
        Host.Click("Menu");
        Host.Click("Menu");
        Host.Click("Next");
        Host.Say("end panel shown: " + Host.Find("End Panel").activeSelf + ", options shown: " + Host.Find("Options Panel").activeSelf + ", flash shown: " + Host.Find("Flash").activeSelf);
        // Ten frames, one second of game time, pass before the flash is read again.
        Host.Frames(10);
        Host.Say("flash shown: " + Host.Find("Flash").activeSelf);
        // If Home leads to MainMenu, the menuPlayed flag makes that play leave by Escape.
        Host.Click("Home");
    }

    // Body or face clean: the spray until its clip ends, then the towel rubbed until the dirt is gone.
    static void CleanScene()
    {
        BodyCleanSceneScript clean = Object.FindObjectOfType<BodyCleanSceneScript>();
        // Scenes.CleanScene set cleanFace from the scene name, so the body and face scenes watch
        // different cleaners.
        GameObject cleaner = clean.cleanFace ? clean.FaceDirtCleaner : clean.BodyDirtCleaner;
        Vector3 body = Host.Find("Body").transform.position;
        Host.Click("Spray Icon");
        Host.Say("step " + clean.step + ", spray shown: " + clean.Spray.activeSelf);
        clean.OnSpray_TouchDown();
        // The cleaner starts at alpha 0 (Scenes.Clear); the spray is dragged over the body until
        // the alpha passes 0.2, or for at most 100 frames.
        Host.DragUntil(() => Host.Alpha(cleaner) > 0.2f, body, clean.OnSpray_Drag);
        clean.OnSpray_TouchUp();
        Host.Say("cleaner " + Host.Alpha(cleaner).ToString("0.00"));
        // SendMessage reaches every script on the object, so the scene script and its
        // SprayAnimationHandler both get the event.
        Host.Events(clean.gameObject, "OnAnimationComplete");
        Host.Say("step " + clean.step);
        Host.Click("Towel Icon");
        // One drag frame, then the towel and Body touch so the body's handler gets the trigger,
        // before the rubbing goes on.
        Host.Drag(body, clean.OnTowel_Drag);
        Host.Touch(clean.Towel, Host.Find("Body"));
        Host.DragUntil(() => clean.NextButton.activeSelf, body, clean.OnTowel_Drag);
        clean.OnTowel_EndDrag();
        Host.Say("dirt " + Host.Alpha(clean.cleanFace ? clean.FaceDirt : clean.BodyDirt).ToString("0.00") + ", Next shown: " + clean.NextButton.activeSelf);
        // Scenes gives this scene's Next button no listener, so the play leaves by Escape; if the
        // scene stays the same, Main stops.
        Host.Escape();
    }

    static void BodyCheckupScene()
    {
        BodyCheckupSceneScript checkup = Object.FindObjectOfType<BodyCheckupSceneScript>();
        // Read twice: while the stethoscope is held on the pony and after it is lifted.
        Action heart = () => Host.Say("heartbeat playing: " + checkup.HeatBeatSound.isPlaying + ", music volume " + checkup.audioSource.volume);
        Host.Click("Thermometer Icon");
        Host.Click("Stethoscope Icon");
        Host.Say("step " + checkup.step + ", stethoscope shown: " + checkup.Sthetoscope.activeSelf);
        checkup.OnSthetoscope_TouchDown();
        Host.Drag(Host.Find("Pony").transform.position, checkup.OnSthetoscope_Drag);
        heart();
        checkup.OnSthetoscope_TouchUp();
        // The mouse is let go only after the touch-up handler has run.
        Host.Release();
        heart();
        Host.Events(checkup.gameObject, "SceneCompleted");
        Host.Say("Next shown: " + checkup.NextButton.activeSelf);
        Host.Escape();
    }
}
