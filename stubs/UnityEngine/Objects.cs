// Stand-in for the Unity engine (UnityEngine): its objects and components, with only the members that
// the game's scripts call and the few that the host (example/) needs to build a scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Num = System.Numerics;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate ((GameObject)original, position, rotation); }
		/// <summary>
		/// Only a GameObject can be passed: the cast throws for a component, whereas Unity's
		/// Destroy also removes a single component.
		/// </summary>
		public static void Destroy (Object obj) { Engine.Destroy ((GameObject)obj); }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public GameObject (string name) : this (name, null) { AddComponent<Transform> (); }
		internal GameObject (string name, GameObject original) {
			this.name = name;
			if (original != null) { tag = original.tag; activeSelf = original.activeSelf; }
			Engine.objects.Add (this);
		}
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes. No OnEnable or OnDisable is called, as Unity would.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }
		public T GetComponent<T> () where T : class {
			foreach (var c in components) if (c is T t) return t;
			return null;
		}
		public T[] GetComponents<T> () where T : class { return components.OfType<T> ().ToArray (); }
		/// <summary>
		/// No Awake or OnEnable runs on the new component, unlike Unity, which calls them when a
		/// script is added to an active object. Start comes later, from Engine.Frame.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public static GameObject FindGameObjectWithTag (string tag) { return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }
		internal virtual Component Clone (GameObject owner) {
			var c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			return c;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine (this, routine); }
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent { get { return parentTransform; } }
		// The host's call to hang an object under another; false keeps its local place.
		public void SetParent (Transform p, bool worldPositionStays) {
			Vector3 at = position;
			parentTransform?.children.Remove (this);
			parentTransform = p;
			p?.children.Add (this);
			if (worldPositionStays) position = at;
		}
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + Rotate (parent.rotation, localPosition); }
			set { localPosition = parent == null ? value : Rotate (Invert (parent.rotation), value - parent.position); }
		}
		public Quaternion rotation {
			get { return parent == null ? localRotation : new Quaternion (parent.rotation.N * localRotation.N); }
			set {
				var q = Num.Quaternion.Normalize (value.N);
				localRotation = new Quaternion (parent == null ? q : Invert (parent.rotation).N * q);
			}
		}
		// Along the object's own axes.
		public void Translate (Vector3 v) { position += Rotate (rotation, v); }
		public void Rotate (float x, float y, float z) { localRotation = new Quaternion (localRotation.N * Quaternion.Euler (x, y, z).N); }
		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			var q = new Quaternion (Num.Quaternion.CreateFromAxisAngle (Num.Vector3.Normalize (axis.N), angle * System.MathF.PI / 180));
			position = point + Rotate (q, position - point);
			rotation = new Quaternion (q.N * rotation.N);
		}
		static Vector3 Rotate (Quaternion q, Vector3 v) { return new Vector3 (Num.Vector3.Transform (v.N, q.N)); }
		static Quaternion Invert (Quaternion q) { return new Quaternion (Num.Quaternion.Inverse (q.N)); }
		internal override Component Clone (GameObject owner) {
			var t = (Transform)base.Clone (owner);
			t.children = new List<Transform> ();
			t.parentTransform = null;
			return t;
		}
	}

	public class Material {
		public Color color = new Color (1, 1, 1, 1);
		public void SetColor (string name, Color value) { if (name == "_Color") color = value; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public Material material = new Material ();
		// A clone gets a material of its own.
		internal override Component Clone (GameObject owner) {
			var r = (Renderer)base.Clone (owner);
			r.material = new Material { color = material.color };
			return r;
		}
	}

	public class ParticleSystem : Component {}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		// Mass 1: a force changes velocity by force × fixedDeltaTime.
		public void AddForce (Vector2 force) { velocity = new Vector2 (velocity.x + force.x * Time.fixedDeltaTime, velocity.y + force.y * Time.fixedDeltaTime); }
	}

	public class AudioClip : Object {}

	public class AudioSource : Component {
		bool muted;
		public bool mute {
			get { return muted; }
			set { if (value != muted) Engine.Report ((value ? "muted " : "unmuted ") + gameObject.name); muted = value; }
		}
		/// <summary>
		/// This only reports the clip's name. The position is ignored and nothing is played, unlike
		/// Unity, which plays the clip from a temporary object at that point.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Engine.Report ("sound " + clip.name); }
	}

	// Orthographic, size 5, on the 1280 × 720 screen: 72 pixels a unit.
	public class Camera : Component {
		public static Camera main { get { return GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> (); } }
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 at = transform.position;
			return new Vector3 (at.x + (p.x - Screen.width / 2) / 72f, at.y + (p.y - Screen.height / 2) / 72f, at.z + p.z);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}
