using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The example as a player starts it: statics as at launch, a PlayerPrefs file of the test's own.</summary>
static class Game {
	public static string Start (string prefs = null) {
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", prefs ?? Path.GetTempFileName ());
		ControlPlayer.controlLevel = 1;
		ControlPlayer.CloneScorePoint = ControlPlayer.rexetScore = 0;
		typeof (AdmobHandler).GetField ("_admob", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		Time.timeScale = 1;
		Engine.quit = false;
		return Player.Start ();
	}

	public static string Play (params string[] commands) { return string.Concat (commands.Select (Player.Do)); }

	public static string Round () {
		Start ();
		return Play ("press GameScene", "wait 0.1");
	}

	public static GameObject Find (string name) { return Engine.Objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy); }

	public static T Script<T> () where T : class { return Engine.Objects.Select (o => o.GetComponent<T> ()).First (c => c != null); }

	// Waits, at most 30 s, for an object of one of those names.
	public static GameObject Await (params string[] names) {
		for (int i = 0; i < 300 && !names.Any (n => Find (n) != null); i++) Play ("wait 0.1");
		return names.Select (Find).FirstOrDefault (o => o != null);
	}

	// Waits, at most 30 s, for an object of one of those names that was not there when the wait began;
	// it comes 0.1 s after it is seen, so that it has started.
	public static GameObject AwaitNew (params string[] names) {
		var before = Engine.Objects.ToList ();
		GameObject found = null;
		for (int i = 0; i < 300 && found == null; i++) {
			found = Engine.Objects.FirstOrDefault (o => names.Contains (o.name) && o.activeInHierarchy && !before.Contains (o));
			Play ("wait 0.1");
		}
		return found;
	}

	// A scene of a test's own, loaded and started.
	public static void Scene (Action build) {
		Start ();
		Engine.AddScene ("test", build);
		Application.LoadLevel ("test");
		Play ("wait 0.1");
	}

	public static string Tap (Vector3 at) { return Play (string.Format (CultureInfo.InvariantCulture, "tap {0} {1}", at.x, at.y)); }

	// Taps the target, first brought nearer to the camera than anything else so that nothing takes the tap.
	public static string Shoot (GameObject target) {
		Vector3 at = target.transform.position;
		float z = Engine.Objects.Where (o => o.transform.position.z > -99.99f).Min (o => o.transform.position.z);
		target.transform.position = new Vector3 (at.x, at.y, z - 0.001f);
		return Tap (at);
	}
}
