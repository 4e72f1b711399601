// Stands in for the Chartboost SDK (an ad service, not rebuilt): the interstitial call that ShowAds makes, which prints what it would show.
using System;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ("Default");
		readonly string name;

		CBLocation (string name) {
			this.name = name;
		}

		public override string ToString () {
			return name;
		}
	}

	public class Chartboost {
		public static void showInterstitial (CBLocation location) {
			Console.WriteLine ("Chartboost shows interstitial at " + location);
		}
	}
}
