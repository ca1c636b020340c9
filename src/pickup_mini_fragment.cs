using UnityEngine;

/// <summary>
/// A mini fragment: adds one to the level's bonus score.
/// </summary>
[System.Serializable]
public class pickup_mini_fragment : pickup<pickup_mini_fragment>
{
	public override void collect()
	{
		level_changer.actual_bonus_score = level_changer.actual_bonus_score + 1;
	}
}
