using UnityEngine;
using System.Collections;

/// <summary>
/// The ball. Publishes its position for the music and shadow, and when it falls below death_height
/// counts a death and puts it back, at rest, at the respawn coordinates (its start until a
/// checkpoint moves them).
/// </summary>
[System.Serializable]
public class player_ball : MonoBehaviour
{
	public static float ball_position_x;
	public static float ball_position_y;
	public static float ball_position_z;
	public static int dead;
	public static float respawn_coordinates_x;
	public static float respawn_coordinates_y;
	public static float respawn_coordinates_z;

	public float death_height = -10;
	public float respawn_delay = 1;

	public virtual void Main()
	{
		dead = 0;
		respawn_coordinates_x = transform.position.x;
		respawn_coordinates_y = transform.position.y;
		respawn_coordinates_z = transform.position.z;
	}

	public virtual void Update()
	{
		ball_position_x = transform.position.x;
		ball_position_y = transform.position.y;
		ball_position_z = transform.position.z;
		if (dead == 0 && transform.position.y < death_height)
			StartCoroutine(die());
	}

	public virtual IEnumerator die()
	{
		dead = 1;
		level_changer.death_counter = level_changer.death_counter + 1;
		PlayerPrefs.SetInt("pref_player_deaths", PlayerPrefs.GetInt("pref_player_deaths") + 1);
		yield return new WaitForSeconds(respawn_delay);
		transform.position = new Vector3(respawn_coordinates_x, respawn_coordinates_y, respawn_coordinates_z);
		rigidbody.velocity = Vector3.zero;
		dead = 0;
	}
}
