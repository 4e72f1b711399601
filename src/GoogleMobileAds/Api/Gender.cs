namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the different genders available when creating an
    /// <see cref="AdRequest" />.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female
    }
}
