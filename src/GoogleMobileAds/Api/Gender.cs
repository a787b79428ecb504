namespace GoogleMobileAds.Api
{
    // User's gender, as specified for ad targeting.
    public enum Gender
    {
        /// <summary>
        /// Unknown is first, so it is the enum's default value.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
