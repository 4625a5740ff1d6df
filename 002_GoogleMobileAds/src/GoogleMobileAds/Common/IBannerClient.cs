/*
 * Declares the banner operations and raw callback events that a platform banner client must
 * provide. Creating the view takes the ad unit id, size and position, while loading takes a
 * request separately. Showing, hiding and destroying act on that view, and load and interaction
 * outcomes are reported through the events.
 */
using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    // Internal interface for the banner client
    internal interface IBannerClient
    {
        #region Raw banner callback events

        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;
        #endregion

        void CreateBannerView(
            string adUnitId,
            AdSize adSize,
            AdPosition position);
        void LoadAd(AdRequest request);

        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
