/*
 * Declares a component whose Update and Main methods are empty, so it has no behavior.
 */
using UnityEngine;

[System.Serializable]
public class main_menu_input : MonoBehaviour
{

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
