/*
 * Applies one of the configured pony sprite sets to the scene's character images. The set is
 * chosen by the number saved in PlayerPrefs, or 1 when none is saved.
 */
using UnityEngine;

/// <summary>
/// Serializable, so each pony's sprites can be assigned in the Inspector as one element of
/// CharacterSettings.Ponies.
/// </summary>
[System.Serializable]
public class Pony
{

    public Sprite PonySprite;
    public Sprite EyesOpenSprite;
    public Sprite EyesClosedSprite;
    public Sprite EyeBrowsSprite;
    public Sprite HairTailSprite;
    public Sprite HairFrontSprite;
}
public class CharacterSettings : MonoBehaviour {

    public Pony[] Ponies;
    public GameObject Pony_obj, EyesOpen, EyesClosed, EyeBrows, HairFront, HairBack, HairTail;

    // Use this for initialization
    void Start () {
        if (Ponies != null)
        {
            
            if (PlayerPrefs.HasKey(Constants.PLAYER_PREF_CHARACTER))
            {
                SetCharacter(PlayerPrefs.GetInt(Constants.PLAYER_PREF_CHARACTER));
            }
            else
            {
                SetCharacter(1);
            }
                
            
        }
	}

    public void SetCharacter(int characterNumber)
    {
        Debug.Log("Character Number " + characterNumber);
        // Character numbers start at 1: 3 selects Ponies[2], and 0 or a number above the array
        // length throws an index exception.
        Pony_obj.GetComponent<UnityEngine.UI.Image>().sprite = Ponies[characterNumber-1].PonySprite;
        EyesOpen.GetComponent<UnityEngine.UI.Image>().sprite = Ponies[characterNumber - 1].EyesOpenSprite;
        EyesClosed.GetComponent<UnityEngine.UI.Image>().sprite = Ponies[characterNumber - 1].EyesClosedSprite;
        EyeBrows.GetComponent<UnityEngine.UI.Image>().sprite = Ponies[characterNumber - 1].EyeBrowsSprite;
        HairFront.GetComponent<UnityEngine.UI.Image>().sprite = Ponies[characterNumber - 1].HairFrontSprite;
        HairTail.GetComponent<UnityEngine.UI.Image>().sprite = Ponies[characterNumber - 1].HairTailSprite;
    }
	// Update is called once per frame
	void Update () {
	
	}
}
