/*
 * Fades this Image from opaque white to transparent each time the object is enabled, then
 * deactivates it so the next enable replays the fade.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpacityHandler : MonoBehaviour {

    public float initialValue = 1f;
    public float speed = 3f;

    void Start()
    {
       
    }

    void OnEnable()
    {
        gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);
    }

    void Update()
    { 
        // Each frame keeps 1 - Time.deltaTime*speed of the alpha; with speed 3 at 60 fps that is
        // 0.95 per frame, reaching below 0.1 after about 45 frames.
        gameObject.GetComponent<Image>().color = new Color(1, 1, 1, Mathf.Lerp(gameObject.GetComponent<Image>().color.a, 0f, Time.deltaTime * speed));
        if (gameObject.GetComponent<Image>().color.a < .1f)
        {
            gameObject.SetActive(false);
        }
    }
}
