/*
 * Shoots one of each target kind in a live round and checks its hits, sounds, pieces and score
 * changes. Score wraps a shot in a check of its sound and of the change it makes to
 * ControlPlayer.scorepoints. Child finds a target's child by its parent and name, and throws if
 * there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TargetTests {
	static GameObject Child (GameObject parent, string name) { return Engine.Objects.First (o => o.transform.parent == parent.transform && o.name == name); }

	static void Score (int points, string sound, Func<string> shoot) {
		int before = ControlPlayer.scorepoints;
		Assert.Contains ("sound " + sound, shoot ());
		Assert.Equal (before + points, ControlPlayer.scorepoints);
	}

	[Fact]
	public void EachTargetTakesItsHitsAndPaysOrCosts () {
		Game.Round ();
		var targets = new Dictionary<string, Action<GameObject>> {
			["Chicken(Clone)"] = chicken => {
				Score (10, "DeathChicken", () => Game.Shoot (chicken));
				Assert.NotNull (Game.Find ("Feathers(Clone)"));
				Assert.NotNull (Game.Find ("Score(Clone)"));
			},
			["Tuxedo(Clone)"] = tuxedo => {
				// The first two shots each hide a piece, ao and then quan, and only the third pays
				// 40.
				Assert.Contains ("sound MatAo", Game.Shoot (tuxedo));
				Assert.False (Child (tuxedo, "ao").activeSelf);
				Assert.Contains ("sound MatAo", Game.Shoot (tuxedo));
				Assert.False (Child (tuxedo, "quan").activeSelf);
				Score (40, "DeathChicken", () => Game.Shoot (tuxedo));
			},
			["Cowboy(Clone)"] = cowboy => {
				var hat = Child (cowboy, "Hat");
				Game.Shoot (hat);
				Assert.False (hat.GetComponent<Renderer> ().enabled);
				Assert.NotNull (Game.Find ("Score(Clone)"));
			},
			["Plane(Clone)"] = plane => {
				var pilot = Child (plane, "Pilot");
				// Hitting the plane itself costs 30; its pilot then pays 30 back.
				Score (-30, "Fire", () => Game.Shoot (plane));
				Assert.True (Child (plane, "Smoke").GetComponent<Renderer> ().enabled);
				Assert.NotNull (Game.Find ("Penalty(Clone)"));
				Score (30, "DeathChicken", () => Game.Shoot (pilot));
			},
			["Parachute(Clone)"] = parachute => {
				Score (20, "DeathChicken", () => Game.Shoot (Child (parachute, "Chick")));
				Game.Shoot (parachute);
				Assert.True (Child (parachute, "Torn").activeSelf);
				float y = parachute.transform.position.y;
				Game.Play ("wait 0.5");
				// With its canopy torn, the parachute falls about 1 unit in 0.5 s.
				Assert.Equal (y - 1, parachute.transform.position.y, 1);
			},
			["Rocket(Clone)"] = rocket => {
				Vector3 at = rocket.transform.position;
				Assert.Contains ("sound Sound_bom", Game.Shoot (rocket));
				Assert.NotNull (Game.Find ("Explosion(Clone)"));
				// The rocket leaves a parachute within 0.2 of its last position, measured as the
				// sum of the x and y distances.
				Assert.Contains (Engine.Objects, o => o.name == "Parachute(Clone)" && Math.Abs (o.transform.position.x - at.x) + Math.Abs (o.transform.position.y - at.y) < 0.2f);
			},
		};
		// The scene's own Chicken is shot first and pays 50, against 10 for a spawned clone.
		Score (50, "DeathChicken", () => Game.Shoot (Game.Find ("Chicken")));
		// Allows up to 600 steps of 0.1 s, one minute, for every kind to appear. The keys are
		// copied because handled kinds are removed inside the loop.
		for (int i = 0; i < 600 && targets.Count > 0; i++) {
			foreach (var name in targets.Keys.ToList ()) {
				var target = Game.Find (name);
				// Only active targets at y −5 or above are taken, and the magazine is reloaded
				// before each one so that a shot never only clicks.
				if (target == null || target.transform.position.y < -5) continue;
				Game.Play ("press BulletGame");
				targets[name] (target);
				targets.Remove (name);
			}
			Game.Play ("wait 0.1");
		}
		Assert.Empty (targets);
		Assert.Contains ("text Killed 5/", Game.Play ("show"));
	}
}
