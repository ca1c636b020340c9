/*
 * Whenever any collider enters the trigger, moves the assigned player_ball object to
 * teleporter_exit's position.
 */
using System;
using UnityEngine;

[Serializable]
public class teleporter_entrance : MonoBehaviour
{
	public GameObject teleporter_exit;

	public GameObject player_ball;

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// There is no tag check, so any entering object teleports the player.
		player_ball.transform.position = new Vector3(teleporter_exit.transform.position.x, teleporter_exit.transform.position.y, teleporter_exit.transform.position.z);
	}

	public virtual void Main()
	{
	}
}
