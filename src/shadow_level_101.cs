/*
 * Once something leaves the trigger, shrinks the projector's field of view by 20 degrees per
 * second and clamps it at 70.
 */
using System;
using UnityEngine;

[Serializable]
public class shadow_level_101 : MonoBehaviour
{
	public float duration;

	public float shadow_increase;

	public Projector proj;

	public float final_fov;

	public float shadow_increase_speed;

	public shadow_level_101()
	{
		duration = 1f;
		final_fov = 80f;
	}

	public virtual void Update()
	{
		// shadow_increase starts at zero, so nothing changes before the first exit. From 80
		// degrees, the view reaches the 70 floor after half a second.
		proj.fieldOfView = proj.fieldOfView + shadow_increase * Time.deltaTime;
		if (proj.fieldOfView <= 70)
		{
			proj.fieldOfView = 70;
		}
	}

	public virtual void OnTriggerExit()
	{
		shadow_increase = -20;
	}

	public virtual void Main()
	{
	}
}
