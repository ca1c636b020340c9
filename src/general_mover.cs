using UnityEngine;
using System.Collections;

/// <summary>
/// Moves its object once by move_offset over move_time seconds after something sets is_activated.
/// </summary>
[System.Serializable]
public class general_mover : MonoBehaviour
{
	public bool is_activated;
	public Vector3 move_offset;
	public float move_time = 3;
	private bool has_moved;

	public virtual void Update()
	{
		if (is_activated && !has_moved)
		{
			has_moved = true;
			iTween.moveAdd(gameObject, new Hashtable {
				{ "x", move_offset.x },
				{ "y", move_offset.y },
				{ "z", move_offset.z },
				{ "time", move_time } });
		}
	}
}
