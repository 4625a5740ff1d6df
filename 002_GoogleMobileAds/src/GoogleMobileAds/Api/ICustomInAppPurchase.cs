namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines an interface representing an Ad Mob in app purchase initiated
    /// by a custom handler.
    /// 
    /// Custom in app purchases are defined in the Google Mobile Ads Inspector
    /// dashboard: https://apps.admob.com/gma/inspector/
    /// 
    /// After they have been defined, they will arrive in the app via 
    /// <see cref="GoogleMobileAds.Api.CustomInAppPurchaseEventHandler"/>
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Returns the product id defined in the Google Mobile Ads Inspector
        /// dashboard for this in app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the product delivery result for the purchase. Callers should
        /// present or refund the purchase to the user in their own logical flow
        /// prior to recording the result through this API.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
