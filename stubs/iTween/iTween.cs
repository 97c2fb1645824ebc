// Stand-in for the iTween tweening library: MoveTo, ScaleTo and RotateTo over "time" seconds
// with the ease types that src/ uses. Written for this project, not iTween's code. A tween is a
// component on its object: it moves over the frames, ends exactly on the target, and a new tween
// of the same kind on the same object replaces the old one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce, easeInBounce, easeOutBack, easeInBack, easeInCirc, easeInOutBounce, easeOutSine }

	enum Kind { Move, Scale, Rotate }

	Kind kind;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		object p = args["position"];
		Begin(target, Kind.Move, target.transform.position, p is Transform t ? t.position : (Vector3)p, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Begin(target, Kind.Scale, target.transform.localScale, (Vector3)args["scale"], args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Begin(target, Kind.Rotate, target.transform.eulerAngles, (Vector3)args["rotation"], args);
	}

	static void Begin(GameObject target, Kind kind, Vector3 from, Vector3 to, Hashtable args)
	{
		foreach (Component c in target.components)
			if (c is iTween old && old.kind == kind && !old.destroyed) Destroy(old);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		tween.to = to;
		tween.duration = Convert.ToSingle(args["time"]);
		tween.ease = (EaseType)args["easetype"];
		tween.awoken = true;
		if (tween.duration <= 0) tween.Apply(1);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Math.Min(1, elapsed / duration);
		Apply(t >= 1 ? 1 : Ease(ease, t));
	}

	void Apply(float k)
	{
		Vector3 v = k == 1 ? to : new Vector3(from.x + (to.x - from.x) * k, from.y + (to.y - from.y) * k, from.z + (to.z - from.z) * k);
		if (kind == Kind.Move) go.tr.position = v;
		else if (kind == Kind.Scale) go.tr.localScale = v;
		else go.tr.eulerAngles = v;
		if (k == 1 && !destroyed) Destroy(this);
	}

	static float Ease(EaseType type, float t)
	{
		const float back = 1.70158f;
		switch (type)
		{
			case EaseType.easeOutBounce: return BounceOut(t);
			case EaseType.easeInBounce: return 1 - BounceOut(1 - t);
			case EaseType.easeInOutBounce: return t < 0.5f ? (1 - BounceOut(1 - 2 * t)) / 2 : (1 + BounceOut(2 * t - 1)) / 2;
			case EaseType.easeOutBack: t -= 1; return t * t * ((back + 1) * t + back) + 1;
			case EaseType.easeInBack: return t * t * ((back + 1) * t - back);
			case EaseType.easeInCirc: return 1 - (float)Math.Sqrt(1 - t * t);
			case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
			default: return t;
		}
	}

	static float BounceOut(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
