// Stand-in for the Chartboost SDK: no ad network is reached; it prints what it does. An interstitial
// is shown only where one was cached, and showing it uses the cached one up.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string location;

        CBLocation(string location)
        {
            this.location = location;
        }

        public override string ToString()
        {
            return location;
        }
    }

    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location)
        {
            cached.Add(location);
            Debug.Log("Chartboost interstitial cached: " + location);
        }

        public static void showInterstitial(CBLocation location)
        {
            Debug.Log(cached.Remove(location) ? "Chartboost interstitial shown: " + location : "Chartboost interstitial not cached: " + location);
        }
    }
}
