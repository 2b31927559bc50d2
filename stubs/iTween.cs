// Stand-in for the iTween tween library: a small working replacement written from its callers in src/
// (not the library's code). A tween runs frame by frame as a component of its object, from where the
// object is, and lands exactly on its target; a new tween of the same kind replaces the running one.
// Both ease types that src/ names are run as linear interpolation.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring }
	public enum LoopType { none, loop }

	string kind;
	Vector3 from, to;
	Action<Vector3> apply;
	float time, delay, elapsed;
	bool loop;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Launch(target, "move", t.position, Towards(t.position, args), args, v => t.position = v);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Launch(target, "scale", t.localScale, Towards(t.localScale, args), args, v => t.localScale = v);
	}

	// Sets the sprite's alpha to "a" at once, then brings it back to where it was.
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		SpriteRenderer r = target.GetComponent<SpriteRenderer>();
		Action<Vector3> alpha = v => r.color = new Color(r.color.r, r.color.g, r.color.b, v.x);
		Vector3 start = new Vector3(Number(args["a"]), 0, 0);
		Launch(target, "fade", start, new Vector3(r.color.a, 0, 0), args, alpha);
		alpha(start);
	}

	static Vector3 Towards(Vector3 v, Hashtable args)
	{
		if (args.ContainsKey("x")) v.x = Number(args["x"]);
		if (args.ContainsKey("y")) v.y = Number(args["y"]);
		return v;
	}

	static float Number(object value) => Convert.ToSingle(value);

	static void Launch(GameObject target, string kind, Vector3 from, Vector3 to, Hashtable args, Action<Vector3> apply)
	{
		foreach (iTween running in target.GetComponents<iTween>()) if (running.kind == kind) Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		tween.to = to;
		tween.apply = apply;
		tween.time = Number(args["time"]);
		tween.delay = args.ContainsKey("delay") ? Number(args["delay"]) : 0;
		tween.loop = args["looptype"] is LoopType.loop;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float k = (elapsed - delay) / time;
		if (k < 0) return;
		if (k < 1)
		{
			apply(from + (to - from) * k);
			return;
		}
		apply(to);
		if (loop) elapsed = delay;
		else Destroy(this);
	}
}
