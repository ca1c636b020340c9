// The rules the jobs rest on: grading tiers, per-level best, ranks, trophies, secrets, unlocks and the
// branches of the menu and the level mechanics.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class rules_tests
{
	/// <summary>level_101: top time 45 s, then 56 s and 90 s; deaths 0, 1, up to 5; 4 mini fragments.</summary>
	[Theory]
	[InlineData(0, 0, 4, true, 100)]
	[InlineData(50, 0, 4, false, 95)]
	[InlineData(60, 0, 4, false, 85)]
	[InlineData(91, 0, 4, false, 70)]
	[InlineData(2, 1, 4, false, 90)]
	[InlineData(6, 5, 4, false, 80)]
	[InlineData(7, 6, 4, false, 70)]
	[InlineData(0, 0, 3, false, 85)]
	[InlineData(0, 0, 2, false, 80)]
	[InlineData(0, 0, 1, false, 75)]
	[InlineData(0, 0, 0, false, 70)]
	public void grading_adds_the_tier_of_time_deaths_fragments_and_secret_and_caps_at_100(int seconds, int deaths, int minis, bool secret, int completion)
	{
		// Each row changes one input from the all-best case, so its expected value shows that
		// input's tier alone: at 60 s the result is 85, against 95 at 50 s.
		Assert.Equal(completion, game.grade(seconds, deaths, minis, secret));
		// A result of 90 or more also saves the level as aced, as the row with 2 s and one death
		// giving 90 shows.
		Assert.Equal(completion >= 90 ? 1 : 0, PlayerPrefs.GetInt("level_101_aced"));
	}

	/// <summary>
	/// grade(0, 0, 0, false) earns 70, as the grading rows show, so a saved 90 is kept while a
	/// saved 50 is replaced by 70.
	/// </summary>
	[Theory]
	[InlineData(90, 90)]
	[InlineData(50, 70)]
	public void a_level_keeps_its_best_result(int saved_best, int best)
	{
		game.grade(0, 0, 0, false, ("level_101_progress", saved_best));
		Assert.Equal(best, PlayerPrefs.GetInt("level_101_progress"));
	}

	/// <summary>
	/// Builds saved results for each level in scenes.level_order but level_101, filling them in
	/// order until total runs out: each takes at most 100 for _progress or 1 for _aced, so 230
	/// gives 100, 100, 30 and then 0 for the rest.
	/// </summary>
	static (string, object)[] other_levels(string suffix, int total)
	{
		var saved = new List<(string, object)>();
		foreach (var level in scenes.level_order)
			if (level != "level_101")
			{
				int value = System.Math.Min(total, suffix == "_aced" ? 1 : 100);
				saved.Add((level + suffix, value));
				total -= value;
			}
		return saved.ToArray();
	}

	/// <summary>
	/// The other levels' saved bests plus this run decide the rank; where rank_up is true the
	/// rank-up icon is expected to be drawn, and a named stat is expected to be submitted with the
	/// value 1.
	/// </summary>
	[Theory]
	[InlineData(0, 0, false, "horriball", null, false)]
	[InlineData(230, 0, false, "dependaball", "rank_01", true)]
	[InlineData(1480, 0, false, "incrediball", "rank_05", false)]
	[InlineData(2630, 0, false, "metal sphere solid", "rank_09", true)]
	[InlineData(2900, 4, true, "shakes-sphere", "rank_10", true)]
	public void progress_is_the_average_of_all_bests_and_picks_the_rank(int others_total, int minis, bool secret, string rank, string stat, bool rank_up)
	{
		game.grade(0, 0, minis, secret, other_levels("_progress", others_total));
		Assert.Equal(rank, PlayerPrefs.GetString("pref_player_rank"));
		Assert.Equal(rank_up, level_changer_score_display.rank_up);
		if (stat != null)
			Assert.True(game.logged("page call: kongregate.stats.submit(" + stat + ", 1)"));
		Assert.Equal(rank_up, Engine.drawn.Contains("box icon_rank_up"));
	}

	/// <summary>
	/// Seeding pref_achievement_05 whenever there are earlier aces keeps the first trophy from
	/// being awarded again, so the ace at 9 earlier aces gives the second trophy and 10 earlier
	/// aces give none.
	/// </summary>
	[Theory]
	[InlineData(0, "pref_achievement_05", 1)]
	[InlineData(9, "pref_achievement_06", 2)]
	[InlineData(10, null, 1)]
	public void acing_levels_awards_each_trophy_once_at_its_count(int aced_before, string trophy, int trophies)
	{
		var saved = new List<(string, object)>(other_levels("_aced", aced_before));
		if (aced_before > 0)
			saved.Add(("pref_achievement_05", 1));
		// Four mini fragments with no time, deaths or secret lost are expected to make this run
		// aced, so the aced count rises by one.
		game.grade(0, 0, 4, false, saved.ToArray());
		Assert.Equal(aced_before + 1, PlayerPrefs.GetInt("pref_player_level_aced"));
		Assert.Equal(trophy != null, level_changer_score_display.trophy_unlocked);
		if (trophy != null)
			Assert.Equal(1, PlayerPrefs.GetInt(trophy));
		Assert.Equal(trophies, PlayerPrefs.GetInt("trophy_count"));
	}

	[Fact]
	public void a_secret_counts_once_per_level()
	{
		// The first run's secret reads yes and replaying resets it to no; entering level_101's
		// secret again is not counted, so the two levels give a total of 2.
		game.grade(0, 0, 0, true);
		Assert.Equal("yes", level_changer.score_secret);
		game.run("press icon_replay", "wait 0.1");
		Assert.Equal("no", level_changer.score_secret);
		game.run("enter secret", "press icon_next_level", "enter exit", "press icon_next_level", "wait 0.1", "enter secret");
		Assert.Equal(1, PlayerPrefs.GetInt("level_101_secret"));
		Assert.Equal(1, PlayerPrefs.GetInt("level_102b_secret"));
		Assert.Equal(2, PlayerPrefs.GetInt("pref_player_secrets"));
	}

	[Fact]
	public void visiting_a_level_unlocks_its_button_and_continue_loads_the_last_one()
	{
		game.start("main_menu");
		// Before any level is visited, clicking button_2 and button_3 is expected to change
		// nothing: no load, and the camera still at 63.
		game.run("wait 8", "click button_2", "click button_3", "wait 1");
		Assert.Equal("main_menu", Application.loadedLevelName);
		Assert.Equal(63, game.get<Transform>("camera").eulerAngles.y, 0);
		game.run("load level_101", "wait 0.1", "load level_102b", "wait 0.1", "load main_menu", "wait 8");
		Assert.Equal("102b", game.text("button_32"));
		Assert.Equal("locked", game.text("button_33"));
		Assert.Equal("button_locked", game.get<Renderer>("button_7").material.name);
		// A locked button_7 leaves the camera alone, while button_3 turns it to 345.
		game.run("click button_7", "wait 0.6");
		Assert.Equal(63, game.get<Transform>("camera").eulerAngles.y, 0);
		game.run("click button_3", "wait 0.6");
		Assert.Equal(345, game.get<Transform>("camera").eulerAngles.y, 0);
		// Continue loads the saved last level; with level_credits saved instead, it is expected to
		// load level_216.
		game.run("click button_2", "wait 0.1");
		Assert.Equal("level_102b", Application.loadedLevelName);
		PlayerPrefs.SetString("pref_last_level", "level_credits");
		game.run("load main_menu", "wait 8", "click button_2", "wait 0.1");
		Assert.Equal("level_216", Application.loadedLevelName);
	}

	[Fact]
	public void returning_from_a_level_skips_the_intro()
	{
		// With both flags saved the menu is expected to skip the intro: the camera is already at
		// 63 after 0.6 s, the intro text is gone and the external flag is cleared.
		game.start("main_menu", ("first_time_setup", 1), ("pref_main_menu_load_external", 1));
		game.run("wait 0.6");
		Assert.Equal(63, game.get<Transform>("camera").eulerAngles.y, 0);
		Assert.Null(GameObject.Find("intro_text"));
		Assert.Equal(0, PlayerPrefs.GetInt("pref_main_menu_load_external"));
		game.run("wait 0.3");
		Assert.Equal("play", game.text("button_1"));
	}

	[Fact]
	public void exit_turns_the_camera_then_quits()
	{
		game.start("main_menu");
		// The quit is expected only after the camera turn, within 0.6 s of the click.
		game.run("wait 8", "click button_6");
		Assert.False(Engine.quit);
		game.run("wait 0.6");
		Assert.True(game.logged("log: Exit Application"));
		Assert.True(Engine.quit);
	}

	[Theory]
	[InlineData(100, "you truly are the shakes-sphere.")]
	[InlineData(80, "your skills are quite impressive, young padawan.")]
	[InlineData(50, "well done, but you can do better. fancy a replay?")]
	[InlineData(0, "nicely done. do you want to try again?")]
	public void final_stats_close_with_the_line_of_the_progress_tier(int progress, string line)
	{
		game.start("level_credits", ("pref_player_progress", progress));
		game.run("wait 0.1");
		Assert.EndsWith("\n\n" + line + "\n\n", game.text("final_stats"));
	}

	[Fact]
	public void mechanics_branches_lift_down_door_left_open_and_finish_not_blown()
	{
		game.start("level_101");
		// Selecting the lift and then unselecting it is expected to bring it back down to 0.
		game.run("send lift OnSelected true", "wait 3.1", "send lift OnSelected false", "wait 3.1");
		Assert.Equal(0, game.get<Transform>("lift").position.y, 3);
		// With multiple turned off, the door is expected to stay open after the ball leaves its
		// trigger.
		game.get<trigger_sliding_door>("door_trigger").multiple = false;
		game.run("enter door_trigger", "exit door_trigger", "wait 0.6");
		Assert.Equal(-1, game.get<Transform>("door").position.x, 3);
		// A ball tagged Finish is expected to get no push from the wind, where the untagged ball
		// got 0.04.
		GameObject.Find("ball").tag = "Finish";
		game.run("stay wind");
		Assert.Equal(0, game.get<Rigidbody>("ball").velocity.z);
	}
}
