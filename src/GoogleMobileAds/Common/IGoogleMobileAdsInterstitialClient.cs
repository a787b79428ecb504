using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Interface to provide platform specific implementations of AdMob intersititials.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an ad.
        void LoadAd(AdRequest request);

        // Determines if the interstitial has loaded.
        bool IsLoaded();

        // Shows the interstitial ad.
        void ShowInterstitial();

        // Destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
