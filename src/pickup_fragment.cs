using UnityEngine;

/// <summary>
/// Collected when the player touches it: sets the shared activated flag and goes away.
/// Adds one to the level's score.
/// </summary>
[System.Serializable]
public class pickup_fragment : MonoBehaviour
{
	public static bool activated;

	public virtual void Main()
	{
		activated = false;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			activated = true;
			level_changer.actual_score = level_changer.actual_score + 1;
			Destroy(gameObject);
		}
	}
}
