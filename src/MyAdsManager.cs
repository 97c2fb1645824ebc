using UnityEngine;
using GoogleMobileAd;

/// <summary>
/// The ads: one interstitial and one banner asked of the ad SDK with the ids that LoadAdsInApp
/// hands on, a count of the interstitials shown, and the scene that Loading opens next.
/// </summary>
public class MyAdsManager : MonoBehaviour {

	public static string sceneToLaod;
	public static InterstitialAd interstitial = new InterstitialAd ("");
	public static BannerView banner;
	public static string idMoreGame;
	static int numAdsShow;

	public static void RequestAds(string idBanner, string idInterstitial){
		banner = new BannerView (idBanner);
		banner.Show ();
		interstitial = new InterstitialAd (idInterstitial);
		interstitial.LoadAd ();
	}

	public static int GetNumAdsShow(){
		return numAdsShow;
	}

	public static void ShowInterStitial(){
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			numAdsShow++;
		}
	}

	/// <summary>
	/// Opens the store page of the game that the end list names.
	/// </summary>
	public static void ShowMoreGame(){
		if (!string.IsNullOrEmpty (idMoreGame)) {
			Application.OpenURL ("market://details?id=" + idMoreGame);
		}
	}

	public static void HideBanner(){
		if (banner != null) {
			banner.Hide ();
		}
	}
}
