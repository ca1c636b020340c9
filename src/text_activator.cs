/*
 * Once any collider enters the trigger, OnGUI writes text_display into the TextMesh. The flag
 * never resets, so the text stays.
 */
using System;
using UnityEngine;

[Serializable]
public class text_activator : MonoBehaviour
{
	public bool is_activated;

	public string text_display;

	public text_activator()
	{
		text_display = "text";
	}

	public virtual void OnGUI()
	{
		if (is_activated == true)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = text_display;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		is_activated = true;
	}

	public virtual void Main()
	{
	}
}
