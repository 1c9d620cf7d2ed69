/*
 * Checks the gun through Game's helpers: seven rounds a magazine, each shot giving a sound, a
 * camera shake, a mark and a casing, then an empty click until BulletGame reloads. The first and
 * last tests play the real round with tap commands. The middle test builds a scene of its own
 * around a bare CameraShake so that every position is known. Count counts only active objects with
 * exactly that name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GunTests {
	static int Count (string name) { return Engine.Objects.Count (o => o.name == name && o.activeInHierarchy); }

	[Fact]
	public void TouchGunFiresSevenRoundsThenClicksUntilReloadedAndADragNeverFires () {
		string start = Game.Round ();
		Assert.Contains ("sound TiengChim", start);
		Assert.Equal (1, new[] { "Background1", "Background2", "Background3" }.Count (b => Game.Find (b) != null));
		// Shot n hides Round(8 − n), so the first shot takes Round7 and the seventh takes Round1.
		// The 1.5 s wait lets each shot's mark and casing go, which keeps the count of each at
		// one.
		for (int shot = 1; shot <= 7; shot++) {
			Vector3 before = Camera.main.transform.position;
			Assert.Contains ("sound GunSound", Game.Play ("tap 30 0"));
			Assert.NotEqual (before, Camera.main.transform.position);
			string next = Game.Play ("wait 0.05");
			Assert.Null (Game.Find ("Round" + (8 - shot)));
			Assert.Equal (1, Count ("Mark(Clone)"));
			Assert.Equal (1, Count ("Casing(Clone)"));
			// HetDan is expected in the 0.05 s after the seventh shot only, never after an earlier
			// one.
			Assert.Equal (shot == 7, next.Contains ("sound HetDan"));
			Game.Play ("wait 1.5");
		}
		// An eighth tap on the empty magazine only clicks, so no mark appears.
		Assert.Contains ("sound HetDan", Game.Play ("tap 30 0"));
		Assert.Equal (0, Count ("Mark(Clone)"));
		// The button must play Reload without counting as a shot, and it must put all seven Round
		// objects back.
		string reload = Game.Play ("press BulletGame");
		Assert.Contains ("sound Reload", reload);
		Assert.DoesNotContain ("GunSound", reload);
		Assert.Equal (7, Enumerable.Range (1, 7).Count (i => Game.Find ("Round" + i) != null));
		Assert.Contains ("sound GunSound", Game.Play ("tap 30 0"));
		// A drag pans instead of firing; after 200 the camera x is 9, to one decimal place.
		Assert.DoesNotContain ("GunSound", Game.Play ("drag 200 0", "wait 0.05"));
		Assert.Equal (9, Camera.main.transform.position.x, 1);
		Assert.Contains ("sound TiengGa", Game.Play ("wait 41"));
	}

	[Fact]
	public void MouseGunFollowsThePlayerFiresOnAClickAndReloadsTheEmptyMagazine () {
		CameraShake gun = null;
		var player = new GameObject ("Player");
		// The player at (2, 1) and the camera at (0, 0, −10) fix the offset that the camera keeps
		// later.
		Game.Scene (() => {
			player = new GameObject ("Player") { tag = "Player" };
			player.transform.position = new Vector3 (2, 1, 0);
			var camera = new GameObject ("Main Camera") { tag = "MainCamera" };
			camera.transform.position = new Vector3 (0, 0, -10);
			camera.AddComponent<Camera> ();
			gun = camera.AddComponent<CameraShake> ();
			gun.vetdan = Engine.Prefab (new GameObject ("Mark"));
			gun.Danbay = Engine.Prefab (new GameObject ("Casing"));
			// The Round fields are public and numbered, so reflection fills them by name.
			for (int i = 1; i <= 7; i++) typeof (CameraShake).GetField ("viendan" + i).SetValue (gun, new GameObject ("Round" + i));
			gun.GunSound = new AudioClip { name = "GunSound" };
			gun.Reload = new AudioClip { name = "Reload" };
			gun.HetDan = new AudioClip { name = "HetDan" };
		});
		// Screen point (712, 432) lies (72, 72) from the centre of the 1280×720 screen, and the
		// test expects the first shot's mark at world (1, 1, 0).
		Engine.Touch (TouchPhase.Began, new Vector2 (712, 432), new Vector2 (0, 0));
		Engine.Frame ();
		Assert.NotEqual (new Vector3 (0, 0, -10), Camera.main.transform.position);
		Assert.Contains ("sound GunSound", Engine.events);
		Assert.Contains (Engine.Objects, o => o.name == "Mark(Clone)" && o.transform.position == new Vector3 (1, 1, 0));
		string last = "";
		for (int shot = 2; shot <= 7; shot++) Assert.Contains ("sound GunSound", last = Game.Play ("tap 1 1"));
		Assert.Contains ("sound HetDan", last);
		// Emptying the magazine leaves Time.timeScale at 1.002, and the reload below sets it back
		// to 1.
		Assert.Equal (1.002f, Time.timeScale);
		Assert.Equal (7, Count ("Casing(Clone)"));
		Assert.Null (Game.Find ("Round1"));
		string click = Game.Play ("tap 1 1");
		Assert.Contains ("sound HetDan", click);
		Assert.DoesNotContain ("GunSound", click);
		// BulletGame is called directly here, and Reload is expected in the frame after.
		gun.BulletGame ();
		Assert.Contains ("sound Reload", Game.Play ("wait 0.1"));
		Assert.Equal (1, Time.timeScale);
		Assert.NotNull (Game.Find ("Round1"));
		player.transform.position = new Vector3 (5, 3, 0);
		Game.Play ("wait 0.1");
		// The player moved by (3, 2) and the camera moved from (0, 0) to (3, 2), keeping its (−2,
		// −1) offset from the player and its z.
		Assert.Equal (new Vector3 (3, 2, -10), Camera.main.transform.position);
		Assert.Contains ("sound GunSound", Game.Play ("tap 4 3"));
	}

	[Fact]
	public void TargetsTakeATapOnlyAtTimeScaleOneNotWhilePausedOrWithAnEmptyMagazine () {
		Game.Round ();
		var target = Game.Await ("Chicken(Clone)", "Chicken2(Clone)");
		// A shot while paused must not hit; the target is checked as still present further on.
		Game.Play ("press Pause");
		Game.Shoot (target);
		Game.Play ("press UnPause");
		while (Game.Script<tsst> ().bullet > 0) Game.Play ("tap 30 0");
		Game.Play ("wait 0.05");
		// With no rounds left the tap only clicks and the target survives; after BulletGame the
		// same shot kills it.
		Assert.Contains ("sound HetDan", Game.Shoot (target));
		Assert.Contains (target, Engine.Objects);
		Game.Play ("press BulletGame");
		string hit = Game.Shoot (target);
		Assert.Contains ("sound DeathChicken", hit);
		Assert.Contains ("sound GunSound", hit);
		Assert.DoesNotContain (target, Engine.Objects);
		Assert.Equal (1, Time.timeScale);
	}
}
