/*
 * Destroyed when a Player-tagged collider enters its trigger; Main gives it a random yaw.
 */
using System;
using UnityEngine;

[Serializable]
public class terrain_cube_normal : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
		// Integer Range excludes 90, so the yaw is 0 to 89 degrees.
		transform.eulerAngles = new Vector3(0, UnityEngine.Random.Range(0, 90), 0);
	}
}
