// Stand-in for the ad SDK named by `using GoogleMobileAd;`: no network and no ads. An
// interstitial is never loaded by its own request; only a test's own call to AdLoaded fills it.
namespace GoogleMobileAd
{
	public class InterstitialAd
	{
		public readonly string adUnitId;
		bool loaded;
		public int shown { get; private set; }

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		/// <summary>Asks the ad network for an ad; none can be reached here.</summary>
		public void LoadAd() { }
		/// <summary>The SDK's answer that an ad has arrived: called only by a test.</summary>
		public void AdLoaded() { loaded = true; }
		public bool IsLoaded() { return loaded; }
		public void Show() { if (!loaded) return; loaded = false; shown++; }
	}

	public class BannerView
	{
		public readonly string adUnitId;
		public bool visible { get; private set; }
		public BannerView(string adUnitId) { this.adUnitId = adUnitId; }
		public void Show() { visible = true; }
		public void Hide() { visible = false; }
	}
}
