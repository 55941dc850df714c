// Stand-in for the Unity engine and its UI Text: not Unity, only the members that src/ and the
// example call. Engine runs the frames of one scene as shared/design.md says; nothing is drawn,
// and what a player would see or hear is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public enum KeyCode { None, Escape }

	public class Object {
		public string name;

		/// <summary>
		/// Only a GameObject can be cloned here; its components are copied field by field with no
		/// child objects, and the rotation is ignored. Unity clones any Object with its hierarchy
		/// and applies the rotation.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			foreach (var part in source.components.Skip(1)) {
				var clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			return copy;
		}

		public static void Destroy(Object thing) {
			((GameObject)thing).destroyed = true;
		}

		public static void DontDestroyOnLoad(Object thing) {
			((GameObject)thing).kept = true;
		}
	}

	public class GameObject : Object {
		public string tag;
		public bool active = true;
		internal bool destroyed, kept;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			var part = new T { gameObject = this };
			components.Add(part);
			return part;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.Live().Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine(string methodName) {
			Engine.Resume(new Engine.Timer { owner = this, routine = (IEnumerator)Engine.Call(this, methodName) });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.frame + Engine.Frames(time), rate = Engine.Frames(repeatRate) });
		}

		public void CancelInvoke(string methodName) {
			Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName);
		}
	}

	/// <summary>
	/// The engine's loop: the scene's objects, the due invokes and coroutines, the input of the
	/// frame and the scenes that the host registered by build index.
	/// </summary>
	public static class Engine {
		public class Timer {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public int due, rate;
		}

		public static List<GameObject> objects = new List<GameObject>();
		public static List<Timer> timers = new List<Timer>();
		public static List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static int frame, next = -1;
		public static bool held;
		public static KeyCode key;

		public static int Frames(float seconds) {
			return (int)Math.Round(seconds / Time.deltaTime);
		}

		public static List<GameObject> Live() {
			return objects.Where(g => g.active && !g.destroyed).ToList();
		}

		public static void Send(GameObject target, string message, params object[] args) {
			foreach (var part in target.components.OfType<MonoBehaviour>().ToList()) {
				Call(part, message, args);
			}
		}

		internal static object Call(MonoBehaviour part, string method, params object[] args) {
			var found = part.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return found == null ? null : found.Invoke(part, args);
		}

		internal static void Resume(Timer timer) {
			timers.Remove(timer);
			if (timer.routine.MoveNext()) {
				var wait = timer.routine.Current as WaitForSeconds;
				timer.due = frame + (wait == null ? 1 : Frames(wait.seconds));
				timers.Add(timer);
			}
		}

		/// <summary>
		/// One frame: Update, the due invokes and coroutines, then destroyed objects go and a
		/// requested scene loads. New behaviours get Awake and Start at its end, before the next.
		/// </summary>
		public static void Frame() {
			frame++;
			foreach (var g in Live()) {
				Send(g, "Update");
			}
			foreach (var timer in timers.ToList()) {
				var owner = timer.owner.gameObject;
				if (timer.due > frame || !timers.Contains(timer) || !owner.active || owner.destroyed) {
					continue;
				}
				if (timer.routine != null) {
					Resume(timer);
				} else {
					timer.due += timer.rate;
					Call(timer.owner, timer.method);
				}
			}
			Sweep(g => g.destroyed);
			if (next >= 0) {
				Sweep(g => !g.kept);
				Application.loadedLevel = next;
				next = -1;
				Console.WriteLine("scene " + scenes[Application.loadedLevel].name);
				scenes[Application.loadedLevel].build();
			}
			var fresh = Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.started).ToList();
			foreach (var behaviour in fresh) {
				behaviour.started = true;
				Call(behaviour, "Awake");
			}
			foreach (var behaviour in fresh.Where(b => !b.gameObject.destroyed)) {
				Call(behaviour, "Start");
			}
			key = KeyCode.None;
		}

		static void Sweep(Predicate<GameObject> gone) {
			objects.RemoveAll(gone);
			timers.RemoveAll(t => !objects.Contains(t.owner.gameObject));
		}
	}

	public class Transform : Component {
		public Vector3 position;

		public void Translate(Vector3 translation) {
			position = position + translation;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0) { }

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1); } }
		public static Vector3 left { get { return new Vector3(-1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0); } }

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static implicit operator Vector2(Vector3 v) {
			return new Vector2 { x = v.x, y = v.y };
		}

		public override string ToString() {
			return FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
		}
	}

	public struct Vector2 {
		public float x, y;
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Time {
		/// <summary>
		/// Every frame lasts exactly 0.02 s here, unlike Unity, where deltaTime varies from frame
		/// to frame.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Input {
		public static bool GetKeyDown(KeyCode key) {
			return Engine.key == key;
		}

		public static bool GetMouseButton(int button) {
			// The button number is ignored, so any held click counts, unlike Unity, which tracks
			// each button.
			return Engine.held;
		}
	}

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel(string name) {
			Engine.next = Engine.scenes.FindIndex(s => s.name == name);
		}

		public static void LoadLevel(int index) {
			Engine.next = index;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open " + url);
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live in memory only and are lost when the process ends, unlike Unity, which saves
		/// them on the device.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public static class Resources {
		public static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

		public static Object Load(string path, Type systemTypeInstance) {
			// An unknown path throws KeyNotFoundException and the type is ignored, unlike Unity,
			// which returns null.
			return prefabs[path];
		}
	}

	public static class Screen {
		public const int width = 480, height = 800;
	}

	public class Camera : Component {
		public static Camera main {
			// The first live camera is main, with no tag check, and having no camera throws,
			// unlike Unity, which takes the camera tagged MainCamera and gives null when there is
			// none.
			get { return Engine.Live().Select(g => g.GetComponent<Camera>()).First(c => c != null); }
		}

		/// <summary>
		/// A 60-degree perspective looking along +z: point.z is the depth in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 point) {
			var half = point.z * (float)Math.Tan(Math.PI / 6);
			var at = transform.position;
			return new Vector3(at.x + (2 * point.x / Screen.width - 1) * half * Screen.width / Screen.height,
				at.y + (2 * point.y / Screen.height - 1) * half, at.z + point.z);
		}
	}

	public class Collider : Component { }

	public class Material : Object { }

	public class Renderer : Component {
		public Material material;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play() {
			Console.WriteLine("play " + clip.name);
		}

		public void Stop() {
			Console.WriteLine("stop " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Console.WriteLine("play " + clip.name);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
