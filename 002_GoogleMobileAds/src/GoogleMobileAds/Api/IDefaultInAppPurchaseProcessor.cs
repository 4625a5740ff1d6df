namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines an interface to handle Ad Mob in app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Returns the Android public key. Value is Base64-encoded DER X.509.
        /// Value will be extracted using Regex to remove whitespace and 
        /// BEGIN|END public key strings.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Is called when a product is purchased.
        /// 
        /// To grant the users entitlement to the product, call the FinishPurchase
        /// method on the IInAppPurchaseResult argument.
        /// </summary>
        /// <param name="result">In app purchase result from the Ad.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Is called when a consumable product is found in a purchase restore
        /// and if the product is already owned by the user.
        /// 
        /// This occurs when the client has not called FinishPurchase for the
        /// product and is indicative of an error in the transaction workflow.
        /// It is recommended that the product be granted immediately to the
        /// user. The client should not call FinishPurchase to indicate the
        /// user has no entitlement.
        /// </summary>
        /// <param name="sku">Product ID.</param>
        bool IsValidPurchase(string sku);
    }
}
