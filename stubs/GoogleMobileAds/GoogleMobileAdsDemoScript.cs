// Stand-in for the Google Mobile Ads SDK's demo component that the game puts on "Admob": no ad network
// is reached; it prints what it does. An interstitial is shown only once one has been requested.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    bool interstitialLoaded;

    public void RequestBanner()
    {
        Debug.Log("AdMob banner requested");
    }

    public void RequestInterstitial()
    {
        interstitialLoaded = true;
        Debug.Log("AdMob interstitial requested");
    }

    public void ShowInterstitial()
    {
        Debug.Log(interstitialLoaded ? "AdMob interstitial shown" : "AdMob interstitial not loaded");
    }
}
