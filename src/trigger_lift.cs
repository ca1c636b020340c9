/*
 * Any collider entering the trigger activates the first general_mover in lift.
 */
using System;
using UnityEngine;

[Serializable]
public class trigger_lift : MonoBehaviour
{
	public general_mover[] lift;

	public virtual void OnTriggerEnter(Collider other)
	{
		lift[0].is_activated = true;
	}

	public virtual void Main()
	{
	}
}
