/*
 * Each frame, copies this object's renderer enabled state onto the shell object's renderer.
 */
using UnityEngine;

[System.Serializable]
public class nav_arrows_shell : MonoBehaviour
{

	public GameObject shell;

	public void Update()
	{
		if (!renderer.enabled)
		{
			shell.renderer.enabled = false;
		}
		else
		{
			shell.renderer.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
