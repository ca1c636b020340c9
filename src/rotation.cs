/*
 * Spins the object at separate per-axis rates in degrees per second; the default is 50 around y
 * only.
 */
using System;
using UnityEngine;

[Serializable]
public class rotation : MonoBehaviour
{
	public float rotation_speed_x;

	public float rotation_speed_y;

	public float rotation_speed_z;

	public rotation()
	{
		rotation_speed_y = 50f;
	}

	public virtual void Update()
	{
		// Multiplying by deltaTime keeps the spin rate independent of frame rate.
		transform.Rotate(rotation_speed_x * Time.deltaTime, rotation_speed_y * Time.deltaTime, rotation_speed_z * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
