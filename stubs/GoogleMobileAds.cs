// A plain stand-in for the ads plug-in and its service, not the service: no network; an
// interstitial asked to load is loaded, and a shown one is spent until it is loaded again.
using System;

namespace GoogleMobileAds.Api {

	public static class MobileAds {
		public static void Initialize (string appId) { }
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class InterstitialAd {
		string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd (AdRequest request) => loaded = true;

		public bool IsLoaded () => loaded;

		public void Destroy () => loaded = false;

		public void Show ()
		{
			if (loaded) {
				Console.WriteLine ("Interstitial shown: " + adUnitId);
				loaded = false;
			}
		}
	}
}
