namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A user's gender. Useful for ad targeting.
    /// </summary>
    /// <seealso cref="GoogleMobileAds.Api.AdRequest"/>
    public enum Gender
    {
        /// <summary>
        /// Represents an unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Represents a male user.
        /// </summary>
        Male,

        /// <summary>
        /// Represents a female user.
        /// </summary>
        Female,
    }
}
