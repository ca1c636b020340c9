/*
 * Main waits time_delay seconds, 3 by default, then destroys its own game object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class self_destruct : MonoBehaviour
{
	public float time_delay;

	public self_destruct()
	{
		time_delay = 3f;
	}

	public virtual IEnumerator Main()
	{
		yield return new WaitForSeconds(time_delay);
		Destroy(gameObject);
	}
}
