/*
 * Checks motion and spawning in the world: what each spawner puts out, how the spawn rate grows
 * with the level threshold, and how targets, the balloon and the ground move. It also checks how
 * CameraTracked follows the player, how effects fade and go, and MouseUp's release flag. AwaitNew
 * is used wherever a test times an object from its first frames, so that an object left from
 * earlier is not taken for it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests {
	[Fact]
	public void EverySpawnerPutsOutItsPrefabsWithinItsFirstDelay () {
		Game.Round ();
		var seen = new HashSet<string> ();
		// 210 steps of 0.1 s give 21 s of round, long enough for each spawner's first delay.
		for (int i = 0; i < 210; i++) {
			Game.Play ("wait 0.1");
			foreach (var o in Engine.Objects) seen.Add (o.name);
		}
		Assert.Subset (seen, new HashSet<string> { "Tuxedo(Clone)", "Cowboy(Clone)", "Parachute(Clone)", "Cloud(Clone)", "Plane(Clone)", "Rocket(Clone)" });
		Assert.True (seen.Contains ("Chicken(Clone)") || seen.Contains ("Chicken2(Clone)"));
	}

	[Fact]
	public void SpawnDelaysShrinkAsTheLevelThresholdRises () {
		var spawned = new List<int> ();
		// Level 16 with 33300 carried has a far higher threshold than level 1. In the same 15 s it
		// must spawn more than twice as many, going by TongChicken.
		foreach (var (level, carried) in new[] { (1, 0), (16, 33300) }) {
			Game.Start ();
			ControlPlayer.controlLevel = level;
			ControlPlayer.CloneScorePoint = carried;
			Game.Play ("press GameScene", "wait 15");
			spawned.Add (ControlPlayer.TongChicken);
		}
		Assert.True (spawned[1] > 2 * spawned[0], string.Join (" ", spawned));
	}

	[Fact]
	public void TargetsFlyFallAndLeaveTheBalloonTurnsAndTheGroundSpins () {
		Game.Start ();
		var ground = Game.Find ("Ground").transform;
		// Read in the menu before any round starts: the ground turns without a round running.
		float turn = ground.rotation.z;
		Game.Play ("wait 0.1");
		Assert.NotEqual (turn, ground.rotation.z);
		// The round's one rocket comes 2–15 s after its start.
		Game.Play ("press GameScene");
		var rocket = Game.AwaitNew ("Rocket(Clone)");
		float height = rocket.transform.position.y;
		Game.Play ("wait 0.5");
		// The rocket climbs, its rotation.z goes from 0 to 1 over the next 1.5 s, and it is gone
		// about 5 s after it was seen.
		Assert.True (rocket.transform.position.y > height);
		Assert.Equal (0, rocket.transform.rotation.z, 3);
		Game.Play ("wait 1.5");
		Assert.Equal (1, rocket.transform.rotation.z, 3);
		Game.Play ("wait 3");
		Assert.DoesNotContain (rocket, Engine.Objects);
		var balloon = Game.Find ("Balloon").transform;
		// Placed at −16.99, the balloon must still be right of −17 a second later and then move
		// right.
		balloon.position = new Vector3 (-16.99f, 2, 0);
		Game.Play ("wait 1");
		float x = balloon.position.x;
		Game.Play ("wait 1");
		Assert.True (balloon.position.x > x && x > -17);

		var chicken = Game.AwaitNew ("Chicken(Clone)", "Chicken2(Clone)").transform;
		// Moved to x 19.9, a chicken must be gone within a second.
		chicken.position = new Vector3 (19.9f, chicken.position.y, chicken.position.z);
		Game.Play ("wait 1");
		Assert.DoesNotContain (chicken.gameObject, Engine.Objects);

		// A new round, so that its first plane, 10–20 s after the start, is still to come.
		Game.Round ();
		// Per second the plane moves −4 in x, the cloud −0.4 in x and the parachute −1 in y. The x
		// range runs from dx − 1.05 to dx + 0.05, which is −5.05 to −3.95 for the plane, and the
		// parachute may drift ±1.05.
		foreach (var (name, dx, dy) in new[] { ("Plane(Clone)", -4f, 0f), ("Cloud(Clone)", -0.4f, 0f), ("Parachute(Clone)", 0f, -1f) }) {
			var o = Game.AwaitNew (name).transform;
			Vector3 from = o.position;
			Game.Play ("wait 1");
			Assert.Equal (from.y + dy, o.position.y, 1);
			Assert.InRange (o.position.x - from.x, dx - 1.05, dx + (name == "Parachute(Clone)" ? 1.05 : 0.05));
		}
	}

	[Fact]
	public void CameraTrackedFollowsThePlayer () {
		GameObject player = null, camera = null;
		Game.Scene (() => {
			player = new GameObject ("Player") { tag = "Player" };
			camera = new GameObject ("Camera");
			camera.transform.position = new Vector3 (1, 1, -10);
			camera.AddComponent<CameraTracked> ();
		});
		player.transform.position = new Vector3 (4, -2, 0);
		Game.Play ("wait 0.1");
		// The camera's start (1, 1) plus the player's new (4, −2), with z kept at −10.
		Assert.Equal (new Vector3 (5, -1, -10), camera.transform.position);
	}

	[Fact]
	public void EffectsMoveFadeAndGoAfterTheirTimeAndExplosionsDrawOnChePhu () {
		Game.Round ();
		Game.Shoot (Game.Await ("Rocket(Clone)"));
		Assert.Equal ("ChePhu", Game.Find ("Explosion(Clone)").GetComponent<Renderer> ().sortingLayerName);
		// Reloads, waits, then fires once at (30, 0), so that a fresh mark and casing exist.
		Game.Play ("press BulletGame", "wait 1.6", "tap 30 0", "wait 0.05");
		var mark = Game.Find ("Mark(Clone)");
		var casing = Game.Find ("Casing(Clone)");
		float slide = casing.transform.position.x;
		Game.Play ("wait 0.45");
		// In 0.45 s the casing slides 0.8 to 1 unit in x, and both effects are about half faded.
		Assert.InRange (casing.transform.position.x - slide, 0.8f, 1f);
		Assert.InRange (mark.GetComponent<Renderer> ().material.color.a, 0.4f, 0.6f);
		Assert.InRange (casing.GetComponent<Renderer> ().material.color.a, 0.4f, 0.6f);
		var target = Game.Await ("Chicken(Clone)", "Chicken2(Clone)");
		Game.Play ("press BulletGame");
		Game.Shoot (target);
		var feathers = Game.Find ("Feathers(Clone)").transform;
		var popup = Game.Find ("Score(Clone)").transform;
		float fall = feathers.position.y, rise = popup.position.y;
		Game.Play ("wait 1");
		// After a second the feathers have dropped more than 2 units and the popup has risen more
		// than 0.9. The mark and casing, at least 1.5 s old by now, are gone.
		Assert.True (feathers.position.y < fall - 2 && popup.position.y > rise + 0.9f);
		Assert.InRange (feathers.GetComponent<Renderer> ().material.color.a, 0.6f, 0.7f);
		Assert.DoesNotContain (mark, Engine.Objects);
		Assert.DoesNotContain (casing, Engine.Objects);
		Game.Play ("wait 0.6");
		// The popup goes between 1 and 1.6 s; the feathers outlast it and are gone by 3.1 s.
		Assert.DoesNotContain (popup.gameObject, Engine.Objects);
		Assert.Contains (feathers.gameObject, Engine.Objects);
		Game.Play ("wait 1.5");
		Assert.DoesNotContain (feathers.gameObject, Engine.Objects);
	}

	[Fact]
	public void MouseUpSetsItsFlagOnRelease () {
		MouseUp button = null;
		Game.Scene (() => {
			var camera = new GameObject ("Main Camera") { tag = "MainCamera" };
			camera.AddComponent<Camera> ();
			button = new GameObject ("Button").AddComponent<MouseUp> ();
		});
		// Cleared first so that only the tap's release can set it.
		button.checkmouseUp = false;
		Game.Play ("tap 0 0");
		Assert.True (button.checkmouseUp);
	}
}
