// Replacement for iTween, the tweening library: ScaleTo, the one tween the scripts call, with the linear
// easing and the pingPong loop they ask for. As in iTween, the tween is a component of the tweened object:
// it scales the object each frame, and with pingPong back and forth for as long as the object lives.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }

    public enum LoopType
    {
        none,
        pingPong
    }

    Vector3 from, to;
    float duration, elapsed;
    bool pingPong;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    // Scales from the object's scale to the given x and y over "time" seconds, or at "speed" units a second.
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = target.transform.localScale;
        tween.to = new Vector3((float)args["x"], (float)args["y"], tween.from.z);
        float dx = tween.to.x - tween.from.x, dy = tween.to.y - tween.from.y;
        tween.duration = args.ContainsKey("speed") ? (float)Math.Sqrt(dx * dx + dy * dy) / (float)args["speed"] : (float)args["time"];
        tween.pingPong = Equals(args["loopType"], LoopType.pingPong);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = elapsed / duration;
        t = pingPong ? 1 - Math.Abs(t % 2 - 1) : Math.Min(t, 1);
        transform.localScale = new Vector3(Mathf.Lerp(from.x, to.x, t), Mathf.Lerp(from.y, to.y, t), from.z);
    }
}
