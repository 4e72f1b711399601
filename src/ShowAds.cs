using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// Lives across scene loads: loads and shows the AdMob interstitial, and shows Chartboost's.
/// </summary>
public class ShowAds {
	public static readonly ShowAds Instance = new ShowAds ();

	/// <summary>
	/// AdMob's published test unit for interstitials.
	/// </summary>
	public string admobInterstitialId = "ca-app-pub-3940256099942544/1033173712";
	InterstitialAd interstitial;

	public void InitializeAdmobInterstitial () {
		interstitial = new InterstitialAd (admobInterstitialId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	/// <summary>
	/// Shows the interstitial only once one has loaded; before any request nothing is shown.
	/// </summary>
	public void ShowAdmobInterstitial () {
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}

	public void ShowChartboost () {
		Chartboost.showInterstitial (CBLocation.Default);
	}
}
