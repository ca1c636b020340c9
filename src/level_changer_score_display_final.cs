/*
 * Shows the end-of-game summary built from saved PlayerPrefs values and offers a button that
 * returns to the main menu. While activated, each GUI pass rebuilds the GUIText from scratch, so
 * the text reflects the stored values at that moment.
 */
using UnityEngine;

[System.Serializable]
public class level_changer_score_display_final : MonoBehaviour
{

	public bool activated;

	public Texture2D icon_complete_game;

	public void OnGUI()
	{
		if (activated)
		{
			guiText.pixelOffset = new Vector2(Screen.width * -520 / 1440, Screen.height * 330 / 900);
			guiText.fontSize = Screen.height * 42 / 900;
			guiText.material.color = Color.white;
		    guiText.text = string.Empty;
			guiText.text = guiText.text + ("your final stats:" + "\n\n");
			// PlayerPrefs.GetInt returns 0 for a key that was never saved, so missing stats show
			// as 0.
			guiText.text = guiText.text + ("total deaths: " + PlayerPrefs.GetInt("pref_player_deaths") + "\n\n");
			guiText.text = guiText.text + ("secrets found: " + PlayerPrefs.GetInt("pref_player_secrets") + "/30" + "\n\n");
			guiText.text = guiText.text + ("level aced: " + PlayerPrefs.GetInt("pref_player_level_aced") + "/30" + "\n\n");
			guiText.text = guiText.text + ("trophies unlocked: " + PlayerPrefs.GetInt("trophy_count") + "/8" + "\n\n");
			guiText.text = guiText.text + ("final score: " + PlayerPrefs.GetInt("pref_player_progress") + "%" + "\n\n");
			guiText.text = guiText.text + ("rank: " + PlayerPrefs.GetString("pref_player_rank") + "\n\n");
			// The first matching band wins: exactly 100, then 75 to 99, then 50 to 74, then 0 to
			// 49; a negative progress value adds no closing line.
			if (PlayerPrefs.GetInt("pref_player_progress") == 100)
			{
				guiText.text = guiText.text + ("you truly are the shakes-sphere." + "\n\n");
			}
			else if (PlayerPrefs.GetInt("pref_player_progress") >= 75)
			{
				guiText.text = guiText.text + ("your skills are quite impressive, young padawan." + "\n\n");
			}
			else if (PlayerPrefs.GetInt("pref_player_progress") >= 50)
			{
				guiText.text = guiText.text + ("well done, but you can do better. fancy a replay?" + "\n\n");
			}
			else if (PlayerPrefs.GetInt("pref_player_progress") >= 0)
			{
				guiText.text = guiText.text + ("nicely done. do you want to try again?" + "\n\n");
			}
			// The button rect scales from the 1440x900 layout; on the pass where the button is
			// clicked, it sets pref_main_menu_load_external to 1 and loads the main_menu scene.
			if (GUI.Button(new Rect(Screen.width * 960 / 1440, Screen.height * 300 / 900, Screen.width * 320 / 1440, Screen.height * 295 / 900), icon_complete_game))
			{
				PlayerPrefs.SetInt("pref_main_menu_load_external", 1);
				Application.LoadLevel("main_menu");
			}
		}
	}

	public virtual void Main()
	{
	}
}
