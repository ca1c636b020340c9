using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class sliding_door : MonoBehaviour
{
	public sliding_door()
	{
	}

	public virtual void OnSelected(bool on)
	{
		// Moves relative to its current x, so repeated calls without a matching reverse drift the
		// door.
		if (!on)
		{
			GameObject door_object = base.gameObject;
			Hash close_args = new Hash();
			close_args.Add("x", (float)(base.transform.position.x + 1));
			close_args.Add("time", 0.5f);
			iTween.moveTo(door_object, close_args);
		}
		else
		{
			GameObject door_object = base.gameObject;
			Hash open_args = new Hash();
			open_args.Add("x", (float)(base.transform.position.x - 1));
			open_args.Add("time", 0.5f);
			iTween.moveTo(door_object, open_args);
		}
	}

	public virtual void Main()
	{
	}
}
