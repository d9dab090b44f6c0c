// Stands in for iTween (Pixelplacement, global class): Hash, ScaleBy and ScaleTo really tween transform.localScale
// over game time (iTween's default ease, easeOutExpo), through a small component on the target.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hashTable = new Hashtable(args.Length / 2);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hashTable[args[i]] = args[i + 1];
		return hashTable;
	}

	public static void ScaleBy(GameObject target, Vector3 amount, float time)
	{
		Launch(target, true, amount, time, 0f, "none");
	}

	// Reads "amount" (Vector3) or "x"/"y"/"z", "time", "delay" and "looptype" (none, loop, pingPong); keys in any case.
	public static void ScaleBy(GameObject target, Hashtable args)
	{
		Vector3 amount = new Vector3(1f, 1f, 1f);
		object v;
		if ((v = Arg(args, "amount")) != null) amount = (Vector3)v;
		if ((v = Arg(args, "x")) != null) amount.x = Convert.ToSingle(v);
		if ((v = Arg(args, "y")) != null) amount.y = Convert.ToSingle(v);
		if ((v = Arg(args, "z")) != null) amount.z = Convert.ToSingle(v);
		float time = (v = Arg(args, "time")) != null ? Convert.ToSingle(v) : 1f;
		float delay = (v = Arg(args, "delay")) != null ? Convert.ToSingle(v) : 0f;
		string loopType = (v = Arg(args, "looptype")) != null ? v.ToString() : "none";
		Launch(target, true, amount, time, delay, loopType);
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Launch(target, false, scale, time, 0f, "none");
	}

	static object Arg(Hashtable args, string name)
	{
		foreach (DictionaryEntry e in args)
			if (string.Equals(e.Key as string, name, StringComparison.OrdinalIgnoreCase))
				return e.Value;
		return null;
	}

	// As iTween's conflict check: a running scale tween with the same arguments keeps running and the new one is
	// dropped; otherwise the new one replaces it.
	static void Launch(GameObject target, bool by, Vector3 value, float time, float delay, string loopType)
	{
		iTweenScale tween = target.GetComponent<iTweenScale>();
		if (tween == null) tween = target.AddComponent<iTweenScale>();
		else if (tween.running && tween.by == by && Same(tween.value, value) && tween.time == time
			&& tween.delay == delay && tween.loopType == loopType)
			return;
		tween.by = by;
		tween.value = value;
		tween.time = time;
		tween.delay = delay;
		tween.loopType = loopType;
		tween.elapsed = 0f;
		tween.started = false;
		tween.running = true;
	}

	static bool Same(Vector3 a, Vector3 b)
	{
		return a.x == b.x && a.y == b.y && a.z == b.z;
	}
}

// The running tween on one GameObject.
public class iTweenScale : MonoBehaviour
{
	public bool by;
	public Vector3 value;
	public float time;
	public float delay;
	public string loopType = "none";
	public float elapsed;
	public bool started;
	public bool running;
	public Vector3 from;
	public Vector3 to;

	void Update()
	{
		if (!running) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!started)
		{
			started = true;
			from = transform.localScale;
			to = by ? new Vector3(from.x * value.x, from.y * value.y, from.z * value.z) : value;
		}
		float t = time > 0f ? (elapsed - delay) / time : 1f;
		string loop = loopType.ToLowerInvariant();
		if (t >= 1f)
		{
			if (loop == "loop")
			{
				t -= (float)Math.Floor(t);
			}
			else if (loop == "pingpong")
			{
				float cycle = t % 2f;
				t = cycle <= 1f ? cycle : 2f - cycle;
			}
			else
			{
				transform.localScale = to;
				running = false;
				return;
			}
		}
		float e = EaseOutExpo(t);
		transform.localScale = new Vector3(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e);
	}

	static float EaseOutExpo(float t)
	{
		return 1f - (float)Math.Pow(2, -10 * t);
	}
}
