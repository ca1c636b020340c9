/*
 * Shows an end-of-level results screen and turns the level's time, deaths, fragments and secret
 * into a 0 to 100 completion score, once per instance. That score drives the grade shown, saved
 * progress, ranks and achievements. Main must run first: after a short delay it resets the shared
 * static score and flags and sets this level's time and death thresholds. Once activated, OnGUI
 * calls score_calculation every frame, but the calculation does its work only on the first call.
 * That call runs level_aced_achievement and level_progress_achievement, which write PlayerPrefs,
 * send stats through Application.ExternalCall and set the static trophy_unlocked and rank_up flags
 * that decide which extra icons OnGUI draws.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class level_changer_score_display : MonoBehaviour
{	
	/// <summary>
	/// Gates everything in OnGUI, including the one-time score calculation, so scoring happens only
	/// after this is set.
	/// </summary>
	public bool activated = false;
	public Texture2D icon_grade_a_plus;
	public Texture2D icon_grade_a;
	public Texture2D icon_grade_b;
	public Texture2D icon_grade_c;
	public Texture2D icon_next_level;
	public Texture2D icon_trophy;
	public Texture2D icon_quit;
	public Texture2D icon_replay;
	public Texture2D icon_rank_up;
	/// <summary>
	/// Selects the thresholds in Main and the per-level PlayerPrefs keys, and names the scene the
	/// replay button loads. A value not listed keeps the default thresholds and writes no per-level
	/// key, but the totals are still summed and submitted.
	/// </summary>
	public string current_level = "level_101";
	
	/// <summary>
	/// Static, so every instance shares it. It is reset to 0 only in Main and built up with += in
	/// score_calculation, so a missed reset would carry the previous level's score over.
	/// </summary>
	public static int completion;
	/// <summary>
	/// Per-instance guard that makes score_calculation add points and write prefs only once, even
	/// though OnGUI calls it every frame.
	/// </summary>
	private bool calculation_complete = false;
	
	/// <summary>
	/// Overwritten per level in Main, which also derives time_a and time_b from time_a_plus.
	/// </summary>
	private int time_a_plus = 40;
	private int time_a = 30;
	private int time_b = 20;
	
	/// <summary>
	/// Defaults to 0 and is also set to 0 for every listed level, so only a deathless run earns the
	/// top death points.
	/// </summary>
	private int deaths_a_plus;
	private int deaths_a = 1;
	private int deaths_b = 2;
	
	private int show_score;
	/// <summary>
	/// Both flags are reset in Main, set by the achievement methods during scoring and read by
	/// OnGUI in the same frame to add icons.
	/// </summary>
	public static bool trophy_unlocked = false;
	public static bool rank_up = false;
	
	public bool use_black_color;
	/// <summary>
	/// Overall progress from 0 to 100, written by level_progress_achievement from the per-level
	/// bests.
	/// </summary>
	public int total_progress_combined;
	public virtual void  Update (){}
	 
	public virtual void  OnGUI (){
		if(activated == true)
		{
			// Positions are written for a 1440x900 layout and scaled with integer math,
			// multiplying before dividing. A 1280-wide screen gives 1280 * -540 / 1440 = -480
			// pixels.
			guiText.pixelOffset = new Vector2(Screen.width * -540/1440, Screen.height * 230/900);	
			// Font scales with screen height. At 720 pixels high, 42 * 720 / 900 = 33.6, which
			// truncates to 33.
			guiText.fontSize = 42*Screen.height/900;
			
			if(use_black_color == true)
				guiText.material.color = Color.black;
			else if (use_black_color == false)
				guiText.material.color = Color.white;
	
			// Must run before the icons below, because it sets completion, trophy_unlocked and
			// rank_up, which the drawing reads in the same frame.
			score_calculation();
			
			// Grade ladder checked from the top. For example, 85 fails the 90 test and shows the A
			// icon. Completion only grows from 0 here, so the last branch catches every remaining
			// score.
			if(completion >= 90)
				GUI.Box(new Rect(Screen.width * 880/1440, Screen.height *100/900, Screen.width * 320/1440, Screen.height * 295/900), icon_grade_a_plus);
			else if(completion >= 80)
				GUI.Box(new Rect(Screen.width * 880/1440, Screen.height *100/900, Screen.width * 320/1440, Screen.height * 295/900), icon_grade_a);	
			else if(completion >= 50)
				GUI.Box(new Rect(Screen.width * 880/1440, Screen.height *100/900, Screen.width * 320/1440, Screen.height * 295/900), icon_grade_b);
			else if(completion >= 0)
				GUI.Box(new Rect(Screen.width * 880/1440, Screen.height *100/900, Screen.width * 320/1440, Screen.height * 295/900), icon_grade_c);
			
			//trophy frame
			if(trophy_unlocked == true){
				// Drawn in the slot to the right of the grade column.
				GUI.Box(new Rect(Screen.width * 1210/1440, Screen.height *100/900, Screen.width * 150/1440, Screen.height * 295/900), icon_trophy);
			}
			
			// With a trophy shown, the rank-up icon moves to the far left (x 80 of 1440). Without
			// one, it takes the trophy's right-hand slot, so the two never overlap.
			if(rank_up == true)
			{
				if(trophy_unlocked == true)
					GUI.Box(new Rect(Screen.width * 80/1440, Screen.height *100/900, Screen.width * 150/1440, Screen.height * 295/900), icon_rank_up);
				else if(trophy_unlocked == false)
					GUI.Box(new Rect(Screen.width * 1210/1440, Screen.height *100/900, Screen.width * 150/1440, Screen.height * 295/900), icon_rank_up);
			}
																
			// Only raises the static flag on level_changer. This button loads no scene itself.
			if(GUI.Button(new Rect(Screen.width * 880/1440, Screen.height *405/900, Screen.width * 320/1440, Screen.height * 295/900), icon_next_level))
				level_changer.change_level = true;
			
			
			// The pref is written before the main_menu scene load, so the value is already stored
			// when the new scene starts.
			if(GUI.Button(new Rect(Screen.width * 240/1440, Screen.height *100/900, Screen.width * 150/1440, Screen.height * 295/900), icon_quit))
			{
				PlayerPrefs.SetInt("pref_main_menu_load_external", 1);
				Application.LoadLevel("main_menu");
			}
			
			// Reloads the scene named by current_level, so that field must match a real scene
			// name.
			if(GUI.Button(new Rect(Screen.width * 240/1440, Screen.height *405/900, Screen.width * 150/1440, Screen.height * 295/900), icon_replay))
				Application.LoadLevel(current_level);
															
			//stat frame
			GUI.Box(new Rect(Screen.width*400/1440, Screen.height*100/900, Screen.width*470/1440, Screen.height*600/900), string.Empty);
			// Bottom bar spanning both button columns and the stat frame. Like the frame above it,
			// it has no content.
			GUI.Box(new Rect(Screen.width*240/1440, Screen.height*710/900, Screen.width*960/1440, Screen.height*100/900), string.Empty);
			
			//score in numbers
			guiText.text = "\n";
			// The text is rebuilt from a single newline every frame, so lines do not pile up
			// across frames. The leading spaces push each label to the right of the left offset.
			guiText.text = guiText.text + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + "time: " + level_changer.display_time + " seconds " + "\n\n";
			guiText.text = guiText.text + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + "deaths: " + level_changer.death_counter + "\n\n";	
			// Shows found fragments over the level's total, the same two values score_calculation
			// divides.
			guiText.text = guiText.text + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + "fragments found: " + level_changer.actual_bonus_score + "/" + point_display_bonus.all_mini_fragments +  "\n\n";
			guiText.text = guiText.text + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + "secret found: " + level_changer.score_secret +  "\n\n";
			guiText.text = guiText.text + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + " " + "final score: " + "\n\n\n\n\n";	
		}
	}
	
	/// <summary>
	/// Adds up to 35 points for time, 35 for deaths, 35 for fragments and 25 for the secret, so the
	/// raw sum can reach 130 before the clamp. It then records achievements and progress and marks
	/// itself complete.
	/// </summary>
	public virtual void  score_calculation (){
		if(calculation_complete == false)
		{
			// These tests rely on Main having set rising thresholds. With time_a_plus 45, time_a
			// is 56 and time_b is 90, so a 50-second run gets 25 points and anything over 90
			// seconds gets none.
			if(level_changer.display_time <= time_a_plus)
				completion += 35;
			else if (level_changer.display_time <= time_a)
				completion += 25;
			else if (level_changer.display_time <= time_b)
				completion += 15;
	
			// After Main, the thresholds are 0 for 35 points and 1 for 20 points. deaths_b is 5
			// after one run of Main from its initial 2, so two to five deaths earn 10 points.
			if(level_changer.death_counter <= deaths_a_plus)
				completion += 35;
			else if (level_changer.death_counter <= deaths_a)
				completion += 20;
			else if(level_changer.death_counter <= deaths_b)
				completion += 10;
			
			// The zero check keeps the divisions below from dividing by zero. A level with no
			// fragments gets the full 35 points.
			if(point_display_bonus.all_mini_fragments != 0)
			{
				// The found-to-total ratio times 100 is compared against 100, 75, 50 and 25. Below
				// 25, no fragment points are added.
				if((level_changer.actual_bonus_score / point_display_bonus.all_mini_fragments) * 100 == 100)
					completion += 35;
				else if ((level_changer.actual_bonus_score / point_display_bonus.all_mini_fragments) * 100 >= 75)
					completion += 15;
				else if ((level_changer.actual_bonus_score / point_display_bonus.all_mini_fragments) * 100 >= 50)
					completion += 10;
				else if ((level_changer.actual_bonus_score / point_display_bonus.all_mini_fragments) * 100 >= 25)
					completion += 5;
				}
			else
				completion += 35;
					
			// Exact string match: only the value "yes" earns the 25 secret points.
			if(level_changer.score_secret == "yes")
				completion += 25;
			
			//check achievements --------------------------------------
			if(completion >= 90)
				level_aced_achievement();
			// The ace check above sees the unclamped sum, and only the stored and displayed value
			// is capped at 100. For example, 35 + 20 + 35 + 0 = 90 aces the level, and 130 is
			// saved as 100.
			if(completion >= 100)
				completion = 100;
			
			//progress
			level_progress_achievement();							
			
			// Set last, so the whole block above runs exactly once for this instance.
			calculation_complete = true;
		}
	}
	
	/// <summary>
	/// Marks the current level as aced with a 0 or 1 key, then recounts all 30 listed levels. The
	/// count sets the aced total, the submitted stat and one-time achievements.
	/// </summary>
	public virtual void  level_aced_achievement (){
	
		if(current_level == "level_101")
			PlayerPrefs.SetInt("level_101_aced", 1);
		else if(current_level == "level_102b")
			PlayerPrefs.SetInt("level_102b_aced", 1);
		else if(current_level == "level_111")
			PlayerPrefs.SetInt("level_111_aced", 1);
		else if(current_level == "level_104")
			PlayerPrefs.SetInt("level_104_aced", 1);
		else if(current_level == "level_106")
			PlayerPrefs.SetInt("level_106_aced", 1);
		else if(current_level == "level_107")
			PlayerPrefs.SetInt("level_107_aced", 1);
		else if(current_level == "level_108")
			PlayerPrefs.SetInt("level_108_aced", 1);
		else if(current_level == "level_107b")
			PlayerPrefs.SetInt("level_107b_aced", 1);
		else if(current_level == "level_109")
			PlayerPrefs.SetInt("level_109_aced", 1);
		else if(current_level == "level_113")
			PlayerPrefs.SetInt("level_113_aced", 1);
		else if(current_level == "level_110")
			PlayerPrefs.SetInt("level_110_aced", 1);
		else if(current_level == "level_114")
			PlayerPrefs.SetInt("level_114_aced", 1);
		else if(current_level == "level_115")
			PlayerPrefs.SetInt("level_115_aced", 1);
		else if(current_level == "level_112")
			PlayerPrefs.SetInt("level_112_aced", 1);
		
		else if(current_level == "level_202")
			PlayerPrefs.SetInt("level_202_aced", 1);
		else if(current_level == "level_203")
			PlayerPrefs.SetInt("level_203_aced", 1);
		else if(current_level == "level_201")
			PlayerPrefs.SetInt("level_201_aced", 1);
		else if(current_level == "level_205")
			PlayerPrefs.SetInt("level_205_aced", 1);
		else if(current_level == "level_204")
			PlayerPrefs.SetInt("level_204_aced", 1);
		else if(current_level == "level_206")
			PlayerPrefs.SetInt("level_206_aced", 1);
		else if(current_level == "level_208")
			PlayerPrefs.SetInt("level_208_aced", 1);
		else if(current_level == "level_210")
			PlayerPrefs.SetInt("level_210_aced", 1);
		else if(current_level == "level_207")
			PlayerPrefs.SetInt("level_207_aced", 1);
		else if(current_level == "level_209")
			PlayerPrefs.SetInt("level_209_aced", 1);
		else if(current_level == "level_212")
			PlayerPrefs.SetInt("level_212_aced", 1);
		else if(current_level == "level_215")
			PlayerPrefs.SetInt("level_215_aced", 1);
		else if(current_level == "level_211")
			PlayerPrefs.SetInt("level_211_aced", 1);
		else if(current_level == "level_214")
			PlayerPrefs.SetInt("level_214_aced", 1);
		else if(current_level == "level_213")
			PlayerPrefs.SetInt("level_213_aced", 1);
		else if(current_level == "level_216")
			PlayerPrefs.SetInt("level_216_aced", 1);
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so levels never aced count as 0. The
		// total therefore ranges from 0 to 30.
		var level_aced_total = 
		PlayerPrefs.GetInt("level_101_aced")
		+ PlayerPrefs.GetInt("level_102b_aced")
		+ PlayerPrefs.GetInt("level_111_aced")
		+ PlayerPrefs.GetInt("level_104_aced")
		+ PlayerPrefs.GetInt("level_106_aced")
		+ PlayerPrefs.GetInt("level_107_aced")
		+ PlayerPrefs.GetInt("level_108_aced")
		+ PlayerPrefs.GetInt("level_107b_aced")
		+ PlayerPrefs.GetInt("level_109_aced")
		+ PlayerPrefs.GetInt("level_113_aced")
		+ PlayerPrefs.GetInt("level_110_aced")
		+ PlayerPrefs.GetInt("level_114_aced")
		+ PlayerPrefs.GetInt("level_115_aced")
		+ PlayerPrefs.GetInt("level_112_aced")
		+ PlayerPrefs.GetInt("level_202_aced")
		+ PlayerPrefs.GetInt("level_203_aced")
		+ PlayerPrefs.GetInt("level_201_aced")
		+ PlayerPrefs.GetInt("level_205_aced")
		+ PlayerPrefs.GetInt("level_204_aced")
		+ PlayerPrefs.GetInt("level_206_aced")
		+ PlayerPrefs.GetInt("level_208_aced")
		+ PlayerPrefs.GetInt("level_210_aced")
		+ PlayerPrefs.GetInt("level_207_aced")
		+ PlayerPrefs.GetInt("level_209_aced")
		+ PlayerPrefs.GetInt("level_212_aced")
		+ PlayerPrefs.GetInt("level_215_aced")
		+ PlayerPrefs.GetInt("level_211_aced")
		+ PlayerPrefs.GetInt("level_214_aced")
		+ PlayerPrefs.GetInt("level_213_aced")
		+ PlayerPrefs.GetInt("level_216_aced");
		
		// Stored and submitted on every ace, even when this level was already aced and the total
		// did not change.
		PlayerPrefs.SetInt("pref_player_level_aced", level_aced_total);
		// Sends the stat to the page hosting the web player through Application.ExternalCall.
		Application.ExternalCall("kongregate.stats.submit", "level_aced", level_aced_total);
		
		// The 30, 20 and 10 tests use exact equality, so each of these achievements fires only in
		// a call where the total equals that count. The pref check keeps each from firing twice.
		if (level_aced_total == 30 && PlayerPrefs.GetInt("pref_achievement_08") == 0)
		{
			PlayerPrefs.SetInt("pref_achievement_08", 1);
			trophy_unlocked = true;
			Application.ExternalCall("kongregate.stats.submit", "aced_all_level", 1);
		}
		
		if (level_aced_total == 20 && PlayerPrefs.GetInt("pref_achievement_07") == 0)
		{
			PlayerPrefs.SetInt("pref_achievement_07", 1);
			trophy_unlocked = true;
			Application.ExternalCall("kongregate.stats.submit", "aced_20_level", 1);
		}
		
		if (level_aced_total == 10 && PlayerPrefs.GetInt("pref_achievement_06") == 0)
		{
			PlayerPrefs.SetInt("pref_achievement_06", 1);
			trophy_unlocked = true;
			Application.ExternalCall("kongregate.stats.submit", "aced_10_level", 1);
		}
		
		// The first ace unlocks this one, and any call with its pref still 0 and a total of 1 or
		// more unlocks it as well.
		if (level_aced_total >= 1 && PlayerPrefs.GetInt("pref_achievement_05") == 0)
		{
			PlayerPrefs.SetInt("pref_achievement_05", 1);
			trophy_unlocked = true;
			Application.ExternalCall("kongregate.stats.submit", "aced_01_level", 1);
		}
	}
	
	/// <summary>
	/// Keeps the best completion per level, averages the 30 bests into overall progress, and then
	/// updates rank, rank-up flag and trophy count.
	/// </summary>
	public virtual void  level_progress_achievement (){
		//progress achievement
		if(current_level == "level_101")
		{
			// The <= test means the stored best only rises. An equal score rewrites the same
			// value, and a lower one is ignored.
			if(PlayerPrefs.GetInt("level_101_progress") <= completion)
				PlayerPrefs.SetInt("level_101_progress", completion);
		}
		else if(current_level == "level_102b")
		{
			if(PlayerPrefs.GetInt("level_102b_progress") <= completion)
				PlayerPrefs.SetInt("level_102b_progress", completion);
		}
		else if(current_level == "level_111")
		{
			if(PlayerPrefs.GetInt("level_111_progress") <= completion)
				PlayerPrefs.SetInt("level_111_progress", completion);
		}
		else if(current_level == "level_104")
		{
			if(PlayerPrefs.GetInt("level_104_progress") <= completion)
				PlayerPrefs.SetInt("level_104_progress", completion);
		}
		else if(current_level == "level_106")
		{
			if(PlayerPrefs.GetInt("level_106_progress") <= completion)
				PlayerPrefs.SetInt("level_106_progress", completion);
		}
		else if(current_level == "level_107")
		{
			if(PlayerPrefs.GetInt("level_107_progress") <= completion)
				PlayerPrefs.SetInt("level_107_progress", completion);
		}
		else if(current_level == "level_108")
		{
			if(PlayerPrefs.GetInt("level_108_progress") <= completion)
				PlayerPrefs.SetInt("level_108_progress", completion);
		}
		else if(current_level == "level_107b")
		{
			if(PlayerPrefs.GetInt("level_107b_progress") <= completion)
				PlayerPrefs.SetInt("level_107b_progress", completion);
		}
		else if(current_level == "level_109")
		{
			if(PlayerPrefs.GetInt("level_109_progress") <= completion)
				PlayerPrefs.SetInt("level_109_progress", completion);
		}
		else if(current_level == "level_113")
		{
			if(PlayerPrefs.GetInt("level_113_progress") <= completion)
				PlayerPrefs.SetInt("level_113_progress", completion);
		}
		else if(current_level == "level_110")
		{
			if(PlayerPrefs.GetInt("level_110_progress") <= completion)
				PlayerPrefs.SetInt("level_110_progress", completion);
		}
		else if(current_level == "level_114")
		{
			if(PlayerPrefs.GetInt("level_114_progress") <= completion)
				PlayerPrefs.SetInt("level_114_progress", completion);
		}
		else if(current_level == "level_115")
		{
			if(PlayerPrefs.GetInt("level_115_progress") <= completion)
				PlayerPrefs.SetInt("level_115_progress", completion);
		}
		else if(current_level == "level_112")
		{
			if(PlayerPrefs.GetInt("level_112_progress") <= completion)
				PlayerPrefs.SetInt("level_112_progress", completion);
		}
		else if(current_level == "level_202")			
		{
			if(PlayerPrefs.GetInt("level_202_progress") <= completion)
				PlayerPrefs.SetInt("level_202_progress", completion);
		}
		else if(current_level == "level_203")
		{
			if(PlayerPrefs.GetInt("level_203_progress") <= completion)
				PlayerPrefs.SetInt("level_203_progress", completion);
		}
		else if(current_level == "level_201")
		{
			if(PlayerPrefs.GetInt("level_201_progress") <= completion)
				PlayerPrefs.SetInt("level_201_progress", completion);
		}
		else if(current_level == "level_205")
		{
			if(PlayerPrefs.GetInt("level_205_progress") <= completion)
				PlayerPrefs.SetInt("level_205_progress", completion);
		}
		else if(current_level == "level_204")
		{
			if(PlayerPrefs.GetInt("level_204_progress") <= completion)
				PlayerPrefs.SetInt("level_204_progress", completion);
		}
		else if(current_level == "level_206")
		{
			if(PlayerPrefs.GetInt("level_206_progress") <= completion)
				PlayerPrefs.SetInt("level_206_progress", completion);
		}
		else if(current_level == "level_208")
		{
			if(PlayerPrefs.GetInt("level_208_progress") <= completion)
				PlayerPrefs.SetInt("level_208_progress", completion);
		}
		else if(current_level == "level_210")			
		{
			if(PlayerPrefs.GetInt("level_210_progress") <= completion)
				PlayerPrefs.SetInt("level_210_progress", completion);
		}
		else if(current_level == "level_207")
		{
			if(PlayerPrefs.GetInt("level_207_progress") <= completion)
				PlayerPrefs.SetInt("level_207_progress", completion);
		}
		else if(current_level == "level_209")
		{
			if(PlayerPrefs.GetInt("level_209_progress") <= completion)
				PlayerPrefs.SetInt("level_209_progress", completion);
		}
		else if(current_level == "level_212")
		{
			if(PlayerPrefs.GetInt("level_212_progress") <= completion)
				PlayerPrefs.SetInt("level_212_progress", completion);
		}
		else if(current_level == "level_215")
		{
			if(PlayerPrefs.GetInt("level_215_progress") <= completion)
				PlayerPrefs.SetInt("level_215_progress", completion);
		}
		else if(current_level == "level_211")			
		{
			if(PlayerPrefs.GetInt("level_211_progress") <= completion)
				PlayerPrefs.SetInt("level_211_progress", completion);
		}
		else if(current_level == "level_214")
		{
			if(PlayerPrefs.GetInt("level_214_progress") <= completion)
				PlayerPrefs.SetInt("level_214_progress", completion);
		}
		else if(current_level == "level_213")
		{
			if(PlayerPrefs.GetInt("level_213_progress") <= completion)
				PlayerPrefs.SetInt("level_213_progress", completion);
		}
		else if(current_level == "level_216")
		{
			if(PlayerPrefs.GetInt("level_216_progress") <= completion)
				PlayerPrefs.SetInt("level_216_progress", completion);
		}
			
			
			// Each term is a per-level best from 0 to 100, or 0 if the key was never written.
			var total_progress_combined_not_converted = 
				 
				 PlayerPrefs.GetInt("level_101_progress")
				+ PlayerPrefs.GetInt("level_102b_progress")
				+ PlayerPrefs.GetInt("level_111_progress")
				+ PlayerPrefs.GetInt("level_104_progress")
				+ PlayerPrefs.GetInt("level_106_progress")
				+ PlayerPrefs.GetInt("level_107_progress")
				+ PlayerPrefs.GetInt("level_108_progress")
				+ PlayerPrefs.GetInt("level_107b_progress")
				+ PlayerPrefs.GetInt("level_109_progress")
				+ PlayerPrefs.GetInt("level_113_progress")
				+ PlayerPrefs.GetInt("level_110_progress")
				+ PlayerPrefs.GetInt("level_114_progress")
				+ PlayerPrefs.GetInt("level_115_progress")
				+ PlayerPrefs.GetInt("level_112_progress")
		
				+ PlayerPrefs.GetInt("level_202_progress")
				+ PlayerPrefs.GetInt("level_203_progress")
				+ PlayerPrefs.GetInt("level_201_progress")
				+ PlayerPrefs.GetInt("level_205_progress")
				+ PlayerPrefs.GetInt("level_204_progress")
				+ PlayerPrefs.GetInt("level_206_progress")
				+ PlayerPrefs.GetInt("level_208_progress")
				+ PlayerPrefs.GetInt("level_210_progress")
				+ PlayerPrefs.GetInt("level_207_progress")
				+ PlayerPrefs.GetInt("level_209_progress")
				+ PlayerPrefs.GetInt("level_212_progress")
				+ PlayerPrefs.GetInt("level_215_progress")
				+ PlayerPrefs.GetInt("level_211_progress")
				+ PlayerPrefs.GetInt("level_214_progress")
				+ PlayerPrefs.GetInt("level_213_progress")
				+ PlayerPrefs.GetInt("level_216_progress");
			
			// Divided as a float so Round sees the fraction: a sum of 1519 gives 51. The maximum,
			// 3000 / 30, is 100.
			total_progress_combined = (int)Mathf.Round (total_progress_combined_not_converted / 30f);
			
			// Cannot exceed 100 while each stored best stays within 0 to 100, but the clamp guards
			// the rank ladder below.
			if(total_progress_combined >= 100)
				total_progress_combined = 100;
			
			// Read before the overwrite so the rank-up test can tell whether progress actually
			// changed. Going from 48 to 50 sets rank_up, while going from 48 to 51 does not,
			// because 51 is not a multiple of 10.
			var progress_before = PlayerPrefs.GetInt("pref_player_progress");
			PlayerPrefs.SetInt("pref_player_progress", total_progress_combined);
			Application.ExternalCall("kongregate.stats.submit", "progress", total_progress_combined);
			
			//ranking up achievement
			if(PlayerPrefs.GetInt("pref_player_progress") % 10 == 0 && PlayerPrefs.GetInt("pref_player_progress") != progress_before)
				rank_up = true;
			
			// Each tier is 10 points wide, and only the highest matching tier is stored and
			// submitted. For example, 57 stores the 50 tier and submits rank_05. Progress below 10
			// stores the lowest name and submits nothing.
			if(PlayerPrefs.GetInt("pref_player_progress") == 100)
			{
				PlayerPrefs.SetString("pref_player_rank", "shakes-sphere");
				Application.ExternalCall("kongregate.stats.submit", "rank_10", 1);
			}
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 90)
			{
				PlayerPrefs.SetString("pref_player_rank", "metal sphere solid");
				Application.ExternalCall("kongregate.stats.submit", "rank_09", 1);
			}
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 80)
			{
				PlayerPrefs.SetString("pref_player_rank", "canni-ball");
				Application.ExternalCall("kongregate.stats.submit", "rank_08", 1);
			}
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 70)
			{
				PlayerPrefs.SetString("pref_player_rank", "ballista");
				Application.ExternalCall("kongregate.stats.submit", "rank_07", 1);
			}
			
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 60)
			{
				PlayerPrefs.SetString("pref_player_rank", "unstoppaball");
				Application.ExternalCall("kongregate.stats.submit", "rank_06", 1);
			}
			
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 50)
			{
				PlayerPrefs.SetString("pref_player_rank", "incrediball");
				Application.ExternalCall("kongregate.stats.submit", "rank_05", 1);
			}
			
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 40)
			{
				PlayerPrefs.SetString("pref_player_rank", "unbreakaball");
				Application.ExternalCall("kongregate.stats.submit", "rank_04", 1);
			}
			
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 30)
			{
				PlayerPrefs.SetString("pref_player_rank", "invisiball");
				Application.ExternalCall("kongregate.stats.submit", "rank_03", 1);
			}
			
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 20)
			{
				PlayerPrefs.SetString("pref_player_rank", "responsiball");
				Application.ExternalCall("kongregate.stats.submit", "rank_02", 1);
			}
			
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 10)
			{	
				PlayerPrefs.SetString("pref_player_rank", "dependaball");
				Application.ExternalCall("kongregate.stats.submit", "rank_01", 1);
			}
			
			else if(PlayerPrefs.GetInt("pref_player_progress") >= 0)
				PlayerPrefs.SetString("pref_player_rank", "horriball");
			
			
			// Counts the eight achievement flags, each stored as 0 or 1 by the shown code,
			// including the four set in level_aced_achievement.
			PlayerPrefs.SetInt("trophy_count", ( 
			PlayerPrefs.GetInt("pref_achievement_01")
			+ PlayerPrefs.GetInt("pref_achievement_02")
			+ PlayerPrefs.GetInt("pref_achievement_03")
			+ PlayerPrefs.GetInt("pref_achievement_04")
			+ PlayerPrefs.GetInt("pref_achievement_05")
			+ PlayerPrefs.GetInt("pref_achievement_06")
			+ PlayerPrefs.GetInt("pref_achievement_07")
			+ PlayerPrefs.GetInt("pref_achievement_08")));
			
			// Submitted on every scoring, whether or not the count changed.
			Application.ExternalCall("kongregate.stats.submit", "trophy_count", PlayerPrefs.GetInt("trophy_count"));
	}
	
	/// <summary>
	/// A coroutine that must finish its resets before activated is set. If scoring ran first, the
	/// old static completion and the default thresholds would be used.
	/// </summary>
	public virtual IEnumerator  Main (){
	
		// The resets and threshold setup happen only after this 0.1-second wait.
		yield return new WaitForSeconds (0.1f);
		// Clears the shared static state left by the previous level, because score_calculation
		// adds to completion rather than assigning it.
		completion = 0; 
		trophy_unlocked = false;
		rank_up = false;
		
	//level_101 (45s-no death)
		if(current_level == "level_101")
		{
			// Each listed level sets its own A+ time limit in seconds and requires zero deaths.
			// The comment above each branch restates those two values.
			time_a_plus = 45;
			deaths_a_plus = 0;
		}
		
		
		//level_102b (30s-no death)
		else if(current_level == "level_102b")
		{
			time_a_plus = 30;
			deaths_a_plus = 0;
		}
		
		//level_111 (50s-no death)
		else if(current_level == "level_111")
		{
			time_a_plus = 50;
			deaths_a_plus = 0;
		}
		
		
		//level_104 (70s-no death)
		else if(current_level == "level_104")
		{
			time_a_plus = 70;
			deaths_a_plus = 0;
		}
		
		
		//level_106 (25s-no death)
		else if(current_level == "level_106")
		{
			time_a_plus = 25;
			deaths_a_plus = 0;
		}
		
		//level_107 (20s-no death)
		else if(current_level == "level_107")
		{
			time_a_plus = 20;
			deaths_a_plus = 0;
		}
		
		//level_108 (45s-no death)
		else if(current_level == "level_108")
		{
			time_a_plus = 45;
			deaths_a_plus = 0;
		}
		
		//level_107b (55s-no death)
		else if(current_level == "level_107b")
		{
			time_a_plus = 55;
			deaths_a_plus = 0;
		}
		
		
		//level_109 (120s-no death)
		else if(current_level == "level_109")  
		{
			time_a_plus = 120;
			deaths_a_plus = 0;
		}
		
		//level_113 (85s-no death)
		else if(current_level == "level_113") 
		{
			time_a_plus = 85;
			deaths_a_plus = 0;
		}
		
		//level_110 (135s-no death)
		else if(current_level == "level_110")  
		{
			time_a_plus = 135;
			deaths_a_plus = 0;
		}
		
		//level_114 (50s-no death)
		else if(current_level == "level_114")  
		{
			time_a_plus = 50;
			deaths_a_plus = 0;
		}
		
		//level_115 (45s-no death)
		else if(current_level == "level_115")
		{
			time_a_plus = 45;
			deaths_a_plus = 0;
		}
		
		//level_112 (35s-no death)
		else if(current_level == "level_112")
		{
			time_a_plus = 35;
			deaths_a_plus = 0;
		}
		
		
		//level_202 (60s-no death)
		else if(current_level == "level_202") 
		{
			time_a_plus = 60;
			deaths_a_plus = 0;
		}
		
		//level_203 (20s-no death)
		else if(current_level == "level_203") 
		{
			time_a_plus = 20;
			deaths_a_plus = 0;
		}
		
		//level_201 (35s-no death)
		else if(current_level == "level_201")  
		{
			time_a_plus = 35;
			deaths_a_plus = 0;
		}
		
		//level_205 (25s-no death)
		else if(current_level == "level_205")  
		{
			time_a_plus = 25;
			deaths_a_plus = 0;
		}
		
		//level_204 (60s-no death)
		else if(current_level == "level_204")
		{
			time_a_plus = 60;
			deaths_a_plus = 0;
		}
		
		//level_206 (60s-no death)
		else if(current_level == "level_206")
		{
			time_a_plus = 60;
			deaths_a_plus = 0;
		}
		
		//level_208 (35s-no death)
		else if(current_level == "level_208")
		{
			time_a_plus = 35;
			deaths_a_plus = 0;
		}
		
		//level_210 (40s-no death)
		else if(current_level == "level_210")
		{
			time_a_plus = 40;
			deaths_a_plus = 0;
		}
		
		
		//level_207 (25s-no death)
		else if(current_level == "level_207")
		{
			time_a_plus = 25;
			deaths_a_plus = 0;
		}
		
		//level_209 (25s-no death)
		else if(current_level == "level_209")
		{
			time_a_plus = 25;
			deaths_a_plus = 0;
		}
		
		//level_212 (70s-no death)
		else if(current_level == "level_212")
		{
			time_a_plus = 70;
			deaths_a_plus = 0;
		}
		
		//level_215 (50s-no death)
		else if(current_level == "level_215")
		{
			time_a_plus = 50;
			deaths_a_plus = 0;
		}
		
		//level_211 (80s-no death)
		else if(current_level == "level_211")
		{
			time_a_plus = 80;
			deaths_a_plus = 0;
		}
		
		//level_214 (90s-no death)
		else if(current_level == "level_214")
		{
			time_a_plus = 90;
			deaths_a_plus = 0;
		}
		
		//level_213 (65s-no death)
		else if(current_level == "level_213")
		{
			time_a_plus = 65;
			deaths_a_plus = 0;
		}
		
		//level_216 (20s-no death)
		else if(current_level == "level_216")
		{
			time_a_plus = 20;
			deaths_a_plus = 0;
		}
		//end
		
		
	/* ---------------
	--- time thresholds 
	---------------
	a = 1:1.25
	b = 1:2
	*/
		time_a = (int)(time_a_plus * 1.25f);
		// time_a is 1.25 times the A+ time, truncated to an int, and time_b is twice it.
		// time_a_plus 45 gives 56 and 90, while the unlisted-level default of 40 gives 50 and 80.
		time_b = (time_a_plus * 2);
		
	//death thresholds
		deaths_a = deaths_a_plus + 1;
		// Adds 3 to the current value instead of deriving it from deaths_a_plus. Starting from 2,
		// one run of Main leaves it at 5.
		deaths_b = deaths_b + 3;
}
}
