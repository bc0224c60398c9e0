// The engine's loop, host side (stand-in for Unity's player): frames of a fixed length; in each, the pending scene change,
// then Awake and Start of new components, Update of active ones, and the Invokes that are due in game time.
// The example (examples/Play) and the tests drive it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Engine {
		public const float FrameLength = 0.02f;
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		public static readonly Dictionary<string, int> Prefs = new Dictionary<string, int> ();
		public static readonly List<string> Log = new List<string> ();
		public static string Scene;
		internal static string Pending;
		internal static double Now;
		internal static readonly List<(MonoBehaviour target, string method, double due)> Invokes = new List<(MonoBehaviour, string, double)> ();

		// Starts afresh, as a new launch on a new device, and opens the first scene.
		public static void Start () {
			Objects.Clear ();
			Prefs.Clear ();
			Log.Clear ();
			Invokes.Clear ();
			Now = 0;
			Time.timeScale = 1;
			Prime31.AdMobAndroid.ready = false;
			Prime31.GoogleIAB.bought.Clear ();
			Prime31.GoogleIABManager.purchaseSucceededEvent = null;
			Prime31.GoogleIABManager.purchaseFailedEvent = null;
			Prime31.GoogleIABManager.queryInventorySucceededEvent = null;
			Prime31.GoogleIABManager.queryInventoryFailedEvent = null;
			SceneManager.LoadScene (Scenes.First);
			Frame ();
		}

		public static void Run (float seconds) {
			for (int frames = (int) Math.Round (seconds / FrameLength); frames > 0; frames--) Frame ();
		}

		public static void Frame () {
			if (Pending != null) {
				Objects.RemoveAll (o => !o.kept);
				Invokes.RemoveAll (i => !Objects.Contains (i.target.gameObject));
				Scene = Pending;
				Pending = null;
				Say ("[Scene] " + Scene);
				Scenes.All[Scene] ();
			}
			List<MonoBehaviour> all = Behaviours ();
			List<MonoBehaviour> fresh = all.FindAll (b => !b.started);
			fresh.ForEach (b => b.started = true);
			fresh.ForEach (b => b.Send ("Awake"));
			fresh.ForEach (b => b.Send ("Start"));
			all.FindAll (b => b.gameObject.activeSelf).ForEach (b => b.Send ("Update"));
			Now += Time.deltaTime;
			foreach (var due in Invokes.FindAll (i => i.due <= Now + 0.001)) {
				Invokes.Remove (due);
				due.target.Send (due.method);
			}
		}

		// A button's On Click: the public method of that name on the scripts of the open scene (and the kept ones).
		public static bool Press (string method) {
			foreach (MonoBehaviour b in Behaviours ()) {
				MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (m != null) {
					m.Invoke (b, null);
					return true;
				}
			}
			return false;
		}

		// A collider of that name enters the triggers of the open scene.
		public static void Hit (string colliderName) {
			Collider other = new Collider { name = colliderName };
			Behaviours ().ForEach (b => b.Send ("OnTriggerEnter", other));
		}

		public static void Say (string line) {
			Console.WriteLine (line);
			Log.Add (line);
		}

		static List<MonoBehaviour> Behaviours () { return Objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList (); }
	}
}
