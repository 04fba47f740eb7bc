// Stand-in for iTween, the tween library: MoveTo, ScaleTo, RotateTo and Stop with the keys, eases and
// loops that the game uses. Each tween is a component on the tweened object that interpolates on the
// virtual clock; keys are case-insensitive and unknown keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// The stub knows only these six eases. iTween's own EaseType also has the easeIn and easeInOut
	/// families, spring, punch and others, and those have no value here.
	/// </summary>
	public enum EaseType { linear, easeOutQuad, easeOutSine, easeOutExpo, easeOutElastic, easeOutBounce }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	float startAt, time;
	bool running, forward = true;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "position", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotation", args);

	/// <summary>Ends every tween on the object at once.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>()) tween.Finish();
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.startAt = Time.time + Number("delay", 0f, args);
	}

	static float Number(string key, float fallback, Hashtable args) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	void Update()
	{
		if (Time.time < startAt) return;
		if (!running) Begin();
		float percent = time <= 0f ? 1f : Math.Min(1f, (Time.time - startAt) / time);
		float eased = Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo, percent);
		Value = from + (to - from) * (forward ? eased : 1f - eased);
		if (percent < 1f) return;

		LoopType loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		startAt = Time.time;
		if (loop == LoopType.none) Finish();
		else if (loop == LoopType.pingPong) forward = !forward;
		else Value = from;

		string method = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(method))
		{
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(method, args["oncompleteparams"]);
		}
	}

	// A tween takes its start values when its delay is over, and ends an older one of its kind.
	void Begin()
	{
		running = true;
		foreach (iTween other in GetComponents<iTween>())
		{
			if (other != this && other.running && other.enabled && other.kind == kind) other.Finish();
		}
		from = Value;
		to = args.ContainsKey(kind) ? (Vector3)args[kind] : from;
		to.x = Number("x", to.x, args);
		to.y = Number("y", to.y, args);
		to.z = Number("z", to.z, args);
		time = args.ContainsKey("speed") ? Vector3.Distance(from, to) / Number("speed", 1f, args) : Number("time", 1f, args);
	}

	void Finish()
	{
		enabled = false;
		Destroy(this);
	}

	Vector3 Value
	{
		get
		{
			if (kind == "scale") return transform.localScale;
			if (kind == "rotation") return transform.eulerAngles;
			return Number("islocal", 0f, args) != 0f ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind == "rotation") transform.eulerAngles = value;
			else if (Number("islocal", 0f, args) != 0f) transform.localPosition = value;
			else transform.position = value;
		}
	}

	static float Ease(EaseType ease, float p)
	{
		switch (ease)
		{
			case EaseType.easeOutQuad: return 1f - (1f - p) * (1f - p);
			case EaseType.easeOutSine: return (float)Math.Sin(p * Math.PI / 2);
			case EaseType.easeOutExpo: return p >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * p);
			case EaseType.easeOutElastic:
				return p <= 0f || p >= 1f ? p : (float)(Math.Pow(2, -10 * p) * Math.Sin((p * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
			case EaseType.easeOutBounce:
				if (p < 1 / 2.75f) return 7.5625f * p * p;
				if (p < 2 / 2.75f) return 7.5625f * (p -= 1.5f / 2.75f) * p + 0.75f;
				if (p < 2.5f / 2.75f) return 7.5625f * (p -= 2.25f / 2.75f) * p + 0.9375f;
				return 7.5625f * (p -= 2.625f / 2.75f) * p + 0.984375f;
			default: return p;
		}
	}
}
