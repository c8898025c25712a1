// The play: from the main menu (or the scene named on the command line) it plays each scene as a player
// would, printing what it does and what changed, until the game quits or a scene leads nowhere new.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    static readonly Dictionary<string, Action> plays = new Dictionary<string, Action>
    {
        { "MainMenu", MainMenu },
        { "CharacterSelection", CharacterSelection },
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
}
