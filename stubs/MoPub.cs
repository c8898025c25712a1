// Stand-in for the MoPub ads plug-in: it prints each call the game makes and shows no ad.
using System;

public enum MoPubAdPosition
{
    TopCenter
}

public static class MoPub
{
    public static void createBanner(string adUnitId, MoPubAdPosition position)
    {
        Console.WriteLine("MoPub.createBanner " + adUnitId + " at " + position);
    }

    public static void showBanner(bool shouldShow)
    {
        Console.WriteLine("MoPub.showBanner " + shouldShow);
    }

    /// <summary>
    /// keywords is ignored here; the real plug-in sends it with the request.
    /// </summary>
    public static void requestInterstitialAd(string adUnitId, string keywords)
    {
        Console.WriteLine("MoPub.requestInterstitialAd " + adUnitId);
    }
}
