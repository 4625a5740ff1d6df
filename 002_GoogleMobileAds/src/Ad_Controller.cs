/*
 * Starts several ad networks when the scene begins, requests a banner and an interstitial through
 * the Admob object's script, and shows the cached Chartboost interstitial half a second later.
 */
using UnityEngine;

public class Ad_Controller : MonoBehaviour {

    public static string unityGameID;

    void Start() {
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestBanner();
        GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);

        Invoke("waitForChartBoost", 0.5f);

        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_GAME_ID", false);
    }

    void waitForChartBoost() {
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
        // Caches another interstitial right after showing so a later show call has one ready.
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }
}
