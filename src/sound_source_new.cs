using System;
using UnityEngine;

[Serializable]
public class sound_source_new : MonoBehaviour
{
	public sound_source_new()
	{
	}

	public virtual void Main()
	{
	}
}
