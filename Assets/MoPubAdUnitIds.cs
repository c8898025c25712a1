/*
 * Static fields hold the banner and interstitial ad unit IDs, plus a banner-created flag.
 */
using UnityEngine;

public class MoPubAdUnitIds : MonoBehaviour {
	public static bool isBannerAdCreated;

	public static string _bannerAdUnit = "YOUR_BANNER_AD_UNIT_ID";
	public static string _interstitialAdUnit = "YOUR_INTERSTITIAL_AD_UNIT_ID";

}
