/*
 * Checks the menu scene that Game.Start loads: the banner at launch, the Escape exit prompt, tap
 * marks, panning that stops at limits, each button's effect, and how AdmobHandler reports ads to
 * Engine.events. Tap coordinates are world positions, so a tap at (2, 1) leaves its mark at (2, 1,
 * 0).
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void MenuShowsTheBannerOpensTheExitPromptMarksTapsAndPansWithinBounds () {
		Assert.Contains ("banner shown", Game.Start ());
		Game.Play ("key Escape");
		Assert.NotNull (Game.Find ("Exit"));
		Game.Play ("press BackHome");
		Assert.Null (Game.Find ("Exit"));
		string tap = Game.Play ("tap 2 1");
		Assert.Contains ("sound Sound_menu", tap);
		Assert.Contains ("sound sound", tap);
		Assert.Contains (Engine.Objects, o => o.name == "Mark(Clone)" && o.transform.position == new Vector3 (2, 1, 0));
		// Two seconds are enough for the tap's mark to go.
		Game.Play ("wait 2");
		Assert.Null (Game.Find ("Mark(Clone)"));
		Assert.DoesNotContain ("sound sound", Game.Play ("drag 100 0"));
		Assert.Equal (5, Camera.main.transform.position.x, 3);
		Assert.Equal (-10, Camera.main.transform.position.z);
		// From x 5, another 200 would take the camera past 9, so x 9 and y −4.3 are asserted as
		// the points where panning stops.
		Game.Play ("drag 200 0", "drag 0 -200", "wait 0.1");
		Assert.Equal (9, Camera.main.transform.position.x, 3);
		Assert.Equal (-4.3, Camera.main.transform.position.y, 3);
	}

	[Fact]
	public void MenuButtonsShowTheInterstitialOpenTheStoreMuteTheMusicLoadTheRoundAndQuit () {
		Game.Start ();
		string help = Game.Play ("press HelpGame");
		Assert.Contains ("interstitial shown", help);
		Assert.NotNull (Game.Find ("Help"));
		string more = Game.Play ("press MoreGame");
		Assert.Contains ("url https://play.google.com/store/apps/developer?id=SollaNix", more);
		Assert.DoesNotContain ("interstitial", more);
		// The first press mutes the Buttons AudioSource without a report; only unmuting is
		// reported.
		Assert.DoesNotContain ("unmuted", Game.Play ("press Sound"));
		Assert.True (Game.Find ("Buttons").GetComponent<AudioSource> ().mute);
		Assert.Contains ("unmuted Buttons", Game.Play ("press Sound"));
		Assert.Contains ("load gameplay", Game.Play ("press GameScene"));
		Game.Start ();
		string play = Game.Play ("press GameScene1");
		Assert.Contains ("interstitial shown", play);
		Assert.Contains ("load gameplay", play);
		Game.Start ();
		Assert.Contains ("quit", Game.Play ("press QuitGame"));
		Assert.True (Engine.quit);
	}

	[Fact]
	public void AdsShowTheBannerOnAChangeAndAnInterstitialOnlyWhenOneIsLoaded () {
		Game.Start ();
		// Cleared so that the banner shown at launch is not counted; Game.Start also reset the
		// handler, so this admob instance is new.
		Engine.events.Clear ();
		AdmobHandler.admob.HideBanner ();
		AdmobHandler.admob.HideBanner ();
		AdmobHandler.admob.ShowBanner ();
		AdmobHandler.admob.ShowInterstitial ();
		AdmobHandler.admob.ShowInterstitial ();
		AdmobHandler.admob.RequestInterstitial ();
		AdmobHandler.admob.ShowInterstitial ();
		// The second hide reports nothing, because only a change is reported. Of the first two
		// ShowInterstitial calls only one shows, and the third shows only after
		// RequestInterstitial.
		Assert.Equal (new[] { "banner hidden", "banner shown", "interstitial shown", "interstitial shown" }, Engine.events);
	}
}
