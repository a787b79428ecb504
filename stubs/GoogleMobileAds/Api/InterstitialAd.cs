// Plain stand-in for the mobile ad service's plug-in: no network and no ad content; showing an ad
// prints a line.
namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            System.Console.WriteLine("interstitial ad shown: " + adUnitId);
        }
    }
}
