// Stand-in for the Unity engine, which can't run here: only the members that the game's scripts call,
// and what a host needs to build a scene, start it and let game time pass (Scene). Nothing renders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Removes a GameObject from the list at once and ignores a component, unlike Unity, which
		/// also destroys components and waits until the current Update ends.
		/// </summary>
		public static void Destroy (Object obj) {
			Scene.objects.Remove (obj as GameObject);
		}

		/// <summary>
		/// Copies name, tag, active flag and position only, unlike Unity, which clones every
		/// component and child.
		/// </summary>
		public static GameObject Instantiate (GameObject original) {
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.SetActive (original.activeSelf);
			copy.transform.position = original.transform.position;
			return copy;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		private readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Scene.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		/// <summary>
		/// Only sets the flag, unlike Unity, where activation also runs OnEnable or OnDisable.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return Scene.objects.FirstOrDefault (go => go.activeSelf && go.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate (Vector3 eulers) {
			eulerAngles = eulerAngles + eulers;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) {
			Scene.invokes.Add ((Time.time + time, this, methodName));
		}

		internal void message (string methodName) {
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (this, null);
			}
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0f, 1f, 0f); } }
		public static Vector3 forward { get { return new Vector3 (0f, 0f, 1f); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying never turns back to false, unlike Unity, where it ends with the clip.
		/// </summary>
		public void Play () {
			isPlaying = true;
		}
	}

	public class Animator : Behaviour {
		private string state = "";

		public void Play (string stateName) {
			state = stateName;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) {
			return new AnimatorStateInfo (state);
		}
	}

	public struct AnimatorStateInfo {
		private readonly string state;

		public AnimatorStateInfo (string state) {
			this.state = state;
		}

		public bool IsName (string name) {
			return state == name;
		}
	}

	public class Camera : Behaviour {
		public float depth;
	}

	public class TextAsset : Object {
		public readonly string text;

		public TextAsset (string text) {
			this.text = text;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float time { get; internal set; }

		public static float deltaTime {
			get { return Scene.frame * timeScale; }
		}
	}

	public static class PlayerPrefs {
		// Kept in memory for the run; the host reads them to print them.
		public static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			ints.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class RenderSettings {
		public static bool fog = true;
	}

	public static class Random {
		private static readonly System.Random generator = new System.Random ();

		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}

		public static int RandomRange (int min, int max) {
			return Range (min, max);
		}
	}

	public enum NetworkReachability {
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application {
		// There is no browser here: the address is printed.
		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}

		public static NetworkReachability internetReachability {
			get { return NetworkInterface.GetIsNetworkAvailable () ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}
	}

	// The host's side, which Unity keeps to itself: the loaded scene, its start and the passing of game time.
	public static class Scene {
		// A frame's game time, a power of two so that the timers fall exactly on a frame.
		public const float frame = 1f / 32f;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(float due, MonoBehaviour script, string method)> invokes = new List<(float, MonoBehaviour, string)> ();

		public static void Clear () {
			objects.Clear ();
			invokes.Clear ();
			Time.time = 0f;
			Time.timeScale = 1f;
			RenderSettings.fog = true;
		}

		// Awake on every script, then Start on every script.
		public static void Play () {
			// Reaches scripts of inactive objects and disabled scripts too, unlike Unity, which
			// skips Awake for inactive objects and Start for disabled scripts.
			foreach (string message in new[] { "Awake", "Start" }) {
				foreach (MonoBehaviour script in scripts ()) {
					script.message (message);
				}
			}
		}

		// Each frame: Update on the enabled scripts of active objects, then the Invoke calls that fall due.
		public static void Wait (float seconds) {
			for (float waited = 0f; waited < seconds; waited += frame) {
				Time.time += Time.deltaTime;
				foreach (MonoBehaviour script in scripts ().Where (s => s.enabled && s.gameObject.activeSelf)) {
					script.message ("Update");
				}
				foreach (var call in invokes.Where (c => c.due <= Time.time).OrderBy (c => c.due).ToList ()) {
					invokes.Remove (call);
					call.script.message (call.method);
				}
			}
		}

		private static MonoBehaviour[] scripts () {
			return objects.SelectMany (go => go.GetComponents<MonoBehaviour> ()).ToArray ();
		}
	}
}
