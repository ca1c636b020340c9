using UnityEngine;

/// <summary>
/// A fragment: adds one to the level's score.
/// </summary>
[System.Serializable]
public class pickup_fragment : pickup<pickup_fragment>
{
	public override void collect()
	{
		level_changer.actual_score = level_changer.actual_score + 1;
	}
}
