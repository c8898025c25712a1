/*
 * Starts the background track in each scene at the stored playback position.
 */
using UnityEngine;

public class ContinuesBackgroundMusic : MonoBehaviour {
    public AudioClip[] backgroundMusics;

    // Use this for initialization
    void Start () {
	
	}

    void Awake()
    {
        if (!Constants.isBackgroundMusicSelected)
        {
            // Random.Range with ints excludes 1000, giving 0 to 999, and the modulo reduces that
            // to a valid index: with 3 clips, 742 gives 1. An empty array divides by zero here.
            int rand = Random.Range(0, 1000) % backgroundMusics.Length;
            PlayerPrefs.SetInt(Constants.PLAYER_PREF_BACKGROUND_MUSIC_NUMBER, rand);
            // The static flag survives scene loads but not an app restart, so a new track is
            // picked once per launch and reused after that.
            Constants.isBackgroundMusicSelected = true;
        }
        int selectedMusicNumber = PlayerPrefs.GetInt(Constants.PLAYER_PREF_BACKGROUND_MUSIC_NUMBER);
        Debug.Log("Selected music number " + selectedMusicNumber);
        Debug.Log("length " + backgroundMusics.Length);
        Camera.main.audio.clip = backgroundMusics[selectedMusicNumber];
        // Resumes from the time the previous scene's handler saved, which is 0 on first launch.
        Camera.main.audio.time = Constants.backgroungMusicTime;
        Camera.main.audio.Play();
    }
    
    // Update is called once per frame
    void Update () {
	
	}

    void OnDestroy()
    {
        
    }
}
