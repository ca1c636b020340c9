// Stand-in for the iTween tweening library, written from this project's calls to it: moveAdd, moveTo
// and rotateTo with the keys x, y, z (int or float) and time. Each call adds a component that moves or
// turns its object over time seconds in its Update and then removes itself; axes not given keep
// their value.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool rotate;
	bool add;
	bool[] given = new bool[3];
	float[] target = new float[3];
	float time;
	float remaining;

	public static void moveAdd(GameObject target, Hashtable args)
	{
		begin(target, args, false, true);
	}

	public static void moveTo(GameObject target, Hashtable args)
	{
		begin(target, args, false, false);
	}

	public static void rotateTo(GameObject target, Hashtable args)
	{
		begin(target, args, true, false);
	}

	static void begin(GameObject target, Hashtable args, bool rotate, bool add)
	{
		var tween = target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.add = add;
		var axes = new[] { "x", "y", "z" };
		for (int i = 0; i < 3; i++)
			if (args.ContainsKey(axes[i]))
			{
				tween.given[i] = true;
				tween.target[i] = Convert.ToSingle(args[axes[i]]);
			}
		tween.time = tween.remaining = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
	}

	/// <summary>
	/// moveAdd moves by its share of the offset each frame, so tweens running together add up;
	/// moveTo and rotateTo close the rest of the gap in the time left, turning the short way round.
	/// </summary>
	public virtual void Update()
	{
		float step = Math.Min(Time.deltaTime, remaining);
		var now = rotate ? transform.eulerAngles : transform.position;
		var value = new[] { now.x, now.y, now.z };
		for (int i = 0; i < 3; i++)
			if (given[i])
			{
				if (add)
					value[i] += remaining <= step ? target[i] * remaining / time : target[i] * step / time;
				else
				{
					float gap = target[i] - value[i];
					if (rotate)
						gap = ((gap % 360) + 540) % 360 - 180;
					value[i] += remaining > 0 ? gap * step / remaining : gap;
				}
			}
		remaining -= step;
		var next = new Vector3(value[0], value[1], value[2]);
		if (rotate)
			transform.eulerAngles = next;
		else
			transform.position = next;
		if (remaining <= 0)
			Destroy(this);
	}
}
