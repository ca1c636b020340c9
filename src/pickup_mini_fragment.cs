using UnityEngine;

/// <summary>
/// Collected when the player touches it: sets the shared activated flag and goes away.
/// Adds one to the level's bonus score.
/// </summary>
[System.Serializable]
public class pickup_mini_fragment : MonoBehaviour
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
			level_changer.actual_bonus_score = level_changer.actual_bonus_score + 1;
			Destroy(gameObject);
		}
	}
}
