// The play: from the main menu (or the scene named on the command line) it plays each scene as a player
// would, printing what it does and what changed, until the game quits or a scene leads nowhere new.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Program
{
    static readonly Dictionary<string, Action> plays = new Dictionary<string, Action>
    {
        { "MainMenu", MainMenu },
        { "CharacterSelection", CharacterSelection },
        { "BathingScene", BathingScene },
        { "WashingScene", WashingScene },
        { "DryerScene", DryerScene },
        { "DressUpScene", DressUpScene },
    };
    static bool menuPlayed;

    public static void Main(string[] args)
    {
        Scenes.Register();
        Host.Load(args.Length > 0 ? args[0] : "MainMenu");
        while (true)
        {
            string scene = Engine.Scene;
            plays[scene]();
            if (Engine.Quit || Engine.Scene == scene || args.Length > 0 || !plays.ContainsKey(Engine.Scene))
            {
                break;
            }
            Engine.Step();
        }
        Host.Say("the play ends in " + Engine.Scene);
    }

    static void MainMenu()
    {
        if (menuPlayed)
        {
            Host.Escape();
            return;
        }
        menuPlayed = true;
        Host.Frames(4);
        Host.Say("Play pulses: its scale is " + Host.Find("Play").transform.localScale);
        Host.Click("Play");
    }

    static void CharacterSelection()
    {
        Host.Click("Pony 2");
        Host.Say("pony stored: " + PlayerPrefs.GetInt(Constants.PLAYER_PREF_CHARACTER));
        Host.Events(Host.Find("Character Selection"), "Goto_Scene1");
    }

    static void BathingScene()
    {
        BathingScript bathing = Object.FindObjectOfType<BathingScript>();
        Func<string> state = () => "step " + bathing.step + ", Next shown: " + bathing.NextButton.activeSelf;
        bathing.OnBrushDragBegin();
        Sweep(bathing.Brush, "Leaf", bathing.OnBrushDrag, state);
        bathing.OnPluckerDragBegin();
        Sweep(bathing.Plucker, "Nail", bathing.OnPluckerDrag, state);
        Host.Click("Next");
    }

    // The tool dragged onto each object with the tag in turn, and the two touch.
    static void Sweep(GameObject tool, string tag, Action onDrag, Func<string> state)
    {
        foreach (GameObject target in GameObject.FindGameObjectsWithTag(tag))
        {
            Host.Drag(target.transform.position, onDrag);
            Host.Touch(tool, target);
            Host.Say(tool.name + " on " + target.name + ": " + GameObject.FindGameObjectsWithTag(tag).Length + " left, " + state());
        }
        Host.Release();
    }

    static void WashingScene()
    {
        WashingSceneScript washing = Object.FindObjectOfType<WashingSceneScript>();
        string[] shower = { "startwater", "StartShower", "CleanFoam", "StopShower", "OnShowerComplete" };
        Host.Events(washing.gameObject, shower);
        Host.Say("step " + washing.step);
        Host.Click("Shampoo Icon");
        Host.Click("Shampoo");
        Host.DragUntil(() => washing.step == 2, Host.Find("Pony").transform.position, washing.OnShampooFoamDrag);
        Host.Say("foam " + Host.Alpha(washing.ShampooFoam).ToString("0.00") + ", step " + washing.step);
        Host.Events(washing.gameObject, shower);
        Host.Frames(40);
        Host.Say("foam " + Host.Alpha(washing.ShampooFoam).ToString("0.00") + ", Next shown: " + washing.NextButton.activeSelf);
        Host.Click("Next");
    }

    static void DryerScene()
    {
        DryerScene dryer = Object.FindObjectOfType<DryerScene>();
        dryer.OnTowelDragBegin();
        Host.DragUntil(() => dryer.step > 1, Host.Find("Pony").transform.position, dryer.OnTowelDrag);
        Host.Say("bubbles " + Host.Alpha(dryer.bubbles).ToString("0.00") + ", step " + dryer.step + ", progress shown: " + dryer.Progress.activeSelf);
        dryer.OnDryerDragBegin();
        Host.DragUntil(() => dryer.step > 2, Host.Find("Pony").transform.position, dryer.OnDryerDrag);
        dryer.OnDryerDragStop();
        Host.Say("bar height " + dryer.PregressBar.transform.localScale.y.ToString("0.00") + ", Next shown: " + dryer.NextButton.activeSelf);
        Host.Click("Next");
    }

    static void DressUpScene()
    {
        foreach (int option in new[] { 1, 5 })
        {
            Host.Click("Option " + option);
            Host.Say("items panel " + option + " shown: " + Host.Find("Items Panel " + option).activeSelf);
            Host.Click("Option " + option + " Choice 2");
            Host.Say("option " + option + " item: " + Host.Find("Option " + option + " Item").GetComponent<UnityEngine.UI.Image>().sprite.name
                + ", default hairs shown: " + Host.Find("Hairs").activeSelf + ", Next shown: " + Host.Find("Next").activeSelf);
        }
        Host.Click("Menu");
        Host.Click("Menu");
        Host.Click("Next");
        Host.Say("end panel shown: " + Host.Find("End Panel").activeSelf + ", options shown: " + Host.Find("Options Panel").activeSelf + ", flash shown: " + Host.Find("Flash").activeSelf);
        Host.Frames(10);
        Host.Say("flash shown: " + Host.Find("Flash").activeSelf);
        Host.Click("Home");
    }
}
