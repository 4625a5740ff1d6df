namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines purchase resolution constants. This enum indicates to the Google
    /// Mobile Ads SDK whether to consume the purchase or refund it and correctly 
    /// log metrics.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The user purchased the product, but clients were unable to deliver 
        /// it.
        /// 
        /// Purchases are automatically refunded to the user if they are defined 
        /// in the Google Mobile Ads Inspector.
        /// </summary>
        Failure,

        /// <summary>
        /// The user purchased the product and it was delivered to the user.
        /// 
        /// Purchases are automatically delivered to the user if they are defined 
        /// in the Google Mobile Ads Inspector.
        /// </summary>
        Success,

        /// <summary>
        /// The user canceled the purchase.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product identifier was invalid. The purchase transaction ID will
        /// be used to log this metric for issuing a refund.
        /// 
        /// Purchases are automatically refunded to the user if they are defined 
        /// in the Google Mobile Ads Inspector.
        /// </summary>
        InvalidProduct,
    }
}
