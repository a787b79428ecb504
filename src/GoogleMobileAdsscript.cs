using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsscript : MonoBehaviour {

	InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	// Called by GameOver when the round ends.
	public void dawojreklame () {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}
}
