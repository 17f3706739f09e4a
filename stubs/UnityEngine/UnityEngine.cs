// A plain stand-in for the Unity engine, which is not rebuilt here: only what the scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static float Distance (Vector3 a, Vector3 b) => MathF.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp (t, 0, 1);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public class Object {
		public string name;
		/// <summary>
		/// Only GameObjects can be copied here; Unity's Instantiate also accepts components and
		/// other objects, where this cast throws.
		/// </summary>
		public static Object Instantiate (Object original) => ((GameObject) original).Copy ();
		/// <summary>
		/// Removes the object from the scene at once, while Unity destroys it at the end of the
		/// frame.
		/// </summary>
		public static void Destroy (Object obj) => Engine.scene.Remove (obj as GameObject);
	}

	public class GameObject : Object {
		List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public GameObject (string name) { this.name = name; AddComponent<Transform> (); Engine.scene.Add (this); }
		public Transform transform => (Transform) components[0];
		public static GameObject Find (string name) => Engine.scene.Find (g => g.activeSelf && g.name == name);
		public static GameObject FindWithTag (string tag) => Engine.scene.Find (g => g.activeSelf && g.tag == tag);
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new () { var c = new T { gameObject = this }; components.Add (c); return c; }
		/// <summary>
		/// With no receiver this does nothing, whereas Unity by default logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value) { foreach (var b in Behaviours ()) b.Call (methodName, value); }
		internal MonoBehaviour[] Behaviours () => components.OfType<MonoBehaviour> ().ToArray ();
		internal GameObject Copy () {
			var g = new GameObject (name + "(Clone)") { tag = tag, activeSelf = activeSelf };
			g.components = components.ConvertAll (c => c.Copy (g));
			return g;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource> ();
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		internal Component Copy (GameObject g) { var c = (Component) MemberwiseClone (); c.gameObject = g; return c; }
	}

	public class Transform : Component { public Vector3 position; }
	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		internal bool started;
		internal object Call (string name, params object[] args) => GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
		public Coroutine StartCoroutine (string methodName) { Engine.Resume (this, (IEnumerator) Call (methodName)); return new Coroutine (); }
	}

	public class Coroutine { }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Engine {
		public static List<GameObject> scene = new List<GameObject> ();
		static List<(MonoBehaviour owner, IEnumerator routine, float at)> waiting = new List<(MonoBehaviour, IEnumerator, float)> ();
		static bool Live (GameObject g) => g.activeSelf && scene.Contains (g);
		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ())
				waiting.Add ((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
		public static void Frame (float seconds) {
			Time.time += seconds;
			foreach (var g in scene.ToArray ())
				foreach (var b in g.Behaviours ())
					if (Live (g)) {
						if (!b.started) { b.started = true; b.Call ("Start"); }
						// FixedUpdate runs once per frame here, not on Unity's separate fixed time
						// step.
						b.Call ("FixedUpdate");
						b.Call ("Update");
					}
			foreach (var w in waiting.ToArray ())
				if (Time.time >= w.at) {
					waiting.Remove (w);
					if (Live (w.owner.gameObject)) Resume (w.owner, w.routine);
				}
		}
	}

	public static class Time { public static float time { get; internal set; } }

	public static class Input {
		public static Vector3 mousePosition;
		public static HashSet<string> buttons = new HashSet<string> ();
		public static bool GetButton (string buttonName) => buttons.Contains (buttonName);
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public int pixelWidth = 800, pixelHeight = 600;
		public static Camera main => GameObject.FindWithTag ("MainCamera")?.GetComponent<Camera> ();
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float scale = 2 * orthographicSize / pixelHeight;
			var at = transform.position;
			return new Vector3 (at.x + (position.x - pixelWidth / 2f) * scale, at.y + (position.y - pixelHeight / 2f) * scale, at.z + position.z);
		}
	}

	public static class Debug { public static void Log (object message) => Console.WriteLine (message); }

	public class Animator : Behaviour {
		Dictionary<string, bool> values = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) => values[name] = value;
		public bool GetBool (string name) => values.GetValueOrDefault (name);
	}

	public class Sprite : Object { }
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class Collider2D : Behaviour { }

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true for good, unlike Unity, where it turns false when the clip ends.
		/// </summary>
		public void Play () => isPlaying = true;
	}
}
