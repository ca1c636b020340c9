using UnityEngine;

/// <summary>
/// Counts the level's mini fragments at start; the results screen grades against this total.
/// </summary>
[System.Serializable]
public class point_display_bonus : MonoBehaviour
{
	public static int all_mini_fragments;

	public virtual void Main()
	{
		all_mini_fragments = FindObjectsOfType(typeof(pickup_mini_fragment)).Length;
	}
}
