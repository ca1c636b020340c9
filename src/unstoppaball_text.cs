/*
 * After self_destruct_delay seconds, 10 by default, hides this text and its core, spawns
 * text_broken in the same place and plays the sound effect.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class unstoppaball_text : MonoBehaviour
{
	public GameObject core;

	public GameObject text_broken;

	public float self_destruct_delay;

	public AudioClip sound_effect;

	public unstoppaball_text()
	{
		self_destruct_delay = 10f;
	}

	public virtual IEnumerator Main()
	{
		yield return new WaitForSeconds(self_destruct_delay);
		renderer.enabled = false;
		core.renderer.enabled = false;
		Instantiate(text_broken, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		audio.PlayOneShot(sound_effect);
		// The object is destroyed 3 seconds later, after the one-shot sound has had time to play
		// from this object's audio source.
		yield return new WaitForSeconds(3);
		Destroy(gameObject);
	}
}
