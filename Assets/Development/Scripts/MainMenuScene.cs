/*
 * Sets up the main menu: shows a top banner ad, requests an interstitial, and starts endless pulse
 * tweens on the play and feedback buttons. Escape quits the app.
 */
using UnityEngine;

public class MainMenuScene : MonoBehaviour
{
    public GameObject playButton;
    public GameObject feedbackButton;

	void Start ()
	{
		// The static flag survives scene reloads, so the banner is created once per run but shown
		// again each time the menu loads.
		if(!MoPubAdUnitIds.isBannerAdCreated){
			MoPub.createBanner (MoPubAdUnitIds._bannerAdUnit, MoPubAdPosition.TopCenter);
			MoPubAdUnitIds.isBannerAdCreated = true;
		}

		MoPub.showBanner (true);
		MoPub.requestInterstitialAd (MoPubAdUnitIds._interstitialAdUnit, string.Empty);		

	    // Linear ping-pong scaling between the current size and 1.1 over 0.8 s; the feedback
	    // button pulses more gently, to 1.05 over 1 s.
	    iTween.ScaleTo(playButton, iTween.Hash("x", 1.1f, "y", 1.1f,
		                                       "easeType", iTween.EaseType.linear,
		                                       "loopType", iTween.LoopType.pingPong,
		                                       "time", .8f
		                                        ));
	    iTween.ScaleTo(feedbackButton, iTween.Hash("x", 1.05f, "y", 1.05f,
		                                           "easeType", iTween.EaseType.linear,
		                                           "loopType", iTween.LoopType.pingPong,
		                                           "time", 1f
		                                            ));


	} 
	
	void Update ()
	{
         if (Input.GetKeyDown(KeyCode.Escape))
         { 
             Application.Quit(); 
         }
	}
}
