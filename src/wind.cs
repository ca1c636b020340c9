/*
 * While a collider stays in the trigger, pushes its rigidbody along x and z, 100 each by default,
 * scaled by frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class wind : MonoBehaviour
{
	public float wind_strength_z;

	public float wind_strength_x;

	public wind()
	{
		wind_strength_z = 100;
		wind_strength_x = 100;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerStay(Collider other)
	{
		// Objects tagged Finish are exempt from the push.
		if (other.CompareTag("Finish"))
		{
			return;
		}
		other.gameObject.rigidbody.AddForce(wind_strength_x * Time.deltaTime, 0, wind_strength_z * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
