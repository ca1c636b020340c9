using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class sound_source : MonoBehaviour
{
	public bool music_on;

	private bool recently_switched_sound_modes;

	public sound_source()
	{
		music_on = true;
	}

	public virtual void Awake()
	{
		// Keeps music playing across scenes without restarting.
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public virtual void Update()
	{
		Vector3 position = transform.position;
		position.x = (float)player_ball.ball_position_x;
		transform.position = position;
		position = transform.position;
		position.y = (float)player_ball.ball_position_y;
		transform.position = position;
		position = transform.position;
		position.z = (float)player_ball.ball_position_z;
		transform.position = position;
		// Tells the manager a player already exists, so no duplicate is spawned.
		sound_source_manager.sound_active = 1;
		// GetKey fires every held frame; the coroutine's lockout turns one press into one toggle.
		if (Input.GetKey(KeyCode.M))
		{
			StartCoroutine_Auto(switch_music_off());
		}
		if (music_on == true)
		{
			audio.volume = (float)1;
		}
		else
		{
			if (!music_on)
			{
				audio.volume = (float)0;
			}
		}
	}

	public virtual IEnumerator switch_music_off()
	{
		if (recently_switched_sound_modes == true)
		{
			yield break;
		}
		if (music_on == true)
		{
			recently_switched_sound_modes = true;
			music_on = false;
			yield return new WaitForSeconds((float)0.35f);
			recently_switched_sound_modes = false;
		}
		else if (!music_on)
		{
			recently_switched_sound_modes = true;
			music_on = true;
			yield return new WaitForSeconds((float)0.35f);
			recently_switched_sound_modes = false;
		}
	}

	public virtual void Main()
	{
	}
}
