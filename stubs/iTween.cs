// Stand-in for iTween, the tweening library, which no registry serves: a small working replacement
// written from its callers. Each tween is a component on the tweened object, advanced by the frame
// loop over game time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInBounce,
		easeOutBounce,
		easeInOutBounce
	}

	public enum LoopType
	{
		none,
		loop,
		pingPong
	}

	static readonly string[] axisNames = { "x", "y", "z" };

	string kind;
	Hashtable args;
	bool by, begun, paused, ended, backward;
	bool[] axes = new bool[3];
	Vector3 from, to;
	float delay, duration, elapsed;

	/// <summary>
	/// Pairs of name and value; names are read without regard to case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args, false); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args, false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args, false); }

	/// <summary>
	/// Turns by x, y, z given in full turns.
	/// </summary>
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotate", args, true); }

	public static void Pause(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>())
		{
			t.paused = true;
		}
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>())
		{
			t.paused = false;
		}
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>())
		{
			t.End();
		}
	}

	/// <summary>
	/// A new tween of the same kind on the object replaces the old one.
	/// </summary>
	static void Launch(GameObject target, string kind, Hashtable args, bool by)
	{
		foreach (iTween old in target.GetComponents<iTween>())
		{
			if (old.kind == kind)
			{
				old.End();
			}
		}
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.by = by;
		t.delay = Number("delay", args, 0f);
	}

	static float Number(string name, Hashtable args, float fallback)
	{
		return args.ContainsKey(name) ? Convert.ToSingle(args[name]) : fallback;
	}

	bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

	Vector3 Value
	{
		get
		{
			if (kind == "scale")
			{
				return transform.localScale;
			}
			if (kind == "rotate")
			{
				return transform.localEulerAngles;
			}
			return Local ? transform.localPosition : transform.position;
		}
		set
		{
			if (kind == "scale")
			{
				transform.localScale = value;
			}
			else if (kind == "rotate")
			{
				transform.localEulerAngles = value;
			}
			else if (Local)
			{
				transform.localPosition = value;
			}
			else
			{
				transform.position = value;
			}
		}
	}

	/// <summary>
	/// Takes the start values when the delay is over; with speed, the duration is the distance
	/// over the speed.
	/// </summary>
	void Begin()
	{
		begun = true;
		from = to = Value;
		float distance = 0f;
		for (int i = 0; i < 3; i++)
		{
			axes[i] = args.ContainsKey(axisNames[i]);
			if (axes[i])
			{
				float v = Number(axisNames[i], args, 0f);
				to[i] = by ? from[i] + v * 360f : v;
				distance += (to[i] - from[i]) * (to[i] - from[i]);
			}
		}
		duration = args.ContainsKey("time") ? Number("time", args, 1f)
			: args.ContainsKey("speed") ? (float)Math.Sqrt(distance) / Number("speed", args, 1f) : 1f;
	}

	void Update()
	{
		if (paused || ended)
		{
			return;
		}
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (!begun)
		{
			Begin();
		}
		elapsed += Time.deltaTime;
		float p = duration > 0f ? Math.Min(1f, elapsed / duration) : 1f;
		Apply(Ease(backward ? 1f - p : p));
		if (p < 1f)
		{
			return;
		}
		LoopType loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		elapsed = 0f;
		if (loop == LoopType.pingPong)
		{
			backward = !backward;
		}
		else if (loop == LoopType.none)
		{
			End();
			if (args.ContainsKey("oncomplete"))
			{
				GameObject receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
				receiver.SendMessage((string)args["oncomplete"]);
			}
		}
	}

	void Apply(float eased)
	{
		Vector3 v = Value;
		for (int i = 0; i < 3; i++)
		{
			if (axes[i])
			{
				v[i] = from[i] * (1f - eased) + to[i] * eased;
			}
		}
		Value = v;
	}

	void End()
	{
		ended = true;
		Destroy(this);
	}

	float Ease(float t)
	{
		EaseType ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		if (ease == EaseType.easeOutBounce)
		{
			return BounceOut(t);
		}
		if (ease == EaseType.easeInBounce)
		{
			return 1f - BounceOut(1f - t);
		}
		if (ease == EaseType.easeInOutBounce)
		{
			return t < 0.5f ? (1f - BounceOut(1f - 2f * t)) / 2f : 0.5f + BounceOut(2f * t - 1f) / 2f;
		}
		return t;
	}

	/// <summary>
	/// A falling ball's bounces: parabolas of falling height, reaching 1 at t = 1.
	/// </summary>
	static float BounceOut(float t)
	{
		const float k = 7.5625f, w = 2.75f;
		if (t < 1f / w)
		{
			return k * t * t;
		}
		if (t < 2f / w)
		{
			t -= 1.5f / w;
			return k * t * t + 0.75f;
		}
		if (t < 2.5f / w)
		{
			t -= 2.25f / w;
			return k * t * t + 0.9375f;
		}
		t -= 2.625f / w;
		return k * t * t + 0.984375f;
	}
}
