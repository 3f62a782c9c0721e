// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call, plus
// Engine, which steps the frames for the example program the way Unity's player loop would.
// Nothing is drawn; a GUITexture is only its rect, a sound only a line of output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Ray {}
	public struct RaycastHit {}
	public class GUIStyle {}
	public class Texture2D { public string name; }

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class GameObject {
		public string name;
		public Transform transform;
		bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () where T : Component {
			foreach (Component component in components)
				if (component is T) return (T)component;
			return null;
		}
		// Only an active object of the loaded scene is found.
		public static GameObject Find (string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}

	public class GUITexture : Component {
		public Texture2D texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		// The position is a fraction of the screen; y counts from the bottom, as Input.mousePosition.
		public Rect GetScreenRect () {
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Component {
		public string text = "";
		public int fontSize;
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () {
			// isPlaying stays true once set in this stub; in Unity it turns false when the clip
			// ends or is stopped.
			isPlaying = true;
			Console.WriteLine("sound of " + gameObject.name + " played");
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class MonoBehaviour : Component {
		internal bool hasStarted;
		// Invoke calls and coroutines waiting for their time, on scaled time.
		List<Waiting> waiting = new List<Waiting>();
		class Waiting { public float left; public string method; public IEnumerator routine; }

		public static void print (object message) { Console.WriteLine(message); }
		/// <summary>
		/// This stub removes the component at once; Unity's Destroy waits until the end of the
		/// frame.
		/// </summary>
		public static void Destroy (Component component) { component.gameObject.components.Remove(component); }

		public void Invoke (string methodName, float time) {
			waiting.Add(new Waiting { left = time, method = methodName });
		}
		public void StartCoroutine (string methodName) { StartCoroutine((IEnumerator)Call(methodName)); }
		// Runs at once up to the first yield, as in Unity.
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext())
				waiting.Add(new Waiting { left = Seconds(routine.Current), routine = routine });
		}
		static float Seconds (object yielded) {
			return yielded is WaitForSeconds ? ((WaitForSeconds)yielded).seconds : 0;
		}

		internal object Call (string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(this, null);
		}

		internal void Tick (float seconds) {
			foreach (Waiting w in waiting.ToArray()) {
				w.left -= seconds;
				if (w.left > 0) continue;
				if (w.method != null) {
					waiting.Remove(w);
					Call(w.method);
				}
				else if (w.routine.MoveNext()) w.left = Seconds(w.routine.Current);
				else waiting.Remove(w);
			}
		}
	}

	// Not part of Unity: the player loop, which the example program steps.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		// Builds the named scene's objects; set by whoever plays Unity's part.
		public static Action<string> sceneBuilder;
		internal static string pending;

		public static void Frame (float seconds) {
			if (pending != null) {
				Application.loadedLevelName = pending;
				pending = null;
				objects.Clear();
				sceneBuilder(Application.loadedLevelName);
			}
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.hasStarted) { b.hasStarted = true; b.Call("Start"); }
			foreach (MonoBehaviour b in Behaviours())
				if (b.hasStarted) b.Call("Update");
			foreach (MonoBehaviour b in Behaviours()) b.Tick(Time.deltaTime);
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in Behaviours()) b.Call("OnGUI");
			Input.down = false;
		}

		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy)
					foreach (Component c in o.components.ToArray())
						if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
			return behaviours;
		}
	}

	public static class Screen {
		/// <summary>
		/// Writable here so the example and tests can pick a size; in Unity Screen.width and height
		/// are read-only.
		/// </summary>
		public static int width = 1280, height = 800;
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;
		// The load happens at the start of the next frame.
		public static void LoadLevel (string name) { Engine.pending = name; }
		public static void OpenURL (string url) { Console.WriteLine("open " + url); }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Prefs live only in this dictionary for the run, while Unity keeps them in persistent
		/// storage between sessions.
		/// </summary>
		public static SortedDictionary<string, object> saved = new SortedDictionary<string, object>();
		public static int GetInt (string key) {
			object value;
			return saved.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}
		public static string GetString (string key) {
			object value;
			return saved.TryGetValue(key, out value) && value is string ? (string)value : "";
		}
		public static void SetInt (string key, int value) { saved[key] = value; }
		public static void SetString (string key, string value) { saved[key] = value; }
		public static void DeleteAll () { saved.Clear(); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public enum KeyCode { UpArrow, DownArrow }

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled;
		public static List<Touch> touches = new List<Touch>();
		public static List<KeyCode> keys = new List<KeyCode>();
		internal static bool held, down;

		// Not part of Unity: the example presses and releases the mouse button with it.
		public static void SetMouseButton (bool pressed) {
			down = pressed && !held;
			held = pressed;
		}
		/// <summary>
		/// The button index is ignored in this stub, so any button reads as the one pressed; Unity
		/// reports each button separately.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return down; }
		public static bool GetMouseButton (int button) { return held; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
		public static bool GetKey (KeyCode key) { return keys.Contains(key); }
	}

	public static class GUI {
		// The buttons drawn in the last frame, in GUI coordinates (y from the top).
		public static List<KeyValuePair<string, Rect>> drawn = new List<KeyValuePair<string, Rect>>();
		/// <summary>
		/// This stub reports a click on the frame the mouse goes down, while Unity's GUI.Button
		/// returns true when the mouse is released over it.
		/// </summary>
		public static bool Button (Rect position, string text) {
			drawn.Add(new KeyValuePair<string, Rect>(text, position));
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}
}
