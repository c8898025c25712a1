using UnityEngine;

public class ClickSoundHandler : MonoBehaviour {

    public AudioClip clickSound;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Uses the main camera's AudioSource; PlayOneShot layers the click over the background music
    /// without replacing its clip.
    /// </summary>
    public void PlayClickSound()
    {
        Camera.main.audio.PlayOneShot(clickSound);
    }
}
