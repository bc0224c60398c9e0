// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement and UnityEngine.UI): only the members that src/ calls.
// The objects live in Engine (stubs/Engine.cs), whose frame loop plays the engine's part.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool kept;

		/// <summary>
		/// Flags only the object passed, so a component's flag does not keep its GameObject through
		/// a scene change, whereas Unity keeps the whole object.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) { target.kept = true; }
		public override string ToString () { return name; }
	}

	public class GameObject : Object {
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.Objects.Add (this);
		}
		public void SetActive (bool value) { activeSelf = value; }
		/// <summary>
		/// Awake waits for the next Engine.Frame here, while Unity runs Awake of an active object's
		/// new script inside AddComponent.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			T component = new T { name = name, gameObject = this };
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
		public static GameObject Find (string name) { return Engine.Objects.Find (o => o.activeSelf && o.name == name); }
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class Collider : Component {
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke (string methodName, float time) { Engine.Invokes.Add ((this, methodName, Engine.Now + time)); }
		internal void Send (string method, params object[] args) {
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
		}
	}

	public class Transform {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		/// <summary>
		/// Starts as all zeros here, while a Unity transform starts at the identity rotation.
		/// </summary>
		public Quaternion rotation;
		// No object has a parent here, so world and local positions are one.
		public Vector3 position { get { return localPosition; } set { localPosition = value; } }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public static class PlayerPrefs {
		public static int GetInt (string key) { return Engine.Prefs.GetValueOrDefault (key); }
		public static void SetInt (string key, int value) { Engine.Prefs[key] = value; }
		public static bool HasKey (string key) { return Engine.Prefs.ContainsKey (key); }
	}

	public static class Debug {
		public static void Log (object message) { Engine.Say ("" + message); }
	}

	public static class Application {
		public static void OpenURL (string url) { Engine.Say ("[OpenURL] " + url); }
		public static void LoadLevel (string name) { SceneManagement.SceneManager.LoadScene (name); }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.FrameLength * timeScale; } }
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// As in Unity, the scene changes at the next frame.
		public static void LoadScene (string sceneName) {
			if (!Scenes.All.ContainsKey (sceneName)) throw new System.ArgumentException ("unknown scene: " + sceneName);
			Engine.Pending = sceneName;
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Component {
		public bool interactable = true;
	}
}
