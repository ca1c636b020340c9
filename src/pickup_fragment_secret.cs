using UnityEngine;

/// <summary>
/// The level's secret: marks it found for this run; only the first find in a level is saved and
/// counted towards pref_player_secrets.
/// </summary>
[System.Serializable]
public class pickup_fragment_secret : pickup<pickup_fragment_secret>
{
	public override void collect()
	{
		level_changer.score_secret = "yes";
		if (PlayerPrefs.GetInt(Application.loadedLevelName + "_secret") == 0)
		{
			PlayerPrefs.SetInt(Application.loadedLevelName + "_secret", 1);
			PlayerPrefs.SetInt("pref_player_secrets", PlayerPrefs.GetInt("pref_player_secrets") + 1);
		}
	}
}
