namespace GoogleMobileAds.Api
{
    // The ad's position on the screen.
    public enum AdPosition
    {
        // A banner that appears at the top of the screen.
        Top,

        // A banner that appears at the bottom of the screen.
        Bottom
    }
}
