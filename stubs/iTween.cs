// Small working replacement for the iTween tween library, written from its callers: a tween is a
// component that the frames drive. It waits "delay", runs over "time" (1 s by default), eases as
// "easetype" says, ends exactly on its target and then sends "oncomplete" to "oncompletetarget".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutBounce, easeInOutQuint }

	Hashtable args;
	string prop;
	bool punch, begun, fixedTo;
	float elapsed;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args) {
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "position", false, false);
	public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, "position", true, false);
	public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, args, "scale", true, false);
	public static void PunchScale(GameObject target, Hashtable args) => Launch(target, args, "scale", false, true);
	public static void FadeTo(GameObject target, Hashtable args) => Launch(target, args, "alpha", false, false);
	public static void FadeFrom(GameObject target, Hashtable args) => Launch(target, args, "alpha", true, false);

	static void Launch(GameObject target, Hashtable args, string prop, bool isFrom, bool punch) {
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.prop = prop;
		tween.punch = punch;
		if (isFrom) {
			tween.to = tween.Get();
			tween.Set(tween.With(tween.to));
			tween.fixedTo = true;
		}
	}

	float F(string key, float otherwise) => args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;

	/// <summary>v with the values that args give for this tween's property.</summary>
	Vector3 With(Vector3 v) {
		if (prop == "alpha") return new Vector3(F("a", v.x), 0);
		return new Vector3(F("x", v.x), F("y", v.y), v.z);
	}

	Vector3 Get() {
		if (prop == "position") return transform.position;
		if (prop == "scale") return transform.localScale;
		return new Vector3(gameObject.GetComponent<SpriteRenderer>().color.a, 0);
	}

	void Set(Vector3 v) {
		if (prop == "position") transform.position = v;
		else if (prop == "scale") transform.localScale = v;
		else gameObject.GetComponent<SpriteRenderer>().color.a = v.x;
	}

	float Ease(float t) {
		// Without easetype the motion is linear here, unlike iTween, whose default ease is
		// easeOutExpo.
		var ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		if (ease == EaseType.easeInOutQuint) return t < 0.5f ? 16 * t * t * t * t * t : 1 - (float)Math.Pow(2 - 2 * t, 5) / 2;
		if (ease != EaseType.easeOutBounce) return t;
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float delay = F("delay", 0);
		if (elapsed < delay) return;
		if (!begun) {
			begun = true;
			from = Get();
			if (!fixedTo) to = punch ? from : With(from);
		}
		float t = Math.Min(1, (elapsed - delay) / F("time", 1));
		// A punch is one sine arch out and back, unlike iTween, whose punch oscillates and dies
		// away.
		if (punch) Set(from + (With(new Vector3(0, 0)) * (float)Math.Sin(Math.PI * t)));
		else Set(Vector3.Lerp(from, to, Ease(t)));
		if (t < 1) return;
		Set(to);
		Destroy(this);
		if (args.Contains("oncomplete")) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"]);
	}
}
