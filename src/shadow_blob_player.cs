/*
 * Hides the player's shadow projector while player_ball.dead equals 1, and shows it for any other
 * value.
 */
using System;
using UnityEngine;

[Serializable]
public class shadow_blob_player : MonoBehaviour
{
	public Projector shadow_projector;

	public virtual void Update()
	{
		if (player_ball.dead == 1)
		{
			shadow_projector.enabled = false;
		}
		else
		{
			shadow_projector.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
