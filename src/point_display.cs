using UnityEngine;

/// <summary>
/// Counts the level's fragments at start; the pointer to the exit shows once all are found.
/// </summary>
[System.Serializable]
public class point_display : MonoBehaviour
{
	public static int all_fragments;

	public virtual void Main()
	{
		all_fragments = FindObjectsOfType(typeof(pickup_fragment)).Length;
	}
}
