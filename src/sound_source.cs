/*
 * Music player that follows the ball every frame and tells sound_source_manager a copy is running.
 * Pressing M flips music_on, and Update applies it as volume 1 or 0.
 */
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
		DontDestroyOnLoad(gameObject);
	}

	public virtual void Update()
	{
		transform.position = new Vector3(player_ball.ball_position_x, player_ball.ball_position_y, player_ball.ball_position_z);
		// Setting the shared flag keeps the manager from spawning another copy.
		sound_source_manager.sound_active = 1;
		// GetKey stays true while M is held. The 0.35 second lock in toggle_music stops one press
		// from toggling over and over.
		if (Input.GetKey(KeyCode.M))
		{
			StartCoroutine(toggle_music());
		}
		if (music_on == true)
		{
			audio.volume = 1;
		}
		else if (!music_on)
		{
			audio.volume = 0;
		}
	}

	public virtual IEnumerator toggle_music()
	{
		if (recently_switched_sound_modes == true)
		{
			yield break;
		}
		if (music_on == true)
		{
			recently_switched_sound_modes = true;
			music_on = false;
			yield return new WaitForSeconds(0.35f);
			recently_switched_sound_modes = false;
		}
		else if (!music_on)
		{
			recently_switched_sound_modes = true;
			music_on = true;
			yield return new WaitForSeconds(0.35f);
			recently_switched_sound_modes = false;
		}
	}

	public virtual void Main()
	{
	}
}
