/*
 * Fades a light up after something leaves this object's trigger: OnTriggerExit sets a ramp of
 * 0.075 per second, and Update adds that ramp each frame, capping the intensity at 0.5.
 */
using UnityEngine;

[System.Serializable]
public class light_level_101 : MonoBehaviour
{

	public float duration = 1;

	public float light_increase = 0;

	public Transform light_source;

	public virtual void Update()
	{
		light_source.light.intensity = light_source.light.intensity + light_increase * Time.deltaTime;
		if (light_source.light.intensity >= 0.5f)
		{
			light_source.light.intensity = 0.5f;
		}
		if (light_increase >= 0.5f)
		{
			light_increase = 0.5f;
		}
	}

	public virtual void OnTriggerExit()
	{
		light_increase = 0.075f;
	}

	public virtual void Main()
	{
	}
}
