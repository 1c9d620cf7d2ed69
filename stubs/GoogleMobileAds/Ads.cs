// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no network, a load succeeds at once.
// What a player would see is reported as events: a banner shown or hidden (on a change), an
// interstitial shown. AdPosition is the game's own copy, in src/GoogleMobileAds/Api.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class BannerView {
		bool loaded, shown;
		public BannerView (string adUnitId, AdSize adSize, Enum position) {}
		public void LoadAd (AdRequest request) { loaded = true; }
		public void Show () { Set (loaded); }
		public void Hide () { Set (false); }
		void Set (bool value) {
			if (value != shown) Engine.Report (value ? "banner shown" : "banner hidden");
			shown = value;
		}
	}

	// One-shot, as the SDK's: loaded after LoadAd, no longer after Show.
	public class InterstitialAd {
		bool loaded;
		public InterstitialAd (string adUnitId) {}
		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }
		public void Show () {
			if (loaded) Engine.Report ("interstitial shown");
			loaded = false;
		}
	}
}
