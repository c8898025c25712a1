/*
 * Drives the dress-up screen. Tapping an option icon opens that option's item panel. Choosing an
 * item swaps the matching slot's sprite, plays a sparkle with a sound and sometimes a voice clip,
 * and shows the next button. Start requests an interstitial ad, finds GameEndScript on this object
 * and the click-sound and top-menu handlers in the scene, then activates the panel for
 * currentStep. Most handlers first close the top menu through TopMenuHandler.HideMenuDirectCall,
 * and the next button ends the game with a camera flash instead of advancing panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayScript : MonoBehaviour
{
	void Start ()
	{
		MoPub.requestInterstitialAd (MoPubAdUnitIds._interstitialAdUnit, string.Empty);

		// These lookups must finish before any button handler runs, because the handlers call into
		// them directly.
		gameEndScript = gameObject.GetComponent<GameEndScript>();
		clickSoundHandler = FindObjectOfType<ClickSoundHandler>();
		topMenuHandler = FindObjectOfType<TopMenuHandler> ();

		SetCurrentPanel();
	}

	void Update(){

        // Escape goes back to the dryer scene when the key is released.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Application.LoadLevel("DryerScene");
        }
    }
	
	public Sprite [] characters; 
	
	public GameObject character;
	public GameObject hairsObj;
	public GameObject tailObj;
	public GameObject option1_item;
	public GameObject option2_item;
	public GameObject option3_item;
	public GameObject option4_item;
	public GameObject option5_item;
	public GameObject option6_item;
	public GameObject option7_item;
	public GameObject option8_item;
	public GameObject option9_item;

	
	public void InitializeCharacter()
	{
		// GetInt returns 0 when the key is unset, so only a stored 1 picks characters[0]; any
		// other value picks characters[1].
		if (PlayerPrefs.GetInt(Constants.PLAYER_PREF_CHARACTER) == 1)
		{
			character.GetComponent<Image>().sprite = characters[0];
		}
		else
		{
			character.GetComponent<Image>().sprite = characters[1];
		}
	}
	public GameObject []options_items_panels;

	public Sprite [] option1_items;
	public Sprite [] option2_items;
	public Sprite [] option3_items;
	public Sprite [] option4_items;
	public Sprite [] option5_items;
	public Sprite [] option6_items;
	public Sprite [] option7_items;
	public Sprite [] option8_items;
	public Sprite [] option9_items;

	public Animation SparkleAnim;

	public AudioSource audioSource;
	public AudioClip SparkeSound;
    public AudioClip clickSound;
    public AudioClip camSound;

    public GameObject flashLayer;
	public AudioClip [] voiceSounds;

	#region NEW-CODE

	public GameObject[] panels;

	public GameObject playButton;
	public GameObject feedbackButton;
	public GameObject nextButton;

	private int currentStep = 1;

	private GameObject current_panel;

	private GameEndScript gameEndScript;

    private ClickSoundHandler clickSoundHandler;

	private GameObject ItemsContainer;

	public void SetCurrentPanel(){
		for (int i = 0; i < panels.Length; i++) {

			panels[i].SetActive(false);
		}

		// currentStep is 1-based, so step 1 activates panels[0].
		current_panel = panels [currentStep - 1];
		current_panel.SetActive (true);
	}

	/// <summary>
	/// optionNumber selects one of nine slots, and item_number is a 1-based index into that slot's
	/// sprite array, so option 3, item 2 sets option3_item to option3_items[1]. Options 1 and 2
	/// also hide the hair and tail objects. Any optionNumber, even one outside 1 to 9, still runs
	/// the shared steps at the end, with the sparkle left at its last position.
	/// </summary>
	public void SetOption_item(int optionNumber,int item_number)
    {
		if(optionNumber == 1)
		{
			hairsObj.SetActive(false);
			option1_item.GetComponent<Image>().sprite = option1_items[item_number - 1];
			// put sparkle anim to item position
			SparkleAnim.transform.position = option1_item.transform.position;
		}
		if(optionNumber == 2)
		{
			tailObj.SetActive(false);
			option2_item.GetComponent<Image>().sprite = option2_items[item_number - 1];
			// put sparkle anim to item position
			SparkleAnim.transform.position = option2_item.transform.position;
		}
		if(optionNumber == 3)
		{
			option3_item.GetComponent<Image>().sprite = option3_items[item_number - 1];
			// put sparkle anim to item position
			SparkleAnim.transform.position = option3_item.transform.position;
		}
		if(optionNumber == 4)
		{
			option4_item.GetComponent<Image>().sprite = option4_items[item_number - 1];
			// put sparkle anim to item position
			SparkleAnim.transform.position = option4_item.transform.position;
		}
		if(optionNumber == 5)
		{
			option5_item.GetComponent<Image>().sprite = option5_items[item_number - 1];
			// put sparkle anim to item position
			SparkleAnim.transform.position = option5_item.transform.position;
		}
		if(optionNumber == 6)
		{
			option6_item.GetComponent<Image>().sprite = option6_items[item_number - 1];
			// put sparkle anim to item position
			SparkleAnim.transform.position = option6_item.transform.position;
		}
		if(optionNumber == 7)
		{
			option7_item.GetComponent<Image>().sprite = option7_items[item_number - 1];
			// put sparkle anim to item position
			SparkleAnim.transform.position = option7_item.transform.position;
		}
		if(optionNumber == 8)
		{
			option8_item.GetComponent<Image>().sprite = option8_items[item_number - 1];
			// put sparkle anim to item position
			SparkleAnim.transform.position = option8_item.transform.position;
		}
		if(optionNumber == 9)
		{
			option9_item.GetComponent<Image>().sprite = option9_items[item_number - 1];
			// put sparkle anim to item position
			SparkleAnim.transform.position = option9_item.transform.position;
		}
        // These follow-up steps run for every selection: show the next button, close the menu,
        // count the pick, maybe speak, play the sparkle, then animate the items container closed.
        nextButton.SetActive(true);
		topMenuHandler.HideMenuDirectCall ();
		itemsClickedCount ++;
		PlayAudioSound();
		SparkleAnim.Play();
		audioSource.PlayOneShot(SparkeSound);

		current_panel.GetComponent<Animation> ().Play ("HideOptionItemsContainer_Anim");
	}
    
	/// <summary>
	/// Leaves currentStep unchanged; it flashes, plays the camera sound, and hands off to
	/// GameEndScript to swap in the end panels.
	/// </summary>
	public void ShowNextPanel(){
		topMenuHandler.HideMenuDirectCall ();

		PlayCameraEffect();
		gameEndScript.OnGameEnd();
	}
	
	public void ShowPreviousPanel(){
		topMenuHandler.HideMenuDirectCall ();

		// Steps back only when above 1, so the first panel stays in place.
		if (currentStep > 1) {
			for (int i = 0; i < panels.Length; i++) {
				
				panels [i].SetActive (false);
			}
			currentStep--;
			SetCurrentPanel ();
		} 

		Debug.Log ("Current step " + currentStep);
	}

	public void OnOptionIconPressed(int optionNumber)
	{
		topMenuHandler.HideMenuDirectCall ();
		ShowItems (optionNumber);
	}

	/// <summary>
	/// Shows only the items panel for the 1-based optionNumber, so option 4 activates
	/// options_items_panels[3], then plays the container's show animation on the current panel.
	/// </summary>
	public void ShowItems(int optionNumber){
		Debug.Log (optionNumber);
		for (int i = 0; i < options_items_panels.Length; i++) {
			options_items_panels [i].SetActive (false);
		}
		options_items_panels [optionNumber - 1].SetActive (true);

		current_panel.GetComponent<Animation> ().Play ("ShowOptionItemsContainer_Anim");
	}
    
    public void PlayClickSound()
    {
        audioSource.PlayOneShot(clickSound);
    }

	/// <summary>
	/// Switches on the flash layer and plays the shutter sound along with the shared click sound.
	/// </summary>
	public void PlayCameraEffect()
	{
        clickSoundHandler.PlayClickSound();
		flashLayer.SetActive (true);
        audioSource.PlayOneShot(camSound);
    
	}

	public void PlayAudioSound()
	{
		// The int overload of Random.Range excludes its upper bound, so 0 to 999 yields 500 even
		// values, a 50% chance of a voice line. The clip index also always falls inside
		// voiceSounds, which must hold at least one clip.
		if (Random.Range (0, 1000) % 2 == 0) {
			audioSource.PlayOneShot (voiceSounds [Random.Range (0, voiceSounds.Length)]);
		}
	}

	public void CloseButtonPressed()
	{
        clickSoundHandler.PlayClickSound();
		// Closes the items container with the same animation a selection uses, without changing
		// any slot.
		current_panel.GetComponent<Animation>().Play("HideOptionItemsContainer_Anim");
	}

	public void OnOption1_Drag()
	{
		// Sets the item directly to the screen-space pointer position, whereas DryerScene.DragObj
		// converts the position through the canvas.
		option1_item.transform.position = Input.mousePosition;
	}

	public void OnOption2_Drag()
	{
		option2_item.transform.position = Input.mousePosition;
	}

	private int itemsClickedCount;

	private TopMenuHandler topMenuHandler;
	#endregion
}
