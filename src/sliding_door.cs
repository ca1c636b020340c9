/*
 * Uses iTween to slide the object one unit along x over half a second: toward negative x when
 * selected, and back toward positive x when deselected.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class sliding_door : MonoBehaviour
{
	public virtual void OnSelected(bool on)
	{
		if (!on)
		{
			Hashtable close_args = new Hashtable();
			// Targets are computed from the current position, so a call made mid-slide shifts the
			// end point.
			close_args.Add("x", transform.position.x + 1);
			close_args.Add("time", 0.5f);
			iTween.moveTo(gameObject, close_args);
		}
		else
		{
			Hashtable open_args = new Hashtable();
			open_args.Add("x", transform.position.x - 1);
			open_args.Add("time", 0.5f);
			iTween.moveTo(gameObject, open_args);
		}
	}

	public virtual void Main()
	{
	}
}
