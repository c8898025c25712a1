// The host's hands: it loads scenes, runs frames and acts as a player would, printing each act.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Load(string scene)
    {
        Engine.Load(scene);
        Engine.Step();
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Step();
        }
    }

    public static GameObject Find(string name)
    {
        return Engine.Objects.First(o => o.name == name);
    }

    public static float Alpha(GameObject obj)
    {
        return obj.GetComponent<Image>().color.a;
    }

    public static string SpriteOf(string name)
    {
        return Find(name).GetComponent<Image>().sprite.name;
    }

    public static void Say(string text)
    {
        Console.WriteLine("> " + text);
    }

    // A hidden button cannot be clicked.
    public static void Click(string name)
    {
        GameObject button = Find(name);
        Say("click " + name + (button.activeSelf ? "" : ": hidden"));
        if (button.activeSelf)
        {
            button.GetComponent<Button>().onClick.Invoke();
        }
        Engine.Step();
    }

    public static void Escape()
    {
        Say("Escape");
        Input.tappedKey = KeyCode.Escape;
        Engine.Step();
    }

    // One frame of a drag: the mouse held at a point while the drag's handler runs.
    public static void Drag(Vector3 at, Action onDrag)
    {
        Input.mousePosition = at;
        Input.mouseButton = true;
        onDrag();
        Engine.Step();
    }

    // Drags frame after frame until it is done (or a hundred frames pass), then lets go.
    public static void DragUntil(Func<bool> done, Vector3 at, Action onDrag)
    {
        for (int i = 0; i < 100 && !done(); i++)
        {
            Drag(at, onDrag);
        }
        Release();
    }

    public static void Release()
    {
        Input.mouseButton = false;
        Engine.Step();
    }

    // Two objects touch: the engine's trigger message to each.
    public static void Touch(GameObject a, GameObject b)
    {
        a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
        b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
        Engine.Step();
    }

    // A clip's events, as the engine delivers them when the clip reaches each.
    public static void Events(GameObject obj, params string[] events)
    {
        foreach (string name in events)
        {
            Say(obj.name + " clip event " + name);
            obj.SendMessage(name);
            Engine.Step();
        }
    }
}
