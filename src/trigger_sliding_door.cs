/*
 * Opens the first door when anything enters the trigger. If multiple is set, closes it again on
 * exit.
 */
using System;
using UnityEngine;

[Serializable]
public class trigger_sliding_door : MonoBehaviour
{
	public sliding_door[] door;

	public bool multiple;

	public trigger_sliding_door()
	{
		multiple = true;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Only index 0 is used; any other entries in door are never called.
		door[0].OnSelected(true);
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (multiple == true)
		{
			door[0].OnSelected(false);
		}
	}

	public virtual void Main()
	{
	}
}
