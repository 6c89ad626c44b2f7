// Stand-in for the iTween tweening library, written from the calls the game's scripts make
// (Hash, MoveTo, MoveFrom, ScaleFrom, FadeTo, ValueTo, EaseType). It is not the real library.
// Each call adds an iTween component to the target; its Update waits "delay" seconds, then runs
// over "time" seconds of game time (Time.deltaTime) with "easetype" (linear when absent), and the
// component removes itself when the tween ends. Keys match whatever their case; numbers may be
// int, float or double; a time of 0 applies at once (with delay 0, inside the call itself).
using System.Collections;
using System.Reflection;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeOutSine, easeOutQuad }

	enum Kind { MoveTo, MoveFrom, ScaleFrom, FadeTo, ValueTo }

	const float Epsilon = 0.0001f;

	Kind kind;
	Hashtable args;
	float delay, duration, clock;
	EaseType ease;
	bool begun, done, isLocal;
	Vector3 fromVec, toVec;
	float fromValue, toValue;
	GameObject updateTarget;
	string updateMethod;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveTo); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveFrom); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, Kind.ScaleFrom); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.FadeTo); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.ValueTo); }

	static void Launch(GameObject target, Hashtable args, Kind kind) {
		if (target == null) return;
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args ?? new Hashtable();
		tween.delay = tween.Number("delay", 0f);
		tween.duration = tween.Number("time", 0f);
		object ease = tween.Arg("easetype");
		tween.ease = ease is EaseType ? (EaseType)ease : EaseType.linear;
		tween.isLocal = tween.Arg("islocal") is bool && (bool)tween.Arg("islocal");
		if (kind == Kind.MoveFrom) {
			// The object jumps to the given point now and is brought back to where it stood.
			tween.toVec = tween.GetPosition();
			tween.fromVec = tween.WithAxes(tween.toVec);
			tween.SetPosition(tween.fromVec);
		} else if (kind == Kind.ScaleFrom) {
			tween.toVec = target.transform.localScale;
			object scale = tween.Arg("scale");
			tween.fromVec = scale is Vector3 ? (Vector3)scale : tween.toVec;
			target.transform.localScale = tween.fromVec;
		}
		if (tween.delay <= 0f) tween.Step(0f);
	}

	void Update() {
		if (!done) Step(Time.deltaTime);
	}

	void Step(float dt) {
		clock += dt;
		if (clock + Epsilon < delay) return;
		if (!begun) { begun = true; Begin(); }
		float elapsed = clock - delay;
		float t = (duration <= 0f || elapsed + Epsilon >= duration) ? 1f : elapsed / duration;
		if (t < 0f) t = 0f;
		Apply(Ease(t));
		if (t >= 1f) { done = true; Destroy(this); }
	}

	// Start values of the "To" tweens are read when the tween starts, after its delay.
	void Begin() {
		switch (kind) {
			case Kind.MoveTo:
				fromVec = GetPosition();
				toVec = WithAxes(fromVec);
				break;
			case Kind.FadeTo:
				fromValue = GetAlpha();
				toValue = Number("alpha", 0f);
				break;
			case Kind.ValueTo:
				fromValue = Number("from", 0f);
				toValue = Number("to", 0f);
				updateTarget = Arg("onupdatetarget") as GameObject;
				if (updateTarget == null) updateTarget = gameObject;
				updateMethod = Arg("onupdate") as string;
				break;
		}
	}

	void Apply(float e) {
		switch (kind) {
			case Kind.MoveTo:
			case Kind.MoveFrom:
				SetPosition(Vector3.Lerp(fromVec, toVec, e));
				break;
			case Kind.ScaleFrom:
				transform.localScale = Vector3.Lerp(fromVec, toVec, e);
				break;
			case Kind.FadeTo:
				SetAlpha(Mathf.Lerp(fromValue, toValue, e));
				break;
			case Kind.ValueTo:
				CallUpdate(Mathf.Lerp(fromValue, toValue, e));
				break;
		}
	}

	float Ease(float t) {
		switch (ease) {
			case EaseType.easeOutSine: return (float)System.Math.Sin(t * System.Math.PI / 2.0);
			case EaseType.easeOutQuad: return t * (2f - t);
			default: return t;
		}
	}

	// The given x/y/z replace those axes of the point; the others stay.
	Vector3 WithAxes(Vector3 v) {
		return new Vector3(Number("x", v.x), Number("y", v.y), Number("z", v.z));
	}

	Vector3 GetPosition() { return isLocal ? transform.localPosition : transform.position; }

	void SetPosition(Vector3 p) {
		if (isLocal) transform.localPosition = p;
		else transform.position = p;
	}

	float GetAlpha() {
		GUIText guiText = GetComponent<GUIText>();
		if (guiText != null) return guiText.color.a;
		UnityEngine.UI.Text text = GetComponent<UnityEngine.UI.Text>();
		return text != null ? text.color.a : 1f;
	}

	void SetAlpha(float alpha) {
		GUIText guiText = GetComponent<GUIText>();
		if (guiText != null) { Color c = guiText.color; c.a = alpha; guiText.color = c; }
		UnityEngine.UI.Text text = GetComponent<UnityEngine.UI.Text>();
		if (text != null) { Color c = text.color; c.a = alpha; text.color = c; }
	}

	// Calls the named method (public or private, one float argument) on the target's behaviours.
	void CallUpdate(float value) {
		if (updateTarget == null || string.IsNullOrEmpty(updateMethod)) return;
		foreach (Component comp in updateTarget.GetComponentsInChildren(typeof(MonoBehaviour))) {
			if (comp == null || comp.gameObject != updateTarget) continue;
			for (System.Type type = comp.GetType(); type != null; type = type.BaseType) {
				MethodInfo method = type.GetMethod(updateMethod,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
					null, new System.Type[] { typeof(float) }, null);
				if (method != null) { method.Invoke(comp, new object[] { value }); break; }
			}
		}
	}

	object Arg(string key) {
		if (args.ContainsKey(key)) return args[key];
		foreach (DictionaryEntry entry in args)
			if (entry.Key is string && string.Equals((string)entry.Key, key, System.StringComparison.OrdinalIgnoreCase))
				return entry.Value;
		return null;
	}

	float Number(string key, float fallback) {
		object value = Arg(key);
		if (value is float) return (float)value;
		if (value is int) return (int)value;
		if (value is double) return (float)(double)value;
		if (value is System.IConvertible) return System.Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
		return fallback;
	}
}
