/*
 * Swaps this object's material to shader2 on any collision and back to shader1 delay_time seconds
 * after the collision ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class light_up : MonoBehaviour
{

	public Material shader1;

	public Material shader2;

	public float delay_time;

	public light_up()
	{
		delay_time = 1.5f;
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		renderer.material = shader2;
	}

	/// <summary>
	/// Unity runs this as a coroutine, so the revert waits without holding up the frame.
	/// </summary>
	public virtual IEnumerator OnCollisionExit(Collision collision)
	{
		yield return new WaitForSeconds(delay_time);
		renderer.material = shader1;
	}

	public virtual void Main()
	{
		renderer.material = shader1;
	}
}
