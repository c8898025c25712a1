/*
 * Drives the character selection scene: it saves the chosen number to PlayerPrefs and plays a
 * click and the go-back animation, and Goto_Scene1 loads BathingScene.
 */
using UnityEngine;

public class CharacterSelectionScene : MonoBehaviour
{
    public AudioClip ClickSound;
    // Use this for initialization
    void Start()
    {
        MoPub.requestInterstitialAd(MoPubAdUnitIds._interstitialAdUnit, string.Empty);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenu");
        }
    }

    public void SetCharacter(int characterNumber)
    {
        // Numbers start at 1, because CharacterSettings indexes Ponies with the number minus 1.
        PlayerPrefs.SetInt(Constants.PLAYER_PREF_CHARACTER, characterNumber);
        
        Camera.main.audio.PlayOneShot(ClickSound);
        animation.Play("CharacterGoBackAnimation");
    }

     public void Goto_Scene1()
     {
         Application.LoadLevel("BathingScene");
     }
}
