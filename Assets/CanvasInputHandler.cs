/*
 * Handles button presses that move between scenes, most of them playing the shared click sound
 * first. Before several loads it stores the current background music position in
 * Constants.backgroungMusicTime. ContinuesBackgroundMusic reads that value in the next scene's
 * Awake to resume the track at the same point.
 */
using UnityEngine;

public class CanvasInputHandler : MonoBehaviour
{
    private ClickSoundHandler clickSoundHandler;

	// Use this for initialization
	void Start () {
        // Looked up once; every click method here needs a ClickSoundHandler to exist in the scene.
        clickSoundHandler = FindObjectOfType<ClickSoundHandler>();
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void GoTo_MainMenu()
    {
        clickSoundHandler.PlayClickSound();
        Application.LoadLevel("MainMenu");
    }
    public void GoTo_AdonScene()
    {
        clickSoundHandler.PlayClickSound();
        Application.LoadLevel("AdonScene");
    }
    public void GoTo_ChracterSelection()
    {
        Constants.backgroungMusicTime = Camera.main.audio.time;
        Application.LoadLevel("CharacterSelection");
    }
    public void GoTo_DressupScene(int character_number)
    {
        clickSoundHandler.PlayClickSound();
        Constants.backgroungMusicTime = Camera.main.audio.time;
        
        // Needs a CharacterSelectionScene component in the current scene. It writes the chosen
        // number to PlayerPrefs, where CharacterSettings picks it up in its Start.
        FindObjectOfType<CharacterSelectionScene>().SetCharacter(character_number);
        Application.LoadLevel("DressUpScene");
        
    }
    public void OnFeedbackButtonClick()
    {
        clickSoundHandler.PlayClickSound();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.vellazo.ponymakeover");
    }
    public void OnReplayButtonClick()
    {
        clickSoundHandler.PlayClickSound();
        Application.LoadLevel("CharacterSelection");
    }
    public void OnMenuButtonPressed()
    {
        clickSoundHandler.PlayClickSound();
        Debug.Log("Menu Button Pressed");
        // Opening and closing the menu is left to whichever TopMenuHandler is found in the scene.
        FindObjectOfType<TopMenuHandler>().OnMenuButtonPressed();
    }
    public void PlayClickSound()
    {
        clickSoundHandler.PlayClickSound();
    }
    public void Goto_DryerScene()
    {
        Constants.backgroungMusicTime = Camera.main.audio.time;
        Application.LoadLevel("DryerScene");
    }
    public void Goto_BathingScene()
    {
        Constants.backgroungMusicTime = Camera.main.audio.time;
        Application.LoadLevel("BathingScene");
    }
    public void Goto_WashingScene()
    {
        Constants.backgroungMusicTime = Camera.main.audio.time;
        Application.LoadLevel("WashingScene");
    }
    public void Goto_DressUpScene()
    {
        Constants.backgroungMusicTime = Camera.main.audio.time;
        Application.LoadLevel("DressUpScene");
    }
    public void GameOver()
    {
    }
}
