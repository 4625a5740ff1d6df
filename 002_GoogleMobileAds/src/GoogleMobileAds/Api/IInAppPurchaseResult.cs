namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines an interface to a completed Ad Mob in app purchase result.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Returns the product id for this Ad Mob in app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Grants the user entitlement to the product. This method should be
        /// called once the product has been granted to the user either through
        /// your library (i.e. Play Billing Library for Android).
        /// </summary>
        void FinishPurchase();
    }
}
