// Stand-in for the Google Mobile Ads SDK types that IBannerClient names; no ad network is reached.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }
}
