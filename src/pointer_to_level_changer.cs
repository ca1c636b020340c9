/*
 * Keeps an arrow facing final_target. The arrow and its shell start hidden and appear once the
 * score reaches the fragment total. Both are hidden every frame while the level is complete.
 */
using System;
using UnityEngine;

[Serializable]
public class pointer_to_level_changer : MonoBehaviour
{
	public Transform final_target;

	public GameObject shell;

	public virtual void Update()
	{
		transform.LookAt(final_target);
		if (level_changer.level_complete == true)
		{
			renderer.enabled = false;
			shell.renderer.enabled = false;
		}
		else
		{
			// No branch hides the arrow here, so once shown it stays visible until level_complete
			// is set.
			if (level_changer.actual_score >= point_display.all_fragments)
			{
				renderer.enabled = true;
				shell.renderer.enabled = true;
			}
		}
	}

	public virtual void Main()
	{
		shell.renderer.enabled = false;
		renderer.enabled = false;
	}
}
