// Plays the engine's part: opens the first scene, then runs the commands typed on standard input, one a line:
// wait SECONDS, press NAME (a button's On Click), hit NAME (a collider enters the triggers), open SCENE, show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Engine.Start ();
for (string line; (line = Console.ReadLine ()) != null;) {
	string[] words = line.Trim ().Split (' ', 2);
	string arg = words.Length > 1 ? words[1].Trim () : "";
	try {
		switch (words[0]) {
			case "wait": Engine.Run (float.Parse (arg, CultureInfo.InvariantCulture)); break;
			case "press": if (!Engine.Press (arg)) Console.WriteLine ("no script here has a button method " + arg); break;
			case "hit": Engine.Hit (arg); break;
			case "open": SceneManager.LoadScene (arg); Engine.Frame (); break;
			case "show": Show (); break;
			case "": break;
			default: Console.WriteLine ("unknown command: " + line); break;
		}
	} catch (Exception e) {
		Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
	}
}

static void Show () {
	Console.WriteLine ("scene: " + Engine.Scene);
	foreach (GameObject o in Engine.Objects.Where (o => o.activeSelf))
		Console.WriteLine ("  " + o.name + " at " + o.transform.position + " scale " + o.transform.localScale
			+ (o.GetComponent<Button> ()?.interactable == false ? " (locked)" : ""));
	Console.WriteLine ("Time.timeScale: " + Time.timeScale);
	Console.WriteLine ("PlayerPrefs: " + string.Join (", ", Engine.Prefs.Select (p => p.Key + "=" + p.Value)));
}
