using UnityEngine;

/// <summary>
/// The level's exit. Holds the run's counters that the results screen grades, times the run in whole
/// seconds, shows the results when the player reaches it, and loads next_level once change_level is
/// set (the results screen's "next level" button sets it).
/// </summary>
[System.Serializable]
public class level_changer : MonoBehaviour
{
	public static bool change_level;
	public static bool level_complete;
	public static int display_time;
	public static int death_counter;
	public static int actual_score;
	/// <summary>
	/// A float, so the results screen's ratio keeps partial collections (3 of 4 gives 75%).
	/// </summary>
	public static float actual_bonus_score;
	public static string score_secret = "no";

	public string next_level = "main_menu";
	public level_changer_score_display score_display;
	public level_changer_score_display_02 score_display_02;
	public level_changer_score_display_03 score_display_03;

	private float start_time;

	/// <summary>
	/// Resets the counters and marks the level visited, which unlocks its menu button and makes it
	/// the level "continue" loads.
	/// </summary>
	public virtual void Main()
	{
		change_level = false;
		level_complete = false;
		display_time = 0;
		death_counter = 0;
		actual_score = 0;
		actual_bonus_score = 0;
		score_secret = "no";
		start_time = Time.time;
		PlayerPrefs.SetInt(Application.loadedLevelName, 1);
		PlayerPrefs.SetString("pref_last_level", Application.loadedLevelName);
	}

	public virtual void Update()
	{
		if (!level_complete)
			display_time = (int)(Time.time - start_time);
		if (change_level)
		{
			change_level = false;
			Application.LoadLevel(next_level);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			level_complete = true;
			score_display.activated = true;
			score_display_02.activated = true;
			score_display_03.activated = true;
		}
	}
}
