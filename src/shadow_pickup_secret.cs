/*
 * Turns off the projector once the static pickup_fragment_secret.activated flag is set. The
 * self_destruct latch keeps it off afterward.
 */
using System;
using UnityEngine;

[Serializable]
public class shadow_pickup_secret : MonoBehaviour
{
	public pickup_fragment_secret pickup_object;

	public bool self_destruct;

	public Projector proj;

	public virtual void Update()
	{
		if (pickup_fragment_secret.activated == true)
		{
			self_destruct = true;
		}
		// The check is on the latch, not the flag, so the projector stays off even if the flag
		// clears.
		if (self_destruct == true)
		{
			proj.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
