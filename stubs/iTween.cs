// Stand-in for the iTween tweening library, written from how the scripts call it. Each tween is a
// component on its object that waits "delay" seconds, then runs over "time" seconds (1 when not
// given) to "x"/"y"/"z", "alpha" or from "from" to "to"; a new tween of the same kind replaces the
// one running on the object when it begins. Every ease runs linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutCubic }

	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", args); }

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Arg(string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	Vector3 Current
	{
		get
		{
			switch (kind)
			{
				case "move": return Arg("islocal", 0) != 0 ? transform.localPosition : transform.position;
				case "scale": return transform.localScale;
				case "rotate": return transform.eulerAngles;
				case "fade": return new Vector3(renderer ? renderer.material.color.a : 1, 0, 0);
				default: return new Vector3(Arg("from", 0), 0, 0);
			}
		}
		set
		{
			switch (kind)
			{
				case "move": if (Arg("islocal", 0) != 0) transform.localPosition = value; else transform.position = value; break;
				case "scale": transform.localScale = value; break;
				case "rotate": transform.eulerAngles = value; break;
				case "fade":
					foreach (var r in transform.Family().Select(t => t.renderer).Where(r => r != null))
						r.material.color.a = value.x;
					break;
				default: gameObject.SendMessage((string)args["onupdate"], value.x); break;
			}
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Arg("delay", 0), time = Arg("time", 1);
		if (elapsed < delay) return;
		if (!running)
		{
			running = true;
			foreach (var other in gameObject.components.OfType<iTween>().Where(t => t != this && t.running && t.kind == kind).ToArray())
				gameObject.Remove(other);
			from = Current;
			to = kind == "fade" ? new Vector3(Arg("alpha", 0), 0, 0) : kind == "value" ? new Vector3(Arg("to", 0), 0, 0)
				: new Vector3(Arg("x", from.x), Arg("y", from.y), Arg("z", from.z));
		}
		float done = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time);
		Current = done >= 1 ? to : Vector3.Lerp(from, to, done);
		if (done >= 1)
			gameObject.Remove(this);
	}
}
