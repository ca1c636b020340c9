using System;
using UnityEngine;

[Serializable]
public class terrain_cube_imported : MonoBehaviour
{
	public terrain_cube_imported()
	{
	}

	public virtual void Main()
	{
	}
}
