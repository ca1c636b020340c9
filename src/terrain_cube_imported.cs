/*
 * Has only an empty Main method and adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class terrain_cube_imported : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
