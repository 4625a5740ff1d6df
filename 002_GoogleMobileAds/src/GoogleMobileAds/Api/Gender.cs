namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender of a user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Instructs serving to use the default gender of the user.
        /// </summary>
        Unknown,

        /// <summary>
        /// Instructs serving to use the male gender for the user for
        /// the Ad request.
        /// </summary>
        Male,

        /// <summary>
        /// Instructs serving to use the female gender for the user for
        /// the Ad request.
        /// </summary>
        Female,
    }
}
