/*
 * Turns off the blob-shadow projector once the static pickup_fragment.activated flag is set. The
 * self_destruct latch keeps it off afterward.
 */
using System;
using UnityEngine;

[Serializable]
public class shadow_blob_pickup : MonoBehaviour
{
	public pickup_fragment pickup_object;

	public bool self_destruct;

	public Projector proj;

	public virtual void Update()
	{
		if (pickup_fragment.activated == true)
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
