/*
 * Draws an icon gizmo at this position in the editor to mark a respawn location.
 */
using System;
using UnityEngine;

[Serializable]
public class respawn_point : MonoBehaviour
{
	public virtual void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, "gizmo.png");
	}

	public virtual void Main()
	{
	}
}
