using UnityEngine;

/// <summary>
/// Collected when the player touches it: sets the shared activated flag and goes away.
/// Counts nothing.
/// </summary>
[System.Serializable]
public class pickup_shadow : MonoBehaviour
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
			Destroy(gameObject);
		}
	}
}
