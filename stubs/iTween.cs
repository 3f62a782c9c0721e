// Stand-in for iTween, the Unity tweening plug-in: MoveTo, ScaleTo and FadeTo. After "delay", over
// "time" (scaled time), each brings the named values from where they stand to the given ones, in a
// straight line whatever the easetype, ends exactly on them and then calls "onComplete".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeInBack, easeOutBack }

	string kind;
	Hashtable args;
	float elapsed;
	float[] from;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}
	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, args, "move"); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, args, "scale"); }
	public static void FadeTo (GameObject target, Hashtable args) { Launch(target, args, "fade"); }

	static void Launch (GameObject target, Hashtable args, string kind) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.kind = kind;
	}

	float Number (string key) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0; }

	string[] Keys () { return kind == "fade" ? new string[] { "alpha" } : new string[] { "x", "y", "z" }; }

	// The position, the scale, or the GUITexture colour's alpha.
	float[] Values () {
		if (kind == "fade") return new float[] { guiTexture.color.a };
		Vector3 v = kind == "move" ? transform.position : transform.localScale;
		return new float[] { v.x, v.y, v.z };
	}
	void Apply (float[] v) {
		if (kind == "fade") guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, v[0]);
		else if (kind == "move") transform.position = new Vector3(v[0], v[1], v[2]);
		else transform.localScale = new Vector3(v[0], v[1], v[2]);
	}

	void Update () {
		elapsed += Time.deltaTime;
		float delay = Number("delay"), time = Number("time");
		if (elapsed < delay) return;
		if (from == null) from = Values();
		float done = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		float[] now = Values();
		string[] keys = Keys();
		for (int i = 0; i < keys.Length; i++) {
			if (!args.ContainsKey(keys[i])) continue;
			float to = Number(keys[i]);
			now[i] = done >= 1 ? to : from[i] + (to - from[i]) * done;
		}
		Apply(now);
		if (done < 1) return;
		Destroy(this);
		GameObject target = args.ContainsKey("onCompleteTarget") ? (GameObject)args["onCompleteTarget"] : gameObject;
		if (args.ContainsKey("onComplete"))
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour) ((MonoBehaviour)c).Call((string)args["onComplete"]);
	}
}
