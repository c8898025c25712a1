// The scenes' content, as the scene files would hold it: each scene's objects, their components and the
// fields the Inspector sets, with named placeholders for art and sound. Buttons are wired as in the scenes.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Common sets these at the start of each scene build, and the parts built after it read them.
    /// Load destroys the last scene's objects, so each build makes fresh ones.
    /// </summary>
    static AudioSource music;
    static Canvas canvas;
    static CanvasInputHandler input;

    /// <summary>
    /// Must run before the first Host.Load, which looks up the scene by name in Engine.Scenes.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes["MainMenu"] = MainMenu;
        Engine.Scenes["CharacterSelection"] = CharacterSelection;
        Engine.Scenes["BathingScene"] = BathingScene;
        Engine.Scenes["WashingScene"] = WashingScene;
        Engine.Scenes["DryerScene"] = DryerScene;
        Engine.Scenes["DressUpScene"] = DressUpScene;
        // Both clean scenes share one builder; the flag picks face or body.
        Engine.Scenes["Scene1"] = () => CleanScene(false);
        Engine.Scenes["FaceCleanScene"] = () => CleanScene(true);
        Engine.Scenes["BodyCheckupScene"] = BodyCheckupScene;
        // The add-on scene is the dress-up scene plus two objects; Program has no play for it, so
        // reaching it ends the play.
        Engine.Scenes["AdonScene"] = () =>
        {
            DressUpScene();
            Obj("Add-on 1");
            Obj("Add-on 2");
        };
    }

    static void MainMenu()
    {
        Common();
        MainMenuScene menu = With<MainMenuScene>("Main Menu");
        // Common must run first because it sets input. Binding input.GoTo_ChracterSelection on a
        // null input would throw, and on the last scene's handler it would wire the button to a
        // destroyed object.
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
            // A for loop keeps one variable for all its passes, so lambdas closing over n would
            // all see 3 once the loop ends; the copy gives each pony's buttons their own 1 or 2.
            int pony = n;
            Button("Pony " + pony, () => selection.SetCharacter(pony));
            Button("Dress Up " + pony, () => input.GoTo_DressupScene(pony));
        }
    }

    static void BathingScene()
    {
        // The selector picks the Next target from the canvas handler that Common has just made.
        BathingScript bathing = CareScript<BathingScript>(h => h.Goto_WashingScene);
        bathing.Brush = Collider("Brush");
        bathing.Brush.AddComponent<leafColloiderHandler>();
        bathing.Plucker = Collider("Plucker");
        // The plucker's handler gets two sprites, the default one and the closed one.
        NailColloiderHandler plucker = bathing.Plucker.AddComponent<NailColloiderHandler>();
        plucker.PluckerDefaultSprite = Art("Plucker");
        plucker.Plucker2Sprite = Art("Plucker closed");
        // Three leaves and three nails, each with a collider, for the brush and the plucker to
        // reach.
        Tagged("Leaf");
        Tagged("Nail");
    }

    static void WashingScene()
    {
        WashingSceneScript washing = CareScript<WashingSceneScript>(h => h.Goto_DryerScene);
        washing.gameObject.AddComponent<Animation>();
        // The shampoo button, blob, hand and progress start hidden, and the foam starts at alpha
        // 0.
        washing.Shampoo = Button("Shampoo", washing.OnShampooClick, false);
        washing.ShampooIcon = Button("Shampoo Icon", washing.OnShampooIconClick);
        washing.ShampooBlob = Obj("Shampoo Blob", false);
        washing.ShampooFoam = Clear("Shampoo Foam");
        washing.HandIndicator = Obj("Hand", false);
        washing.Progress = Obj("Progress", false);
        washing.PregressBar = Obj("Progress Bar");
        washing.waterparticles = With<ParticleSystem>("Water");
        washing.waterSound = Source("Shower");
    }

    static void DryerScene()
    {
        DryerScene dryer = CareScript<DryerScene>(h => h.Goto_DressUpScene);
        dryer.Towel = Obj("Towel");
        dryer.Dryer = Obj("Dryer");
        dryer.Progress = Obj("Progress", false);
        dryer.PregressBar = Obj("Progress Bar");
        // The bar starts with a y-scale of 0; the play prints this height after drying.
        dryer.PregressBar.transform.localScale = new Vector3(1, 0, 1);
        dryer.bubbles = Obj("Bubbles");
        dryer.TowelSound = Source("Towel Sound");
        dryer.DryerSound = Source("Dryer Sound");
    }

    // Body clean, or face clean with cleanFace: the spray, then the towel rubbed over the pony.
    static void CleanScene(bool face)
    {
        // Clean scenes have no Next target: the button gets a null listener, so clicking it does
        // nothing.
        BodyCleanSceneScript clean = CareScript<BodyCleanSceneScript>(h => null);
        // Exactly one of the two flags is set.
        clean.cleanBody = !face;
        clean.cleanFace = face;
        clean.gameObject.AddComponent<Animation>();
        clean.gameObject.AddComponent<SprayAnimationHandler>();
        clean.TowelSound = Source("Towel Sound");
        clean.SpraySound = Source("Spray Sound");
        clean.Towel = Collider("Towel");
        clean.Towel.AddComponent<Animation>();
        // The towel has a collider but starts hidden.
        clean.Towel.SetActive(false);
        clean.Spray = With<Animation>("Spray", false).gameObject;
        clean.BodyDirt = Obj("Body Dirt");
        clean.FaceDirt = Obj("Face Dirt");
        clean.BodyDirtCleaner = Clear("Body Dirt Cleaner");
        clean.FaceDirtCleaner = Clear("Face Dirt Cleaner");
        clean.HandIndicator = Obj("Hand", false);
        clean.sprayIcon = Button("Spray Icon", clean.OnSprayIconClick);
        clean.TowelIcon = Button("Towel Icon", clean.OnTowelIconClick);
        // The body's collider and handler receive the towel's trigger message.
        Collider("Body").AddComponent<CharacterBodyColloisionHandler>();
    }

    static void BodyCheckupScene()
    {
        BodyCheckupSceneScript checkup = CareScript<BodyCheckupSceneScript>(h => null);
        checkup.gameObject.AddComponent<Animation>();
        checkup.HeatBeatSound = Source("Heartbeat");
        checkup.HeartMeter = Obj("Heart Meter", false);
        checkup.HeartMeterDefault = Obj("Heart Meter Default");
        checkup.Thermometer = Obj("Thermometer", false);
        checkup.Sthetoscope = With<Animation>("Stethoscope", false).gameObject;
        checkup.thermometerIcon = Button("Thermometer Icon", checkup.OnThermometerIconClick);
        checkup.SthetoscopeIcon = Button("Stethoscope Icon", checkup.OnSthetoscopeIconClick);
    }

    // Nine options, each with its icon, its items panel, its slot on the pony and three items to choose.
    static void DressUpScene()
    {
        Common();
        Ponies();
        GamePlayScript play = With<GamePlayScript>("Game Play");
        // The end script shares the Game Play object; the option buttons' handler goes on the
        // canvas next to CanvasInputHandler.
        GameEndScript end = play.gameObject.AddComponent<GameEndScript>();
        CanvasInputHandler_GamePlay buttons = canvas.gameObject.AddComponent<CanvasInputHandler_GamePlay>();
        for (int k = 1; k <= 9; k++)
        {
            // Copied for the same reason as in the ponies' loop, so each button keeps its own
            // number.
            int option = k;
            Button("Option " + k, () => buttons.OnOptionPressed(option));
            // Fields are found by name, so k = 5 sets option5_item. For a name that GamePlayScript
            // lacks, GetField gives null and the SetValue call throws.
            typeof(GamePlayScript).GetField("option" + k + "_item").SetValue(play, Obj("Option " + k + " Item"));
            // Three placeholder sprites per option, named like option 5 item 2; the play prints
            // that name after choosing item 2.
            typeof(GamePlayScript).GetField("option" + k + "_items").SetValue(play, new[] { Art("option " + k + " item 1"), Art("option " + k + " item 2"), Art("option " + k + " item 3") });
            // One of SetOption1_Item to SetOption9_Item, found by name among the public methods.
            // Each choice button invokes it with its own number, boxed in an array made for that
            // n.
            MethodInfo choose = typeof(CanvasInputHandler_GamePlay).GetMethod("SetOption" + k + "_Item");
            for (int n = 1; n <= 3; n++)
            {
                object[] item = { n };
                Button("Option " + k + " Choice " + n, () => choose.Invoke(buttons, item));
            }
        }
        // Nine items panels, all hidden; index 0 holds panel 1.
        play.options_items_panels = Enumerable.Range(1, 9).Select(k => Obj("Items Panel " + k, false)).ToArray();
        play.hairsObj = Obj("Hairs");
        play.tailObj = Obj("Tail");
        play.SparkleAnim = With<Animation>("Sparkle");
        play.audioSource = music;
        play.SparkeSound = Sound("sparkle");
        play.clickSound = Sound("click");
        play.camSound = Sound("camera");
        play.voiceSounds = new[] { Sound("voice 1"), Sound("voice 2") };
        play.flashLayer = With<OpacityHandler>("Flash", false).gameObject;
        play.panels = new[] { With<Animation>("Options Panel").gameObject };
        // Next, Replay and Feedback start hidden; the end script's list below includes Replay and
        // Feedback.
        play.nextButton = Button("Next", buttons.OnNextButtonPressed, false);
        play.nextButton.AddComponent<ScaleItween>();
        play.playButton = Button("Replay", input.OnReplayButtonClick, false);
        play.feedbackButton = Button("Feedback", input.OnFeedbackButtonClick, false);
        // Shown at game end: the End Panel, Replay, Feedback and a Home button, all hidden until
        // then.
        end.panelsToShowOnGameEnd = new[] { Obj("End Panel", false), play.playButton, play.feedbackButton, Button("Home", buttons.OnHomeButtonPressed, false) };
        // Hidden at game end: the options panel and Next.
        end.PanelsToCloseOnGameEnd = new[] { play.panels[0], play.nextButton };
        TopMenuHandler menu = With<TopMenuHandler>("Top Menu");
        menu.gameObject.AddComponent<Animation>();
        // These clips carry only names for the Animation stub.
        menu.showMenu = new AnimationClip { name = "ShowMenu" };
        menu.hideMenu = new AnimationClip { name = "HideMenu" };
        Button("Menu", input.OnMenuButtonPressed);
        Button("Camera", buttons.OnCamButtonPressed);
        Button("Sound", buttons.OnSoundButtonPressed);
        Button("Back", buttons.OnBackButtonPressed);
        // Creating the EventSystem sets EventSystem.current in the stub.
        With<EventSystem>("EventSystem").gameObject.AddComponent<GraphicIgnoreRaycast>();
    }

    // A care scene: the common part, the pony, and the script with the fields the care scripts share set as
    // the Inspector would where the script has them; its Next button wired to what leads on.
    static T CareScript<T>(Func<CanvasInputHandler, Action> next) where T : MonoBehaviour, new()
    {
        // Every care scene begins with the camera, the canvas and the pony, so input and music are
        // set before the values below are made.
        Common();
        Ponies();
        T script = With<T>(typeof(T).Name);
        // Parallel to values: the field at index i gets value i.
        string[] fields = { "audioSource", "SparkleSound", "ClickSound", "Sparkle", "voiceSounds", "NextButton", "ArrowIndicators", "myCanvas" };
        // Every value is built whichever fields the script has, so each care scene gets a Next
        // button, a Sparkle, a Voice and two arrows as objects. next(input) reads the input that
        // Common has just set.
        object[] values = { music, Sound("sparkle"), Sound("click"), With<Animation>("Sparkle").gameObject, Voice(), Button("Next", next(input), false), Enumerable.Range(1, 2).Select(i => Obj("Arrow " + i, false)).ToArray(), canvas };
        for (int i = 0; i < fields.Length; i++)
        {
            // For a field the script lacks, GetField gives null and the ?. skips it, so each
            // script gets only the fields it declares.
            typeof(T).GetField(fields[i])?.SetValue(script, values[i]);
        }
        return script;
    }

    // The pony, with CharacterSettings holding two ponies' art.
    static void Ponies()
    {
        CharacterSettings settings = With<CharacterSettings>("Pony");
        settings.Ponies = new[] { PonyArt(1), PonyArt(2) };
        // Pony_obj is the Pony object itself. It is never moved here, so the plays drag to the
        // origin.
        settings.Pony_obj = settings.gameObject;
        settings.EyesOpen = Obj("Eyes Open");
        settings.EyesClosed = Obj("Eyes Closed", false);
        settings.EyeBrows = Obj("Eyebrows");
        settings.HairFront = Obj("Hair Front");
        settings.HairBack = Obj("Hair Back");
        settings.HairTail = Obj("Hair Tail");
    }

    static Pony PonyArt(int number)
    {
        string pony = "pony " + number + " ";
        // Six sprites per pony, named from its number, e.g. pony 2 eyes open.
        return new Pony { PonySprite = Art(pony + "body"), EyesOpenSprite = Art(pony + "eyes open"), EyesClosedSprite = Art(pony + "eyes closed"), EyeBrowsSprite = Art(pony + "eyebrows"), HairTailSprite = Art(pony + "tail"), HairFrontSprite = Art(pony + "hair front") };
    }

    static VoiceSounds Voice()
    {
        VoiceSounds voice = With<VoiceSounds>("Voice");
        voice.VoiceSoundsArray = new[] { Sound("voice 1"), Sound("voice 2") };
        return voice;
    }

    // Three objects with the tag, each with its collider, in their places on the pony.
    static void Tagged(string tag)
    {
        for (int i = 1; i <= 3; i++)
        {
            GameObject obj = Collider(tag + " " + i);
            obj.tag = tag;
            // x is 100, 200 and 300 for the three objects, all at y 300.
            obj.transform.position = new Vector3(100 * i, 300, 0);
        }
    }

    static GameObject Collider(string name)
    {
        GameObject obj = Obj(name);
        // Host.Touch looks up this Collider2D to pass with the trigger message.
        obj.AddComponent<Collider2D>();
        return obj;
    }

    // An object whose art is not seen yet.
    static GameObject Clear(string name)
    {
        GameObject obj = Obj(name);
        // White at alpha 0; the plays read this alpha to see the object appear or fade.
        obj.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        return obj;
    }

    static AudioSource Source(string name)
    {
        AudioSource source = With<AudioSource>(name);
        // The clip takes the object's name.
        source.clip = Sound(name);
        return source;
    }

    // In every scene: the main camera with the music, the click sound, and the canvas with its buttons' handler.
    static void Common()
    {
        GameObject camera = new GameObject("Main Camera");
        // Camera.main finds this object by the MainCamera tag together with the Camera added
        // below.
        camera.tag = "MainCamera";
        // The camera's AudioSource is the music that the care scripts and GamePlayScript get as
        // audioSource.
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
        // A RectTransform replaces the plain Transform, so the object's transform is a
        // RectTransform for UI code.
        obj.AddComponent<RectTransform>();
        obj.AddComponent<Image>().sprite = Art(name);
        // Objects are set active or hidden while the scene is built; Load then wakes only the
        // active ones.
        obj.SetActive(active);
        return obj;
    }

    static T With<T>(string name, bool active = true) where T : Component, new()
    {
        // The component goes on a new UI object, so that object also has an Image with art of the
        // same name.
        return Obj(name, active).AddComponent<T>();
    }

    static GameObject Button(string name, Action onClick, bool active = true)
    {
        GameObject button = Obj(name, active);
        // Host.Click invokes these listeners only while the button is active.
        button.AddComponent<Button>().onClick.AddListener(onClick);
        return button;
    }

    static Sprite Art(string name)
    {
        // Placeholders carry only a name, which the plays and the stub's prints show.
        return new Sprite { name = name };
    }

    static AudioClip Sound(string name)
    {
        return new AudioClip { name = name };
    }
}
