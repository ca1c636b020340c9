/*
 * Respawns the crate when the shared static alive flag is cleared: Update sees alive == 0, leaves
 * a crate_remains copy at the current position, moves the crate to respawn_point and sets alive
 * back to 1.
 */
using UnityEngine;

[System.Serializable]
public class moveable_crate : MonoBehaviour
{

	public GameObject crate_remains;

	public GameObject respawn_point;

	public static int alive = 1;

	public virtual void Update()
	{
		if (alive == 0)
		{
			respawn();
		}
	}

	public virtual void respawn()
	{
		Instantiate(crate_remains, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
		transform.position = new Vector3(this.respawn_point.transform.position.x, this.respawn_point.transform.position.y, this.respawn_point.transform.position.z);
		alive = 1;
	}

	public virtual void Main()
	{
	}
}
