// Stand-in for the Unity engine: only the members that the game's scripts call, and the frame loop
// (Engine.Run) that plays Awake, Start, Update and coroutines as Unity does. Nothing is rendered or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	#pragma warning disable 660, 661
	public class Object {
		public string name;
		internal bool destroyed;

		internal virtual bool alive { get { return !destroyed; } }

		public static implicit operator bool (Object o) { return (object)o != null && o.alive; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) { return (object)a == (object)b || !a && !b; }

		public static bool operator != (Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Destroy takes effect at once here; Unity defers it until after the current Update loop,
		/// so there an object still tests alive for the rest of that frame.
		/// </summary>
		public static void Destroy (Object o) { o.destroyed = true; }

		/// <summary>
		/// Empty here, unlike Unity, which keeps the object through scene loads; LoadLevel here
		/// unloads nothing, so every object survives anyway.
		/// </summary>
		public static void DontDestroyOnLoad (Object o) { }

		public override string ToString () { return name; }
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			if (c is MonoBehaviour) {
				Engine.behaviours.Add (c as MonoBehaviour);
				Engine.Call (c, "Awake", null);
			}
			return c;
		}

		public T GetComponent<T> () where T : class { return components.Find (c => c is T) as T; }

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return all.Find (g => g.tag == tag && g.activeSelf && !g.destroyed);
		}

		/// <summary>
		/// Calls the method on every component, Transform included, and does nothing when none has
		/// it; Unity calls only MonoBehaviours and by default logs an error when there is no
		/// receiver.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (Component c in components.ToArray ()) Engine.Call (c, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		internal override bool alive { get { return !destroyed && gameObject.alive; } }

		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }

		public bool CompareTag (string tag) { return gameObject.tag == tag; }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Engine.Step (new Engine.Routine { owner = this, body = routine }); }

		public void StopCoroutine (IEnumerator routine) { Engine.routines.RemoveAll (r => r.body == routine); }
	}

	// The host's frame loop: each frame runs Start once before a behaviour's first Update, then Update,
	// then the coroutines whose wait is over. Destroyed and inactive objects are skipped.
	public static class Engine {
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float resumeAt; public int frame; }
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static List<Routine> routines = new List<Routine> ();
		const float FrameStep = 0.02f;
		static int frame;

		public static void Run (float seconds) {
			for (int n = (int)Math.Round (seconds / FrameStep); n > 0; n--) {
				frame++;
				Time.deltaTime = FrameStep * Time.timeScale;
				Time.time += Time.deltaTime;
				foreach (MonoBehaviour b in behaviours.FindAll (Live)) {
					if (!b.started) {
						b.started = true;
						Call (b, "Start", null);
					}
				}
				foreach (MonoBehaviour b in behaviours.FindAll (Live)) Call (b, "Update", null);
				foreach (Routine r in routines.FindAll (r => Live (r.owner) && r.frame < frame && Time.time >= r.resumeAt)) {
					if (routines.Remove (r)) Step (r);
				}
			}
		}

		// A fresh start for each test: the objects left from before are destroyed, and no saved prefs,
		// loaded scene or time is left.
		public static void Clear () {
			foreach (GameObject g in GameObject.all) g.destroyed = true;
			GameObject.all.Clear ();
			behaviours.Clear ();
			routines.Clear ();
			PlayerPrefs.DeleteAll ();
			Application.loadedLevelName = null;
			Time.time = 0;
			Time.timeScale = 1;
		}

		static bool Live (MonoBehaviour b) { return b && b.gameObject.activeSelf; }

		internal static void Step (Routine r) {
			if (!r.body.MoveNext ()) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			routines.Add (r);
		}

		internal static void Call (object target, string method, object value) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke (target, m.GetParameters ().Length == 0 ? null : new object[] { value });
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;

		// Objects are never turned here, so local and world axes are the same.
		public void Translate (Vector3 translation) { position = position + translation; }
	}

	public struct Vector3 {
		public float x, y, z;

		public static Vector3 forward { get { return new Vector3 { z = 1 }; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 { x = a.x + b.x, y = a.y + b.y, z = a.z + b.z }; }

		public static Vector3 operator - (Vector3 a) { return a * -1; }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 { x = a.x * d, y = a.y * d, z = a.z * d }; }

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a + -b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) { return prefs.GetValueOrDefault (key) is int v ? v : defaultValue; }

		public static void SetInt (string key, int value) { prefs [key] = value; }

		public static float GetFloat (string key, float defaultValue = 0) { return prefs.GetValueOrDefault (key) is float v ? v : defaultValue; }

		public static void SetFloat (string key, float value) { prefs [key] = value; }

		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Application {
		public static string loadedLevelName;

		/// <summary>
		/// Only records the name and logs it; Unity loads the scene later in the frame and destroys
		/// the current scene's objects.
		/// </summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Debug.Log ("LoadLevel " + name);
		}

		/// <summary>
		/// Logs the link instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class WWW {
		public static string EscapeURL (string s) { return System.Net.WebUtility.UrlEncode (s); }
	}

	public class CanvasGroup : Component {
		public float alpha = 1;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop, isPlaying;
		public float volume = 1;

		public void Play () {
			isPlaying = true;
			Debug.Log (gameObject + " plays " + clip);
		}

		public void Stop () { isPlaying = false; }

		public void PlayOneShot (AudioClip oneShot) { Debug.Log (gameObject + " plays once " + oneShot); }
	}

	public class Animator : Component {
		public void CrossFade (string stateName, float transitionDuration) { Debug.Log (gameObject + " CrossFade " + stateName); }
	}

	public class Animation : Component {
		public void CrossFade (string animation) { Debug.Log (gameObject + " CrossFade " + animation); }
	}

	public class Collider : Component { }

	public class Sprite : Object { }
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}

	public class Text : Component {
		public string text;
	}
}
