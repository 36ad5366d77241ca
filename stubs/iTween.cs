// Stand-in for the iTween plug-in (not its code), written from the game's calls: move, scale and rotate
// tweens that run for real, frame by frame on the engine stand-in's simulated time. Each tween is a
// component on the object it moves, as in Unity, so it stops with the object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutExpo, easeOutSine, easeOutQuad, easeOutElastic }

	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate }

	Kind kind;
	Hashtable args;
	bool moving, paused, stopped;
	float waited, elapsed, time;
	Vector3 from, to;

	/// <summary>The argument table: name, value pairs, names read without regard to case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }

	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }

	/// <summary>Ends every tween on the object.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents())
		{
			t.stopped = true;
			Destroy(t);
		}
	}

	/// <summary>Freezes every tween on the object.</summary>
	public static void Pause(GameObject target)
	{
		foreach (iTween t in target.GetComponents()) t.paused = true;
	}

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		if (t.Number("delay", 0) <= 0) t.Begin();
	}

	float Number(string key, float otherwise) { return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise; }

	bool Local { get { return args.Contains("islocal") && (bool)args["islocal"]; } }

	Vector3 Value
	{
		get
		{
			if (kind == Kind.Scale) return transform.localScale;
			if (kind == Kind.Rotate) return Local ? transform.localEulerAngles : transform.eulerAngles;
			return Local ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == Kind.Scale) transform.localScale = value;
			else if (kind == Kind.Rotate && Local) transform.localRotation = Quaternion.Euler(value);
			else if (kind == Kind.Rotate) transform.rotation = Quaternion.Euler(value);
			else if (Local) transform.localPosition = value;
			else transform.position = value;
		}
	}

	/// <summary>Takes the start value when the tween starts moving (at once when there is no delay), and replaces a tween of the same kind on the object.</summary>
	void Begin()
	{
		moving = true;
		foreach (iTween other in gameObject.GetComponents().Where(o => o != this && o.kind == kind && o.moving))
		{
			other.stopped = true;
			Destroy(other);
		}
		from = Value;
		Vector3 target = args.Contains("position") ? (Vector3)args["position"] : from;
		to = new Vector3(Number("x", target.x), Number("y", target.y), Number("z", target.z));
		time = args.Contains("time") ? Number("time", 0) : Vector3.Distance(from, to) / Number("speed", 1);
	}

	void Update()
	{
		if (stopped || paused) return;
		if (!moving)
		{
			waited += Time.deltaTime;
			if (waited < Number("delay", 0) - 1e-4f) return;
			Begin();
		}
		elapsed += Time.deltaTime;
		LoopType loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		float phase = time > 0 ? elapsed / time : 1;
		if (loop == LoopType.none && phase >= 1 - 1e-4f)
		{
			Value = to;
			stopped = true;
			Destroy(this);
			string message = args.Contains("oncomplete") ? (string)args["oncomplete"] : "";
			GameObject receiver = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			if (message != "" && receiver != null) receiver.SendMessage(message);
			return;
		}
		int cycle = (int)Math.Floor(phase);
		float t = phase - cycle;
		Value = from + (to - from) * Ease(loop == LoopType.pingPong && cycle % 2 == 1 ? 1 - t : t);
	}

	float Ease(float t)
	{
		EaseType ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		switch (ease)
		{
			case EaseType.easeInOutExpo:
				if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
				return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2;
			case EaseType.easeOutSine:
				return (float)Math.Sin(t * Math.PI / 2);
			case EaseType.easeOutQuad:
				return 1 - (1 - t) * (1 - t);
			case EaseType.easeOutElastic:
				if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
				return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3)) + 1;
			default:
				return t;
		}
	}
}

static class iTweenObjects
{
	internal static iTween[] GetComponents(this GameObject target) { return target.components.OfType<iTween>().ToArray(); }
}
