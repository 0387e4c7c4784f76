// Stand-in for the iTween tweening plug-in: Hash and the MoveTo, MoveBy, RotateTo, RotateBy and
// ScaleTo calls with the keys x, y, z and time (a second when not given). Like the plug-in, each
// tween is a component on its object that moves it on every frame, linearly whatever the
// easetype; it lands at once when time is 0. To sets the given axes, By adds to them; RotateBy's
// amounts are whole turns (times 360 degrees), as the plug-in takes them. islocal changes nothing,
// as the stand-in has no parents.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string property;
	Vector3 from, to;
	float start, time;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "position", false, 1); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, "position", true, 1); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotation", false, 1); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotation", true, 360); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", false, 1); }

	static void Launch(GameObject target, Hashtable args, string property, bool by, float unit)
	{
		Vector3 from = Get(target.transform, property);
		float[] axes = { from.x, from.y, from.z };
		string[] keys = { "x", "y", "z" };
		for (int i = 0; i < 3; i++)
			if (args.ContainsKey(keys[i]))
				axes[i] = (by ? axes[i] : 0) + Convert.ToSingle(args[keys[i]]) * unit;
		Vector3 to = new Vector3(axes[0], axes[1], axes[2]);
		float time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		if (time <= 0)
		{
			Set(target.transform, property, to);
			return;
		}
		iTween tween = target.AddComponent<iTween>();
		tween.property = property;
		tween.from = from;
		tween.to = to;
		tween.start = Time.time;
		tween.time = time;
	}

	static Vector3 Get(Transform t, string property)
	{
		return property == "position" ? t.position : property == "rotation" ? t.eulerAngles : t.localScale;
	}

	static void Set(Transform t, string property, Vector3 value)
	{
		if (property == "position") t.position = value;
		else if (property == "rotation") t.eulerAngles = value;
		else t.localScale = value;
	}

	void Update()
	{
		float done = (Time.time - start) / time;
		if (done >= 0.999f)
		{
			Set(transform, property, to);
			Destroy(this);
		}
		else Set(transform, property, Vector3.Lerp(from, to, done));
	}
}
