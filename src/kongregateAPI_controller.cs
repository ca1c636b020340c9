/*
 * After 0.1 s, spawns api_object here unless api_active is already true; KongregateAPI.Update sets
 * that static flag every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kongregateAPI_controller : MonoBehaviour
{
	public static bool api_active = false;

	public GameObject api_object;

	public virtual void  Update () 
	{
	
	}
	public virtual IEnumerator Main () 
	{
		yield return new WaitForSeconds (0.1f);
		if(!api_active) Instantiate(api_object, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
	}
}
