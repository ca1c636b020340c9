/*
 * When Main runs as a coroutine, it plays sound_effect once, turns the object to a random
 * orientation, waits time_delay seconds (3 by default), then destroys the object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class movable_crate_broken : MonoBehaviour
{

	public AudioClip sound_effect;

	public float time_delay;

	public movable_crate_broken()
	{
		time_delay = 3;
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator Main()
	{
		audio.PlayOneShot(sound_effect);
		transform.Rotate(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360));
		yield return new WaitForSeconds(time_delay);
		Destroy(gameObject);
	}
}
