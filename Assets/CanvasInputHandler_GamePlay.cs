/*
 * Forwards UI events in the gameplay scene to GamePlayScript and TopMenuHandler, both found once
 * in Start. The next, back, option and item buttons play the click sound and then delegate. The
 * camera and sound buttons also close the top menu through HideMenuDirectCall. The nine
 * SetOptionN_Item methods let each button pass a single int while GamePlayScript still receives
 * the option number.
 */
using UnityEngine;

public class CanvasInputHandler_GamePlay : MonoBehaviour
{

    private GamePlayScript gameplayScript;
    private ClickSoundHandler clickSoundHandler;
    private TopMenuHandler topMenuHandler;


    /// <summary>
    /// Local to this component and reset to true whenever the scene loads, so the first sound press
    /// in a scene stops the camera's audio.
    /// </summary>
    private bool isMusic = true;

    // Use this for initialization
    void Start()
    {
        gameplayScript = FindObjectOfType<GamePlayScript>();
        clickSoundHandler = FindObjectOfType<ClickSoundHandler>();
        topMenuHandler = FindObjectOfType<TopMenuHandler>();

    }


    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape in this scene returns to DryerScene.
            Application.LoadLevel("DryerScene");
        }
    }

    public void OnNextButtonPressed()
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.ShowNextPanel();
    }
    public void OnBackButtonPressed()
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.ShowPreviousPanel();
    }
    public void OnCamButtonPressed()
    {
        Debug.Log("Cam Button Pressed");
        topMenuHandler.HideMenuDirectCall();

        gameplayScript.PlayCameraEffect();
    }
    public void OnSoundButtonPressed()
    {
        Debug.Log("Sound Button Pressed");
        isMusic = !isMusic;
        if (isMusic)
        {
            Camera.main.audio.Play();
        }
        else
        {
            Camera.main.audio.Stop();
        }
        topMenuHandler.HideMenuDirectCall();
    }
    public void OnHomeButtonPressed()
    {
        Debug.Log("Home Button Pressed");
        // Unlike the other handlers, this one routes the click through GamePlayScript rather than
        // ClickSoundHandler.
        gameplayScript.PlayClickSound();
        Application.LoadLevel("MainMenu");
    }
    public void OnOptionPressed(int optionNumber)
    {
        Debug.Log("Option Number " + optionNumber + " pressed");
        clickSoundHandler.PlayClickSound();
        gameplayScript.OnOptionIconPressed(optionNumber);
    }

    public void SetOption1_Item(int item_number)
    {
        clickSoundHandler.PlayClickSound();
        // Handles item presses from option 1's buttons; item_number is passed through unchanged.
        gameplayScript.SetOption_item(1, item_number);
    }
    public void SetOption2_Item(int item_number)
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.SetOption_item(2, item_number);
    }
    public void SetOption3_Item(int item_number)
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.SetOption_item(3, item_number);
    }

    public void SetOption4_Item(int item_number)
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.SetOption_item(4, item_number);
    }
    public void SetOption5_Item(int item_number)
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.SetOption_item(5, item_number);
    }
    public void SetOption6_Item(int item_number)
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.SetOption_item(6, item_number);
    }

    public void SetOption7_Item(int item_number)
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.SetOption_item(7, item_number);
    }
    public void SetOption8_Item(int item_number)
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.SetOption_item(8, item_number);
    }
    public void SetOption9_Item(int item_number)
    {
        clickSoundHandler.PlayClickSound();
        gameplayScript.SetOption_item(9, item_number);
    }
    public void OnAdonDrag(GameObject obj)
    {
        
        // Sets the world position straight to the pointer's screen coordinates. These line up only
        // where UI units equal screen pixels, as on a screen space overlay canvas.
        obj.transform.position = Input.mousePosition;

    }
}
