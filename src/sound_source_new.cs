/*
 * Has only an empty Main method and adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class sound_source_new : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
