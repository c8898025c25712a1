// Stand-in for the Unity 4 engine (UnityEngine, UnityEngine.UI, UnityEngine.EventSystems): the members the
// game's scripts call, the engine's player loop (Engine), and what a host needs to drive it. It draws nothing
// and plays no sound: art and sounds are named placeholders, and what would be heard or seen is printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // The player loop: the scenes in the build, the loaded scene's objects, and one frame at a time.
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static string Scene;
        public static bool Quit;
        internal static string pendingLevel;
        internal static bool building;

        // Destroys the scene's objects, builds the named scene, then wakes its active objects (Awake, OnEnable).
        public static void Load(string name)
        {
            foreach (GameObject obj in Objects.ToArray())
            {
                Object.Destroy(obj);
            }
            Scene = name;
            Console.WriteLine("-- scene " + name);
            building = true;
            Scenes[name]();
            building = false;
            foreach (GameObject obj in Objects.ToArray())
            {
                if (obj.activeSelf)
                {
                    obj.Wake();
                }
            }
        }

        // One frame: Start where due, Update, LateUpdate, the playing sounds go on, then a level asked for loads.
        public static void Step(float deltaTime = 0.1f)
        {
            Time.deltaTime = deltaTime;
            Each<MonoBehaviour>(b => { if (!b.started) { b.started = true; b.Call("Start"); } });
            Each<MonoBehaviour>(b => { if (b.started) b.Call("Update"); });
            Each<MonoBehaviour>(b => { if (b.started) b.Call("LateUpdate"); });
            Each<AudioSource>(s => { if (s.isPlaying) s.time += deltaTime; });
            Input.EndFrame();
            if (pendingLevel != null)
            {
                string name = pendingLevel;
                pendingLevel = null;
                Load(name);
            }
        }

        static void Each<T>(Action<T> act) where T : Component
        {
            foreach (GameObject obj in Objects.ToArray())
            {
                foreach (T component in obj.components.OfType<T>().ToArray())
                {
                    if (obj.activeSelf && !obj.destroyed)
                    {
                        act(component);
                    }
                }
            }
        }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        /// <summary>
        /// Destroys at once, removing the object from the scene and calling OnDestroy on woken
        /// scripts; Unity defers destruction to the end of the frame. Only a GameObject is accepted
        /// here, and a component fails the cast, where Unity would remove just that component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            gameObject.destroyed = true;
            Engine.Objects.Remove(gameObject);
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
            {
                if (behaviour.awake)
                {
                    behaviour.Call("OnDestroy");
                }
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public Animation animation => GetComponent<Animation>();

        // A Transform added replaces the object's own, as a UI object's RectTransform does.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is Transform)
            {
                components.Remove(transform);
                transform = component as Transform;
            }
            components.Add(component);
            if (activeSelf && !Engine.building && component is MonoBehaviour)
            {
                (component as MonoBehaviour).Wake();
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            bool wake = value && !activeSelf && !Engine.building;
            activeSelf = value;
            if (wake)
            {
                Wake();
            }
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }

        // For what the engine delivers: trigger enter and exit, a clip's animation events.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no script has is skipped silently; by default, Unity's SendMessage
            // logs an error when nothing receives the message.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                behaviour.Call(methodName, value);
            }
        }

        internal void Wake()
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                behaviour.Wake();
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Animation animation => gameObject.animation;
        public AudioSource audio => gameObject.GetComponent<AudioSource>();

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Call("Awake");
            }
            Call("OnEnable");
        }

        internal void Call(string method, object value = null)
        {
            MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null)
            {
                object[] args = info.GetParameters().Length == 0 ? null : new[] { value };
                info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 TransformPoint(Vector3 point)
        {
            // Applies position and scale only; Unity's TransformPoint also applies rotation and
            // the parents' transforms.
            return new Vector3(position.x + point.x * localScale.x, position.y + point.y * localScale.y, position.z + point.z * localScale.z);
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// A fixed width of 100 for every object; in Unity the rect follows the anchors and the
        /// size.
        /// </summary>
        public Rect rect = new Rect { width = 100 };
    }

    public struct Rect
    {
        public float width;
    }

    // A screen-space canvas: a screen point and a world point are the same.
    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2((screenPoint.x - rect.position.x) / rect.localScale.x, (screenPoint.y - rect.position.y) / rect.localScale.y);
            return true;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class HideInInspector : Attribute
    {
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    // The host sets the mouse and taps keys (pressed and released within the frame).
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool mouseButton;
        public static KeyCode tappedKey;
        static bool mouseWasDown;

        public static bool GetKeyDown(KeyCode key) => tappedKey == key;
        /// <summary>
        /// For a tapped key this is true in the same frame as GetKeyDown; in Unity a key's down and
        /// up come in different frames.
        /// </summary>
        public static bool GetKeyUp(KeyCode key) => tappedKey == key;
        /// <summary>
        /// The button number is ignored, so every mouse button reads the same state, unlike Unity.
        /// </summary>
        public static bool GetMouseButton(int button) => mouseButton;
        public static bool GetMouseButtonDown(int button) => mouseButton && !mouseWasDown;

        internal static void EndFrame()
        {
            tappedKey = KeyCode.None;
            mouseWasDown = mouseButton;
        }
    }

    public static class Application
    {
        // The level loads at the end of the frame; one not in the build is reported and the scene stays.
        public static void LoadLevel(string name)
        {
            if (Engine.Scenes.ContainsKey(name))
            {
                Engine.pendingLevel = name;
            }
            else
            {
                Console.WriteLine("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
            }
        }

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Engine.Quit = true;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory for this run only, and only ints are kept; Unity saves PlayerPrefs
        /// between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static bool HasKey(string key) => ints.ContainsKey(key);
        public static void DeleteAll() => ints.Clear();
    }

    public class Camera : Component
    {
        public static Camera main => Engine.Objects.Where(o => o.activeSelf && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class Canvas : Component
    {
        public Camera worldCamera;
    }

    public class AudioClip : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f, time;
        /// <summary>
        /// Stays true until Stop, since no clip ever ends here; in Unity it turns false when a clip
        /// that does not loop finishes.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine(gameObject.name + " plays " + clip.name);
        }

        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => Console.WriteLine(gameObject.name + " plays " + clip.name);
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    // Plays no clip: a clip's events and its end are delivered by the host (GameObject.SendMessage).
    public class Animation : Component
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        /// <summary>
        /// True from Play until Stop, as no clip ends here; in Unity it turns false when the clip
        /// finishes.
        /// </summary>
        public bool isPlaying => playing != null;
        public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();

        public void Play() => Play("its clip");

        public void Play(string animation)
        {
            playing = animation;
            Console.WriteLine(gameObject.name + " plays " + animation);
        }

        public void Stop() => playing = null;
    }

    public class ParticleSystem : Component
    {
        public void Play() => Console.WriteLine(gameObject.name + " plays");
    }

    public class Collider2D : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : Component
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            Action listeners;

            public void AddListener(Action call) => listeners += call;
            public void Invoke() => listeners?.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Component
    {
        public static EventSystem current;
        public GameObject currentSelectedGameObject;
        public bool pointerOverGameObject;

        public EventSystem()
        {
            current = this;
        }

        public bool IsPointerOverGameObject() => pointerOverGameObject;
    }
}
