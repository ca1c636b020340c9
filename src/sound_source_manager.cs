/*
 * Waits sound_delay seconds, 2 by default, then spawns the sound_source prefab here, but only if
 * sound_active is still 0.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class sound_source_manager : MonoBehaviour
{
	public static int sound_active;

	public GameObject sound_source;

	public float sound_delay;

	public sound_source_manager()
	{
		sound_delay = 2f;
	}

	public virtual IEnumerator Main()
	{
		yield return new WaitForSeconds(sound_delay);
		// A sound_source sets this static flag to 1 every frame it runs.
		if (sound_active == 0)
		{
			Instantiate(sound_source, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		}
	}
}
