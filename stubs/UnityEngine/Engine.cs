// Stand-in for the Unity engine's player loop. The host (example/ and the tests) registers scenes,
// gives touches and keys, steps frames and reads the events; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		class Routine { public MonoBehaviour owner; public IEnumerator body; public double until; public int frame; }

		const float step = 1 / 60f;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly HashSet<GameObject> doomed = new HashSet<GameObject> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static string pending;
		static double clock;
		static int frame;
		static GameObject pressed;
		static bool released, onUI;
		internal static float deltaTime;
		internal static Touch[] touches = new Touch[0];
		internal static Vector3 mouse;
		internal static bool mouseDown;
		internal static KeyCode? key;

		/// <summary>What a player would see or hear, one line each, in order.</summary>
		public static readonly List<string> events = new List<string> ();
		public static string scene { get; private set; }
		public static bool quit { get; set; }
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		public static void AddScene (string name, Action build) { scenes[name] = build; }

		/// <summary>Takes the objects out of the scene: they are prefabs, the originals of clones.</summary>
		public static GameObject Prefab (GameObject prefab) {
			objects.Remove (prefab);
			foreach (var child in prefab.transform.children) Prefab (child.gameObject);
			return prefab;
		}

		/// <summary>One finger for the next frame; a touch that begins or ends also works mouse button 0.
		/// One on the UI hits no object.</summary>
		public static void Touch (TouchPhase phase, Vector2 position, Vector2 delta, bool overUI = false) {
			touches = new[] { new Touch { phase = phase, deltaPosition = delta } };
			mouse = new Vector3 (position.x, position.y, 0);
			mouseDown = phase == TouchPhase.Began;
			released = phase == TouchPhase.Ended || phase == TouchPhase.Canceled;
			onUI = overUI;
		}

		public static void Key (KeyCode pressedKey) { key = pressedKey; }

		internal static void Report (string line) { events.Add (line); }

		// Names match ignoring case; the load happens as the next frame starts.
		internal static void Load (string name) {
			foreach (var known in scenes.Keys)
				if (string.Equals (known, name, StringComparison.OrdinalIgnoreCase)) {
					pending = known;
					Report ("load " + known);
					return;
				}
			Debug.LogError ("Scene '" + name + "' is not one of the scenes of this game");
		}

		/// <summary>One frame of 1/60 s; ui, where given, is a UI button's click, run before the scripts' Update.</summary>
		public static void Frame (Action ui = null) {
			if (pending != null) {
				objects.Clear ();
				routines.Clear ();
				doomed.Clear ();
				pressed = null;
				scene = pending;
				pending = null;
				scenes[scene] ();
			}
			frame++;
			deltaTime = step * Time.timeScale;
			clock += deltaTime;
			foreach (var o in objects.ToArray ())
				foreach (var c in o.components.ToArray ())
					if (c is MonoBehaviour m && !m.started && o.activeInHierarchy) {
						m.started = true;
						Call (m, "Start");
					}
			if (mouseDown && !onUI) {
				pressed = Hit ();
				if (pressed != null) CallAll (pressed, "OnMouseDown");
			}
			try { ui?.Invoke (); }
			catch (Exception e) { Debug.LogError (e); }
			if (released && pressed != null) {
				CallAll (pressed, "OnMouseUp");
				pressed = null;
			}
			foreach (var o in objects.ToArray ())
				foreach (var c in o.components.ToArray ())
					if (c is MonoBehaviour m && m.started && o.activeInHierarchy) Call (m, "Update");
			foreach (var r in routines.ToArray ())
				if (r.owner.gameObject.activeInHierarchy && r.frame < frame && clock + 1e-6 >= r.until) Resume (r);
			foreach (var o in objects.ToArray ()) {
				var body = o.GetComponent<Rigidbody2D> ();
				if (body == null || !o.activeInHierarchy) continue;
				body.velocity.y -= 9.81f * deltaTime;
				o.transform.position += new Vector3 (body.velocity.x * deltaTime, body.velocity.y * deltaTime, 0);
			}
			foreach (var o in doomed) Remove (o);
			doomed.Clear ();
			touches = new Touch[0];
			mouseDown = released = onUI = false;
			key = null;
		}

		// The active object under the mouse that answers OnMouseDown or OnMouseUp: a 1 × 1 box scaled by
		// localScale around its position; the nearest to the camera wins.
		static GameObject Hit () {
			var camera = Camera.main;
			if (camera == null) return null;
			Vector3 at = camera.ScreenToWorldPoint (mouse);
			GameObject hit = null;
			foreach (var o in objects) {
				if (!o.activeInHierarchy || !o.components.Exists (c => Method (c, "OnMouseDown") != null || Method (c, "OnMouseUp") != null)) continue;
				Vector3 p = o.transform.position, size = o.transform.localScale;
				if (Math.Abs (at.x - p.x) <= Math.Abs (size.x) / 2 && Math.Abs (at.y - p.y) <= Math.Abs (size.y) / 2
					&& (hit == null || p.z < hit.transform.position.z)) hit = o;
			}
			return hit;
		}

		static MethodInfo Method (Component c, string name) {
			var id = (c.GetType (), name);
			if (!methods.TryGetValue (id, out var m))
				methods[id] = m = id.Item1.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m;
		}

		static void CallAll (GameObject o, string name) { foreach (var c in o.components.ToArray ()) Call (c, name); }

		// As Unity does, a script's exception is logged and the game goes on.
		static void Call (Component c, string name) {
			try { Method (c, name)?.Invoke (c, BindingFlags.DoNotWrapExceptions, null, null, null); }
			catch (Exception e) { Debug.LogError (e); }
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			var r = new Routine { owner = owner, body = body };
			routines.Add (r);
			Resume (r);
		}

		// Runs the coroutine to its next yield; WaitForSeconds counts scaled time, anything else waits a frame.
		static void Resume (Routine r) {
			try {
				if (r.body.MoveNext ()) {
					r.frame = frame;
					r.until = clock + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
					return;
				}
			}
			catch (Exception e) { Debug.LogError (e); }
			routines.Remove (r);
		}

		internal static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var map = new Dictionary<Object, Object> ();
			var clone = Clone (original, null, map);
			clone.name = original.name + "(Clone)";
			foreach (var c in map.Values)
				if (c is Component component) Repoint (component, map);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		static GameObject Clone (GameObject original, Transform parent, Dictionary<Object, Object> map) {
			var clone = new GameObject (original.name, original);
			map[original] = clone;
			foreach (var c in original.components) {
				var copy = c.Clone (clone);
				if (copy is MonoBehaviour script) script.started = false;
				clone.components.Add (copy);
				map[c] = copy;
			}
			clone.transform.SetParent (parent, false);
			foreach (var child in original.transform.children) Clone (child.gameObject, clone.transform, map);
			return clone;
		}

		// References to the original or its children point at the clone's.
		static void Repoint (Component c, Dictionary<Object, Object> map) {
			for (var type = c.GetType (); type != typeof (Component); type = type.BaseType)
				foreach (var field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var value = field.GetValue (c);
					if (value is Object o && map.TryGetValue (o, out var copy)) field.SetValue (c, copy);
					if (value is Object[] array && Array.Exists (array, e => e != null && map.ContainsKey (e))) {
						var copies = (Object[])array.Clone ();
						for (int i = 0; i < copies.Length; i++)
							if (copies[i] != null && map.TryGetValue (copies[i], out var e)) copies[i] = e;
						field.SetValue (c, copies);
					}
				}
		}

		// Takes effect at the end of the frame, with the children and their coroutines.
		internal static void Destroy (GameObject o) { doomed.Add (o); }

		static void Remove (GameObject o) {
			objects.Remove (o);
			routines.RemoveAll (r => r.owner.gameObject == o);
			foreach (var child in o.transform.children.ToArray ()) Remove (child.gameObject);
			if (o.transform.parent != null) o.transform.SetParent (null, false);
		}
	}
}
