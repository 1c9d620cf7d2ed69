using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays typed commands as a player's finger on the engine and answers with what the player sees and hears.
/// </summary>
public static class Player {
	const string usage = "usage: wait S | tap X Y | drag DX DY | key NAME | press NAME | show";

	/// <summary>Registers the scenes and opens the menu; returns the events of that first frame.</summary>
	public static string Start () {
		Scenes.Register ();
		Application.LoadLevel ("Menu");
		Engine.events.Clear ();
		Engine.Frame ();
		return Events ();
	}

	public static string Do (string line) {
		string[] word = line.Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		float a = 0, b = 0;
		bool numbers = word.Length == 3 && Number (word[1], out a) && Number (word[2], out b);
		if (word.Length == 2 && word[0] == "wait" && Number (word[1], out a) && a >= 0) {
			for (int i = (int)Math.Round (a * 60); i > 0 && !Engine.quit; i--) Engine.Frame ();
		} else if (numbers && word[0] == "tap") {
			Vector3 camera = Camera.main.transform.position;
			var at = new Vector2 ((a - camera.x) * 72 + Screen.width / 2, (b - camera.y) * 72 + Screen.height / 2);
			Finger (at, at, null, TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Ended);
		} else if (numbers && word[0] == "drag") {
			var from = new Vector2 (Screen.width / 2, Screen.height / 2);
			Finger (from, new Vector2 (from.x + a, from.y + b), null, TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended);
		} else if (word.Length == 2 && word[0] == "key" && Enum.TryParse (word[1], out KeyCode key)) {
			Engine.Key (key);
			Engine.Frame ();
		} else if (word.Length == 2 && word[0] == "press") {
			Action click = Button (word[1]);
			if (click == null) return "no button " + word[1] + " here\n";
			Finger (new Vector2 (0, 0), new Vector2 (0, 0), click, TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Ended);
		} else if (line.Trim () == "show") {
			return Show ();
		} else {
			return usage + "\n";
		}
		return Events ();
	}

	static bool Number (string s, out float n) { return float.TryParse (s, NumberStyles.Float, CultureInfo.InvariantCulture, out n); }

	// One frame a phase; the second point is where the finger is from the second frame on. A UI click
	// runs in the last frame, and its touch hits no object.
	static void Finger (Vector2 from, Vector2 to, Action click, params TouchPhase[] phases) {
		for (int i = 0; i < phases.Length && !Engine.quit; i++) {
			Engine.Touch (phases[i], i == 0 ? from : to, i == 1 ? new Vector2 (to.x - from.x, to.y - from.y) : new Vector2 (0, 0), click != null);
			Engine.Frame (i == phases.Length - 1 ? click : null);
		}
	}

	// The scene's button NAME: the public method NAME of the script that has it.
	static Action Button (string name) {
		if (!Scenes.buttons.TryGetValue (Engine.scene, out var names) || Array.IndexOf (names, name) < 0) return null;
		foreach (var o in Engine.Objects)
			foreach (var script in o.GetComponents<MonoBehaviour> ()) {
				MethodInfo method = script.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null) return () => method.Invoke (script, null);
			}
		return null;
	}

	// The events since the last command, repeats counted.
	static string Events () {
		var text = new StringBuilder ();
		foreach (var e in Engine.events.GroupBy (e => e))
			text.Append (e.Key).Append (e.Count () > 1 ? " x" + e.Count () : "").Append ('\n');
		Engine.events.Clear ();
		return text.ToString ();
	}

	static string Show () {
		var text = new StringBuilder ("scene " + Engine.scene + ", timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture) + "\n");
		foreach (var o in Engine.Objects.Where (o => o.activeInHierarchy && o.GetComponent<Text> () != null))
			text.Append ("text ").Append (o.GetComponent<Text> ().text).Append ('\n');
		foreach (var o in Engine.Objects.Where (o => o.activeInHierarchy && o.GetComponent<Text> () == null))
			text.Append (o.name).Append (' ').Append (o.transform.position).Append (o.GetComponent<Renderer> ()?.enabled == false ? " hidden" : "").Append ('\n');
		return text.ToString ();
	}
}
