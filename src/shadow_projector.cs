/*
 * Has only empty Update and Main methods, so attaching it adds no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class shadow_projector : MonoBehaviour
{
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
