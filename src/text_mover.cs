/*
 * Floating text. Start runs the schedule as a coroutine: wait, move, then destroy. Update
 * translates the object only while is_moving is true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class text_mover : MonoBehaviour
{
	public float move_time;

	public float delay_time;

	public float translation_x;

	public float translation_y;

	public float translation_z;

	public float self_destruct_delay;

	private bool is_moving;

	public text_mover()
	{
		move_time = 3f;
		delay_time = 3f;
		self_destruct_delay = 5;
	}

	public virtual IEnumerator Start()
	{
		// When this preference is 1, the object is removed at once and never moves.
		if (PlayerPrefs.GetInt("pref_main_menu_load_external") == 1)
		{
			Destroy(gameObject);
		}
		else
		{
			// With the defaults of 3, 3 and 5 seconds, movement runs from second 3 to second 6,
			// and the object is destroyed at second 11.
			yield return new WaitForSeconds(delay_time);
			is_moving = true;
			yield return new WaitForSeconds(move_time);
			is_moving = false;
			yield return new WaitForSeconds(self_destruct_delay);
			Destroy(gameObject);
		}
	}

	public virtual void Update()
	{
		if (is_moving == true)
		{
			// Rates are in units per second, applied along the object's local axes.
			transform.Translate(translation_x * Time.deltaTime, translation_y * Time.deltaTime, translation_z * Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}
