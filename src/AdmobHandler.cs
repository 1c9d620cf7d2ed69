using UnityEngine;

// Replace with namespace if you need to
using GoogleMobileAds.Api;

// Main class.
public class AdmobHandler
{
	// 'Private' variables.
	private BannerView bannerView;
	private AdRequest request;
	private InterstitialAd interstitial;
	
	private static AdmobHandler _admob;
	
	// Replace with your own AdUnits ID
	// You can get a test banner and interstitial IDs from Google Developers website
	private string banner_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	private string interstitial_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
	
	// Constructor.
	// Here we define banner position and request when the script loads.
	private AdmobHandler ()
	{
		bannerView = new BannerView (banner_ID, AdSize.SmartBanner, AdPosition.Bottom);
		request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);
	}
	
	// Call this to display a banner.
	public void ShowBanner ()
	{
		bannerView.Show ();
	}
	
	// Call this to hide a banner.
	public void HideBanner ()
	{
		bannerView.Hide ();
	}
	
	// Call this to request new interstitial.
	public void RequestInterstitial ()
	{
		// Each call drops the previous interstitial and starts a fresh load.
		interstitial = new InterstitialAd (interstitial_ID);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);
	}
	
	// Call this to display an interstitial.
	// Check to make sure the ad is loaded, then show.
	public void ShowInterstitial ()
	{
		// RequestInterstitial must run first, since interstitial is null until then. An ad that
		// has not finished loading is skipped, not queued.
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}
	
	// Static property that you can access from wherever.
	// If the class is not initialized, this will automatically initialize one and calls the constructor.
	// Usage: AdmobHandler.admob.ShowBanner(); 
	public static AdmobHandler admob {
		get {
			// Created on first access, so the banner is built and requested at that moment.
			if (_admob == null) {
				_admob = new AdmobHandler ();
			}
			return _admob;
		}
	}
}
