using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Interface to provide platform specific implementations of AdMob banners.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
