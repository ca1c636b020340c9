/*
 * Moves its object by target_position units along move_axis when selected and by the same amount
 * back when deselected, with each leg tweened by iTween over traverse_time seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lift : MonoBehaviour
{

	public int target_position;

	public float traverse_time;

	public int wait_time;

	public string move_axis;

	public lift()
	{
		traverse_time = 3;
		wait_time = 2;
		move_axis = "z";
	}

	public virtual void OnSelected(bool on)
	{
		if (on)
		{
			Hashtable args = new Hashtable();
			args.Add(move_axis, target_position);
			args.Add("time", traverse_time);
			iTween.moveAdd(gameObject, args);
		}
		else
		{
			Hashtable args = new Hashtable();
			// With target_position 4 on z, selecting adds +4 and deselecting adds -4.
			args.Add(move_axis, 0 - target_position);
			args.Add("time", traverse_time);
			iTween.moveAdd(gameObject, args);
		}
	}

	public virtual void Main()
	{
	}
}
