/*
 * Plays one random clip from VoiceSoundsArray through the main camera's AudioSource; PlayOneShot
 * lets clips overlap.
 */
using UnityEngine;

public class VoiceSounds : MonoBehaviour
{
    public AudioClip[] VoiceSoundsArray;

    void Start()
    {
       
    }

    void Update()
    {
        
    }

    public void PlayVoiceSound()
    {
        Camera.main.audio.PlayOneShot(VoiceSoundsArray[Random.Range(0, VoiceSoundsArray.Length)]);
    }
}
