// Stand-in for the Unity Ads SDK: no ad network is reached; it prints what it does. A video is ready
// once the SDK is initialised, and a shown video is watched to the end. Set the environment variable
// UNITY_ADS_NO_FILL=1 to have no video ready, as when the network has none to give.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string appId, bool testMode)
        {
            initialized = true;
            Debug.Log("Unity Ads initialised: " + appId);
        }

        public static bool IsReady()
        {
            return initialized && Environment.GetEnvironmentVariable("UNITY_ADS_NO_FILL") != "1";
        }

        public static void Show(string zoneId)
        {
            Show(zoneId, null);
        }

        public static void Show(string zoneId, ShowOptions options)
        {
            Debug.Log("Unity Ads video shown: " + zoneId);
            if (options != null && options.resultCallback != null)
            {
                options.resultCallback(ShowResult.Finished);
            }
        }
    }
}
