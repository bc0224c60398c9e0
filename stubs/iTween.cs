// Stand-in for the iTween animation library: Hash, MoveTo, MoveFrom and ScaleFrom with the keys and EaseTypes that src/ uses
// (x, y, time, delay, easetype). Each tween is a component on its target, moved on each frame by Time.deltaTime,
// and it ends exactly on its target value.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, spring, easeInOutBounce }

	bool scale;
	Vector3 from, to;
	float time, delay, elapsed;
	EaseType easetype;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}
	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, args, false, false); }
	public static void MoveFrom (GameObject target, Hashtable args) { Launch (target, args, false, true); }
	public static void ScaleFrom (GameObject target, Hashtable args) { Launch (target, args, true, true); }

	static void Launch (GameObject target, Hashtable args, bool scale, bool reverse) {
		iTween tween = target.AddComponent<iTween> ();
		tween.scale = scale;
		Vector3 now = tween.Value;
		Vector3 given = new Vector3 (Get (args, "x", now.x), Get (args, "y", now.y), now.z);
		tween.from = reverse ? given : now;
		tween.to = reverse ? now : given;
		tween.time = Get (args, "time", 1);
		tween.delay = Get (args, "delay", 0);
		// A Hash without easetype throws here, because null cannot be unboxed to the enum; iTween
		// falls back to its default ease, easeOutExpo.
		tween.easetype = (EaseType) args["easetype"];
		tween.Value = tween.from;
	}
	static float Get (Hashtable args, string key, float fallback) { return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : fallback; }

	Vector3 Value {
		get { return scale ? gameObject.transform.localScale : gameObject.transform.localPosition; }
		set { if (scale) gameObject.transform.localScale = value; else gameObject.transform.localPosition = value; }
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float p = Math.Min ((elapsed - delay) / time, 1), k = Ease (p);
		Value = p < 1 ? new Vector3 (from.x + (to.x - from.x) * k, from.y + (to.y - from.y) * k, from.z + (to.z - from.z) * k) : to;
		if (p >= 1) gameObject.components.Remove (this);
	}

	float Ease (float p) {
		// These spring and bounce curves are not iTween's formulas, so values partway through a
		// tween differ from iTween's; only the start and end match.
		if (easetype == EaseType.spring) return (float) (1 - Math.Cos (p * Math.PI * 2.5) * (1 - p) * (1 - p));
		if (easetype == EaseType.easeInOutBounce) return p < .5f ? (1 - Bounce (1 - 2 * p)) / 2 : (1 + Bounce (2 * p - 1)) / 2;
		return p;
	}
	static float Bounce (float p) { return (float) (1 - Math.Abs (Math.Cos (p * Math.PI * 1.5)) * (1 - p)); }
}
