using UnityEngine;

/// <summary>
/// On the LoadAdsApp object: takes the ad ids of the policy's lists and hands them to MyAdsManager.
/// </summary>
public class LoadAdsInApp : MonoBehaviour {

	public string idNative;
	public string idInterstitial;
	public string idWhiteApp;
	public string idWhiteAppInterstitial;

	// Fields 5 and 6 of the first list.
	public void ParseDataServer(string native, string interstitial){
		idNative = native;
		idInterstitial = interstitial;
		MyAdsManager.RequestAds (idNative, idInterstitial);
	}

	// Fields 0 and 1 of the end list: the game that "more games" opens.
	public void ParseDataServerEnd(string whiteApp, string whiteAppInterstitial){
		idWhiteApp = whiteApp;
		idWhiteAppInterstitial = whiteAppInterstitial;
		MyAdsManager.idMoreGame = idWhiteApp;
	}
}
