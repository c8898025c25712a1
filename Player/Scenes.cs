// The scenes' content, as the scene files would hold it: each scene's objects, their components and the
// fields the Inspector sets, with named placeholders for art and sound. Buttons are wired as in the scenes.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static AudioSource music;
    static Canvas canvas;
    static CanvasInputHandler input;

    public static void Register()
    {
        Engine.Scenes["MainMenu"] = MainMenu;
        Engine.Scenes["CharacterSelection"] = CharacterSelection;
    }

    static void MainMenu()
    {
        Common();
        MainMenuScene menu = With<MainMenuScene>("Main Menu");
        menu.playButton = Button("Play", input.GoTo_ChracterSelection);
        menu.feedbackButton = Button("Feedback", input.OnFeedbackButtonClick);
    }

    static void CharacterSelection()
    {
        Common();
        CharacterSelectionScene selection = With<CharacterSelectionScene>("Character Selection");
        selection.gameObject.AddComponent<Animation>();
        selection.ClickSound = Sound("pick");
        for (int n = 1; n <= 2; n++)
        {
            int pony = n;
            Button("Pony " + pony, () => selection.SetCharacter(pony));
            Button("Dress Up " + pony, () => input.GoTo_DressupScene(pony));
        }
    }

    // In every scene: the main camera with the music, the click sound, and the canvas with its buttons' handler.
    static void Common()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        music = camera.AddComponent<AudioSource>();
        camera.AddComponent<ClickSoundHandler>().clickSound = Sound("click");
        camera.AddComponent<ContinuesBackgroundMusic>().backgroundMusics = new[] { Sound("music 1"), Sound("music 2") };
        canvas = With<Canvas>("Canvas");
        canvas.worldCamera = camera.AddComponent<Camera>();
        input = canvas.gameObject.AddComponent<CanvasInputHandler>();
    }

    // A UI object with its placeholder art.
    static GameObject Obj(string name, bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.AddComponent<RectTransform>();
        obj.AddComponent<Image>().sprite = Art(name);
        obj.SetActive(active);
        return obj;
    }

    static T With<T>(string name, bool active = true) where T : Component, new()
    {
        return Obj(name, active).AddComponent<T>();
    }

    static GameObject Button(string name, Action onClick, bool active = true)
    {
        GameObject button = Obj(name, active);
        button.AddComponent<Button>().onClick.AddListener(onClick);
        return button;
    }

    static Sprite Art(string name)
    {
        return new Sprite { name = name };
    }

    static AudioClip Sound(string name)
    {
        return new AudioClip { name = name };
    }
}
