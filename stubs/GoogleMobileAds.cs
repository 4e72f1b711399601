// Stands in for the Google Mobile Ads SDK (an ad service, not rebuilt): the types the vendored interfaces name and the interstitial that ShowAds calls, which prints what it would load or show.
using System;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class AdSize {
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			Console.WriteLine ("AdMob loads interstitial " + adUnitId);
			loaded = true;
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			Console.WriteLine ("AdMob shows interstitial " + adUnitId);
			loaded = false;
		}
	}
}
