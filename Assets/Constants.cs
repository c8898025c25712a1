/*
 * Static values shared across scene loads. The string fields are PlayerPrefs keys; the others hold
 * runtime state such as the background music position and whether a track has been picked.
 */
using UnityEngine;

public class Constants : MonoBehaviour {

    public static string PLAYER_PREF_BACKGROUND_MUSIC_NUMBER = "background_music_number";
    public static string PLAYER_PREF_CHARACTER = "character";
    public static string PLAYER_PREF_MAX_SCORE = "max_score";
    public static string PLAYER_PREF_SOUND = "sound";
    public static string PLAYER_PREF_MUSIC = "music";
    public static string PLAYER_PREF_COINS = "coins";
    public static int selectedLevel =1;
    public static CharacterType selectedCharater  = CharacterType.White;
    public static bool mainMenuAdDisplayed;
    public static float backgroungMusicTime;
    public static bool isBackgroundMusicSelected;
}
