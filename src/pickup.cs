using UnityEngine;

/// <summary>
/// What the four pickups share: touched by the player, one sets its kind's activated flag (a static
/// of this class for each kind, so each kind of blob shadow reads its own), counts itself and goes
/// away. Every flag is false again at level start.
/// </summary>
[System.Serializable]
public class pickup<kind> : MonoBehaviour where kind : pickup<kind>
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
			collect();
			Destroy(gameObject);
		}
	}

	public virtual void collect()
	{
	}
}
