/*
 * While a collider stays in the trigger, pushes its rigidbody upward by wind_strength (100 by
 * default), scaled by frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class upward_force : MonoBehaviour
{
	public float wind_strength;

	public upward_force()
	{
		wind_strength = 100;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerStay(Collider other)
	{
		other.gameObject.rigidbody.AddForce((Vector3.up * Time.deltaTime * wind_strength));
	}

	public virtual void Main()
	{
	}
}
