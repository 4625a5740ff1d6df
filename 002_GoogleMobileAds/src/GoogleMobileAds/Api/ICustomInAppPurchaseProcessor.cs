namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines an interface to handler custom in app purchases defined via
    /// the Google Mobile Ads Inspector dashboard.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Is called whenever the application receives a custom in app purchase
        /// defined in the Google Mobile Ads Inspector dashboard.
        /// </summary>
        /// <param name="purchase">Purchase invoked from a test ad in Google Mobile Ads Inspector.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
