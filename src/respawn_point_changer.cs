/*
 * A checkpoint trigger. When a Player-tagged collider enters, it copies the linked respawn_point's
 * world position into player_ball's static respawn coordinates.
 */
using System;
using UnityEngine;

[Serializable]
public class respawn_point_changer : MonoBehaviour
{
	public GameObject respawn_point;

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			// Each checkpoint overwrites the stored values, so the last one touched wins.
			player_ball.respawn_coordinates_x = respawn_point.transform.position.x;
			player_ball.respawn_coordinates_y = respawn_point.transform.position.y;
			player_ball.respawn_coordinates_z = respawn_point.transform.position.z;
		}
	}

	public virtual void Main()
	{
	}
}
