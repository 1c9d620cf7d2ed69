/*
 * Builds the game's two scenes in the stub engine. Each builder makes GameObjects, attaches the
 * game's scripts and fills their public fields by reflection, as a scene file and Unity's
 * inspector would. Register hands Menu and Gameplay to Engine, which runs one at the start of the
 * frame after a load. Objects meant only to be cloned (effects, chickens, the plane, the rocket)
 * are built in the scene and then taken out with Engine.Prefab, so only their clones ever show up.
 * Gameplay sets the shared feathers and score first, since each Target call copies them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's two scenes, "Menu" and "gameplay", as their scene files would hold them: objects, the
/// scripts of src/, the inspector's values and links, blank art, and the buttons, each named after the
/// method that its OnClick calls.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Player's press command accepts only a name listed for the current scene. It then runs that
	/// method on the first script in the scene that declares it public with no parameters, so a
	/// listed name that no script declares still gives no button.
	/// </summary>
	public static readonly Dictionary<string, string[]> buttons = new Dictionary<string, string[]> {
		["Menu"] = new[] { "GameScene", "GameScene1", "HelpGame", "MoreGame", "QuitGame", "Sound", "BackHome" },
		["gameplay"] = new[] { "Pause", "UnPause", "Menu", "BulletGame", "Button_Next", "Back_Menu", "ok_rexetScore", "cancel_rexetScore" },
	};
	static GameObject feathers, score;

	public static void Register () {
		Engine.AddScene ("Menu", Menu);
		Engine.AddScene ("gameplay", Gameplay);
	}

	static void Menu () {
		var camera = MainCamera (-10);
		var home = Add<Back_home> (camera);
		home.AreyouExit = Obj ("Exit");
		home.vetdan = Effect<TarGerAlpa> ("Mark");
		Add<MinhThoiChi> (camera);
		Buttons ();
		Add<MayMove> (Art (Obj ("Cloud", 3, 3.5f)));
		Add<RotationGround> (Art (Obj ("Ground", 0, -4)));
	}

	static void Gameplay () {
		feathers = Effect<Alpha_fade> ("Feathers");
		score = Effect<ScoreAlpha> ("Score");
		var camera = MainCamera (-100);
		var gun = Add<tsst> (camera);
		// The field names must match tsst's public fields exactly: GetField gives null for any
		// other name, and SetValue then throws. The backgrounds start inactive, at z 10.
		for (int i = 1; i <= 3; i++) typeof (tsst).GetField ("Background" + i).SetValue (gun, Inactive (Art (Obj ("Background" + i, 0, 0, 10))));
		var hud = Obj ("HUD", 0, 0, 100, camera);
		// The HUD sits at local z 100 under the camera at z -100, so it is at world z 0. Round i
		// goes to local x 5 + 0.4 i, from 5.4 for Round1 to 7.8 for Round7.
		for (int i = 1; i <= 7; i++) typeof (tsst).GetField ("viendan" + i).SetValue (gun, Art (Obj ("Round" + i, 5 + 0.4f * i, -4.4f, 0, hud)));
		gun.vetdan = Effect<TarGerAlpa> ("Mark");
		gun.Danbay = Effect<BulletAlpa> ("Casing");

		var control = Obj ("ControlPlayer");
		var round = Add<ControlPlayer> (control);
		round.scoreLabel = Label ("Score", "Score: 0", control);
		round.timeLabel = Label ("Time", "Time: 90", control);
		round.DemSoGaChet = Label ("Killed", "Killed 0/0", control);
		round.level_score = Label ("Level", "Level 1", control);
		round.level_targetscore = Label ("Target", "Target 600", control);
		round.txt_hightScore = Label ("HighScore", "High Score: 0", control);
		round.pausse = Obj ("Pause", 0, 0, 0, control);
		round.gameOver = Obj ("GameOver", 0, 0, 0, control);
		// These are children of gameOver, so hiding that panel hides them too through
		// activeInHierarchy.
		round.scoreGameOver = Label ("Score", "", round.gameOver);
		round.targetGameOver = Label ("Target", "", round.gameOver);
		round.levelGameOver = Label ("Level", "", round.gameOver);
		round.screen_levelcompleted = Obj ("LevelCompleted", 0, 0, 0, control);
		round.scorelevecompleted = Label ("Score", "", round.screen_levelcompleted);
		round.targetlevecompleted = Label ("Target", "", round.screen_levelcompleted);
		round.levellevecompleted = Label ("Level", "", round.screen_levelcompleted);
		round.rexetScoreGame = Obj ("ResetScore", 0, 0, 0, control);
		Buttons ();

		var balloon = Obj ("Balloon", 0, 2);
		Add<KhinhKhiCau> (balloon);
		Target<OnMouseDown2> (Obj ("Chicken", 0, -1, 0, balloon));

		// Chicken builds each prefab in the scene, and Spawner then takes it and its children out.
		Spawner<SpawnRandom> (-19, 0, round, Chicken ("Chicken", 1, 10), Chicken ("Chicken2", 1, 20));
		Spawner<SpawnTuxedo> (19, 0, round, Chicken ("Tuxedo", 3, 40));
		var cowboy = Chicken ("Cowboy", 2, 30);
		var hat = Add<MouseHat1> (Art (Obj ("Hat", 0, 0.8f, 0, cowboy)));
		hat.checkhienMu = true;
		hat.ScreenScore = score;
		Spawner<SpwanCowboy> (19, 0, round, cowboy);
		var parachute = Obj ("Parachute");
		Add<GaDu> (Art (parachute)).duthung = Inactive (Art (Obj ("Torn", 0, 0, 0, parachute)));
		Target<ChickDu> (Obj ("Chick", 0, -1, 0, parachute));
		Spawner<SpawnGaDU> (0, 9, round, parachute);
		Spawner<SpawnMay> (20, 0, round, Add<MayMove> (Art (Obj ("Cloud"))).gameObject);
		var plane = Obj ("Plane");
		var flight = Add<Maybay> (Art (plane));
		flight.KhoiDen = Art (Obj ("Smoke", 0, 0, 0, plane));
		flight.ScreenScore = Effect<ScoreAlpha> ("Penalty");
		Target<GaMaybay> (Obj ("Pilot", 0, 0.8f, 0, plane));
		Spawner<SpawnMaybay> (19, 0, round, plane);
		var rocket = Obj ("Rocket");
		rocket.AddComponent<Rigidbody2D> ();
		var flare = Add<OnMouseDown3> (Art (rocket));
		var explosion = Effect<Particle> ("Explosion");
		explosion.AddComponent<ParticleSystem> ();
		flare.Bom = explosion;
		// By now the parachute has been taken out of the scene by its Spawner, so both fields
		// point at the prefab itself. A rocket's clone keeps that reference, because Instantiate
		// repoints only objects inside the cloned tree.
		flare.chicken = flare.check_chicken = parachute;
		Spawner<SpawnTenlua> (0, -10, round, rocket);
	}

	static GameObject MainCamera (float z) {
		var camera = Obj ("Main Camera", 0, 0, z);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		return camera;
	}

	static void Buttons () {
		var buttons = Obj ("Buttons");
		buttons.AddComponent<AudioSource> ();
		var manager = Add<ButtonManager> (buttons);
		manager.unpause = Obj ("Unpause");
		manager.help_button = Obj ("Help");
	}

	static GameObject Chicken (string name, int number, int points) {
		var chicken = Obj (name);
		var script = Target<OnMouseDown1> (chicken);
		script.number = number;
		script.TinhDiem = points;
		script.mau1 = Art (Obj ("mau1", 0, 0, 0, chicken));
		script.mau2 = Art (Obj ("mau2", 0, 0, 0, chicken));
		script.ao = Art (Obj ("ao", 0, 0, 0, chicken));
		script.quan = Art (Obj ("quan", 0, 0, 0, chicken));
		return chicken;
	}

	// A chicken to shoot: feathers and a score popup where it dies.
	static T Target<T> (GameObject o) where T : MonoBehaviour, new () {
		var script = Add<T> (Art (o));
		typeof (T).GetField ("ChickeDeath").SetValue (script, feathers);
		typeof (T).GetField ("ScoreChicken").SetValue (script, score);
		return script;
	}

	/// <summary>
	/// coin must be a public field of T, and it gets the prefabs, each one taken out of the scene.
	/// level is set only where T declares it; the ?. skips it otherwise.
	/// </summary>
	static void Spawner<T> (float x, float y, ControlPlayer level, params GameObject[] prefabs) where T : MonoBehaviour, new () {
		var spawner = Add<T> (Obj (typeof (T).Name, x, y));
		typeof (T).GetField ("coin").SetValue (spawner, Array.ConvertAll (prefabs, Engine.Prefab));
		typeof (T).GetField ("level")?.SetValue (spawner, level);
	}

	static GameObject Effect<T> (string name) where T : MonoBehaviour, new () { return Engine.Prefab (Add<T> (Art (Obj (name))).gameObject); }

	// As the inspector does: each AudioClip field gets a blank clip named after it, each array starts empty.
	static T Add<T> (GameObject o) where T : MonoBehaviour, new () {
		// A clip named after its field makes AudioSource.PlayClipAtPoint report "sound" plus that
		// field's name. Only arrays that are still null after construction are replaced.
		var script = o.AddComponent<T> ();
		foreach (FieldInfo field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (field.FieldType == typeof (AudioClip)) field.SetValue (script, new AudioClip { name = field.Name });
			if (field.FieldType.IsArray && field.GetValue (script) == null) field.SetValue (script, Array.CreateInstance (field.FieldType.GetElementType (), 0));
		}
		return script;
	}

	/// <summary>
	/// Every GameObject joins Engine's object list when it is made. Passing false keeps (x, y, z)
	/// as the local position under parent.
	/// </summary>
	static GameObject Obj (string name, float x = 0, float y = 0, float z = 0, GameObject parent = null) {
		var o = new GameObject (name);
		o.transform.SetParent (parent?.transform, false);
		o.transform.localPosition = new Vector3 (x, y, z);
		return o;
	}

	static GameObject Art (GameObject o) {
		o.AddComponent<Renderer> ();
		return o;
	}

	/// <summary>
	/// Its children count as inactive too, and its scripts get no Start or Update until it is
	/// active.
	/// </summary>
	static GameObject Inactive (GameObject o) {
		o.SetActive (false);
		return o;
	}

	static Text Label (string name, string text, GameObject parent) {
		var label = Obj (name, 0, 0, 0, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}
}
