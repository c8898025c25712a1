/*
 * Starts an endless linear ping-pong iTween scale of this object between its current size and
 * scale on x and y, using the inspector's scale and speed values.
 */
using UnityEngine;

public class ScaleItween : MonoBehaviour {

    public float scale = 1.1f;
    public float speed = 0.3f;

    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", scale, "y", scale,
                                               "easeType", iTween.EaseType.linear,
                                               "loopType", iTween.LoopType.pingPong,
                                               "time", 0.8f,
                                               "speed", speed
                                              ));

    }

    void Update()
    {
       
    }
}
