/*
 * Tints this object's material yellow when the mouse pointer moves over its collider.
 */
using UnityEngine;

[System.Serializable]
public class menu_control : MonoBehaviour
{

	public virtual void Update()
	{
	}

	public virtual void OnMouseEnter()
	{
		renderer.material.color = Color.yellow;
	}

	public virtual void Main()
	{
	}
}
