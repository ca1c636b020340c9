// One test for each job the game offers, played from the example's start.
using UnityEngine;
using Xunit;

public class jobs_tests
{
	[Fact]
	public void menu_intro_turns_the_camera_moves_the_text_and_breaks_the_title()
	{
		game.start("main_menu");
		game.run("wait 3.6");
		// The expected 337 is what Transform.eulerAngles stores for a turn past zero, because wrap
		// keeps each axis in 0..360; precision 0 compares whole degrees.
		Assert.Equal(337, game.get<Transform>("camera").eulerAngles.y, 0);
		game.run("wait 3");
		Assert.Equal(63, game.get<Transform>("camera").eulerAngles.y, 0);
		Assert.Equal(5, game.get<Transform>("intro_text").position.y, 0);
		// By 10.1 s into the menu the title and its core are expected to be hidden, both break
		// sounds logged, and the broken copy spawned under its Clone name.
		game.run("wait 3.5");
		Assert.False(game.get<Renderer>("title").enabled);
		Assert.False(game.get<Renderer>("title_core").enabled);
		Assert.True(game.logged("sound: title_break (title)"));
		Assert.True(game.logged("sound: shatter (title_broken(Clone))"));
		Assert.NotNull(GameObject.Find("title_broken(Clone)"));
		// After 3.5 s more, every intro object, the broken copy included, is expected to be gone,
		// so GameObject.Find, which searches Engine.objects, gives null for each.
		game.run("wait 3.5");
		Assert.Null(GameObject.Find("title_broken(Clone)"));
		Assert.Null(GameObject.Find("title"));
		Assert.Null(GameObject.Find("title_core"));
		Assert.Null(GameObject.Find("intro_text"));
	}

	[Fact]
	public void menu_buttons_refuse_a_locked_level_unlock_play_and_reset()
	{
		game.start("main_menu");
		// Waiting 8 s lets the intro finish before any click; a new player is expected to start at
		// the lowest rank.
		game.run("wait 8");
		Assert.Equal("horriball", PlayerPrefs.GetString("pref_player_rank"));
		Assert.Equal("button_locked", game.get<Renderer>("button_31").material.name);
		// Clicking a locked level must load nothing, so a second later the loaded level is still
		// the menu.
		game.run("click button_31", "wait 1");
		Assert.Equal("main_menu", Application.loadedLevelName);

		// button_666 is expected to unlock every level, seen in level_216's saved visit and in
		// button_31 turning normal and showing its level number.
		game.run("click button_666", "wait 8");
		Assert.Equal(1, PlayerPrefs.GetInt("level_216"));
		Assert.Equal("button_normal", game.get<Renderer>("button_31").material.name);
		Assert.Equal("101", game.text("button_31"));
		// Hovering swaps the label to a play prompt and plays a sound; leaving restores the plain
		// number.
		game.run("hover button_31");
		Assert.Equal("play 101", game.text("button_31"));
		Assert.True(game.logged("sound: button_hover (button_31)"));
		game.run("leave button_31");
		Assert.Equal("101", game.text("button_31"));
		// OnSelected true is expected to push the button forward to z = 1 within 0.6 s; precision
		// 3 allows small float drift.
		game.run("send button_1 OnSelected true", "wait 0.6");
		Assert.Equal(1, game.get<Transform>("button_1").position.z, 3);

		// button_5 and button_99 turn the camera to 180 and back to 0, each within 0.6 s.
		game.run("click button_5", "wait 0.6");
		Assert.Equal(180, game.get<Transform>("camera").eulerAngles.y, 0);
		game.run("click button_99", "wait 0.6");
		Assert.Equal(0, game.get<Transform>("camera").eulerAngles.y, 0);

		// button_402 is expected to reset level_101's saved visit to 0, and button_1 still starts
		// level_101 afterwards.
		game.run("click button_402", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("level_101"));
		game.run("click button_1", "wait 0.6");
		Assert.Equal("level_101", Application.loadedLevelName);
	}

	[Fact]
	public void menu_shows_the_saved_stats_and_trophies()
	{
		game.start("main_menu", ("first_time_setup", 1), ("pref_player_deaths", 7), ("pref_player_progress", 40),
			("pref_player_secrets", 3), ("pref_player_level_aced", 2), ("pref_player_rank", "unbreakaball"), ("pref_achievement_05", 1));
		// first_time_setup is saved next to the stats, and 0.1 s after loading each saved value is
		// expected in its button's label.
		game.run("wait 0.1");
		Assert.Equal("deaths\n7", game.text("button_411"));
		Assert.Equal("progress\n40%", game.text("button_412"));
		Assert.Equal("secrets found\n3/30", game.text("button_413"));
		Assert.Equal("level aced\n2/30", game.text("button_414"));
		Assert.Equal("your rank:\nunbreakaball", game.text("button_8"));
		// Only pref_achievement_05 is saved, so button_45 shows its trophy with the normal
		// material while button_46 stays locked.
		Assert.Equal(" 'pure luck' \n trophy", game.text("button_45"));
		Assert.Equal("button_normal", game.get<Renderer>("button_45").material.name);
		Assert.Equal("locked trophy", game.text("button_46"));
		Assert.Equal("button_locked", game.get<Renderer>("button_46").material.name);
		Assert.Equal(29, game.get<TextMesh>("button_51").fontSize);
	}

	[Fact]
	public void playing_a_level_collects_falls_back_to_the_checkpoint_and_times_the_run()
	{
		game.start("level_101");
		game.run("wait 0.1");
		// Playing for 0.1 s is expected to save the level as visited and as the last level, with
		// the pointer hidden until both main fragments are found.
		Assert.Equal(1, PlayerPrefs.GetInt("level_101"));
		Assert.Equal("level_101", PlayerPrefs.GetString("pref_last_level"));
		Assert.False(game.get<Renderer>("pointer").enabled);
		// Each fragment collected updates the HUD count, removes the fragment and disables only
		// its own shadow projector, leaving the mini fragment's shadow on.
		game.run("enter fragment_1");
		Assert.Equal("Fragments found:\n1/2", game.text("hud"));
		Assert.Null(GameObject.Find("fragment_1"));
		Assert.False(game.get<Projector>("fragment_1_shadow").enabled);
		Assert.True(game.get<Projector>("mini_fragment_1_shadow").enabled);
		game.run("enter fragment_2");
		Assert.True(game.get<Renderer>("pointer").enabled);

		// Falling 20 units after passing the checkpoint kills the ball and hides its shadow; 1.1 s
		// later it is expected back at the checkpoint.
		game.run("enter checkpoint", "move ball 0 -20 0");
		Assert.Equal(1, player_ball.dead);
		Assert.False(game.get<Projector>("ball_shadow").enabled);
		game.run("wait 1.1");
		// Comparing through Vector3.ToString rounds each axis to at most two decimals in the
		// invariant culture, so a respawn at 10.001 still reads (10, 1, 12).
		Assert.Equal(new Vector3(10, 1, 12).ToString(), game.get<Transform>("ball").position.ToString());
		Assert.True(game.get<Projector>("ball_shadow").enabled);
		Assert.Equal(1, level_changer.death_counter);
		Assert.Equal(1, PlayerPrefs.GetInt("pref_player_deaths"));

		game.run("enter teleporter");
		Assert.Equal(40, game.get<Transform>("ball").position.z);
		// The waits before the exit add up to 2.2 s, and the expected display_time of 2 is whole
		// seconds that leave out the 3 s waited after the exit.
		game.run("wait 1", "enter exit", "wait 3");
		Assert.Equal(2, level_changer.display_time);
		Assert.False(game.get<Renderer>("pointer").enabled);
	}

	[Fact]
	public void level_mechanics_move_push_light_and_respawn()
	{
		game.start("level_101");
		// The door is expected to slide to x = -1 within 0.6 s of entering its trigger and back to
		// 0 within 0.6 s of leaving.
		game.run("enter door_trigger", "wait 0.6");
		Assert.Equal(-1, game.get<Transform>("door").position.x, 3);
		game.run("exit door_trigger", "wait 0.6");
		Assert.Equal(0, game.get<Transform>("door").position.x, 3);
		// The selected lift rises to 4 within 3.1 s, and entering the platform trigger raises the
		// platform to 5 within 2.1 s.
		game.run("send lift OnSelected true", "wait 3.1");
		Assert.Equal(4, game.get<Transform>("lift").position.y, 3);
		game.run("enter platform_trigger", "wait 2.1");
		Assert.Equal(5, game.get<Transform>("platform").position.y, 3);
		// One stay each in wind and updraft is expected to give the ball 0.04 of velocity on y and
		// on z; precision 3 allows float drift.
		game.run("stay wind", "stay updraft");
		Assert.Equal(0.04f, game.get<Rigidbody>("ball").velocity.y, 3);
		Assert.Equal(0.04f, game.get<Rigidbody>("ball").velocity.z, 3);
		// The cube is expected to survive entering the wind but be removed by the plain enter
		// command.
		game.run("enter cube wind");
		Assert.NotNull(GameObject.Find("cube"));
		game.run("enter cube");
		Assert.Null(GameObject.Find("cube"));
		game.run("enter sign");
		Assert.Equal("mind the gap", game.text("sign"));
		// After the ball leaves the light and shadow triggers, 8 s is enough for the lamp to
		// settle at 0.5 and the projector's field of view at 70.
		game.run("exit light_trigger", "exit shadow_trigger", "wait 8");
		Assert.Equal(0.5f, game.get<Light>("lamp").intensity);
		Assert.Equal(70, game.get<Projector>("shadow_trigger").fieldOfView);
		game.run("hit glow_pad");
		Assert.Equal("pad_lit", game.get<Renderer>("glow_pad").material.name);
		// The pad is expected to switch back to its dark material 1.6 s after the hit ends.
		game.run("unhit glow_pad", "wait 1.6");
		Assert.Equal("pad_dark", game.get<Renderer>("glow_pad").material.name);
		Assert.Contains("icon gizmo.png at (10, 1, 12)", Engine.drawn);
		// Setting the static alive flag to 0 is expected to respawn the crate within 0.1 s: back
		// at z = 6, its remains spawned at z = 8, and alive set back to 1.
		moveable_crate.alive = 0;
		game.run("wait 0.1");
		Assert.Equal(6, game.get<Transform>("crate").position.z);
		Assert.Equal(8, game.get<Transform>("crate_remains(Clone)").position.z);
		Assert.Equal(1, moveable_crate.alive);
	}

	[Fact]
	public void results_screen_grades_saves_and_goes_on_to_the_next_level()
	{
		// grade plays level_101 for 3 s with 2 deaths, 3 of the 4 mini fragments and the secret,
		// and the results screen is expected to read 85%.
		Assert.Equal(85, game.grade(3, 2, 3, true));
		Assert.Equal("level complete!\n\n\n\n\n\n\n                   85%\n\n\n", game.text("results_02"));
		Assert.Contains("fragments found: 3/4", game.text("results"));
		Assert.Contains("box icon_grade_a", Engine.drawn);
		Assert.NotEqual(string.Empty, game.text("results_03"));
		// The run's 85 becomes the level's saved best, and overall progress moves to 3 without
		// lifting the rank above the lowest.
		Assert.Equal(85, PlayerPrefs.GetInt("level_101_progress"));
		Assert.Equal(3, PlayerPrefs.GetInt("pref_player_progress"));
		Assert.Equal("horriball", PlayerPrefs.GetString("pref_player_rank"));
		Assert.True(game.logged("page call: kongregate.stats.submit(progress, 3)"));
		// Replay reloads the same level; after a fresh exit, next level goes to level_102b, and
		// quit returns to the menu with the flag saved that makes the menu skip its intro.
		game.run("press icon_replay", "wait 0.1");
		Assert.Equal("level_101", Application.loadedLevelName);
		game.run("enter exit", "press icon_next_level", "wait 0.1");
		Assert.Equal("level_102b", Application.loadedLevelName);
		game.run("enter exit", "press icon_quit");
		Assert.Equal("main_menu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("pref_main_menu_load_external"));
	}

	[Fact]
	public void final_stats_show_the_saved_stats_and_lead_back_to_the_menu()
	{
		game.start("level_credits", ("pref_player_deaths", 4), ("pref_player_secrets", 6), ("pref_player_level_aced", 12),
			("trophy_count", 3), ("pref_player_progress", 80), ("pref_player_rank", "canni-ball"));
		// The credits text is expected to be built from the saved values, with trophies counted
		// out of 8, secrets and aced levels out of 30, and the closing line for 80% progress.
		game.run("wait 0.1");
		Assert.Equal("your final stats:\n\ntotal deaths: 4\n\nsecrets found: 6/30\n\nlevel aced: 12/30\n\ntrophies unlocked: 3/8\n\n"
			+ "final score: 80%\n\nrank: canni-ball\n\nyour skills are quite impressive, young padawan.\n\n", game.text("final_stats"));
		// Leaving the credits also sets pref_main_menu_load_external, so the menu opens without
		// its intro.
		game.run("press icon_complete_game");
		Assert.Equal("main_menu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("pref_main_menu_load_external"));
	}

	[Fact]
	public void portal_connects_from_the_page_callback_and_submits_a_stat()
	{
		game.start("main_menu");
		game.run("wait 0.2");
		// Within 0.2 s the menu asks the page to start the portal API, naming the
		// KongregateAPI(Clone) object and its callback method.
		Assert.True(game.logged("page eval: if(typeof(kongregateUnitySupport) != 'undefined'){ kongregateUnitySupport.initAPI('KongregateAPI(Clone)', 'OnKongregateAPILoaded');}"));
		// The callback's pipe-separated argument is expected to give user id 42 and name bob.
		game.run("send KongregateAPI(Clone) OnKongregateAPILoaded 42|bob|t1");
		Assert.Contains("label 'UserID: 42'", Engine.drawn);
		Assert.Equal("bob", KongregateAPI.username);
		// Typing sets the stat name, and the minus and plus presses are expected to leave the
		// value at 2 before it is submitted.
		game.run("type level_aced", "press -", "press +", "press +", "press sumbit stat!");
		Assert.True(game.logged("page call: kongregate.stats.submit(level_aced, 2)"));
		// Going to a level and back must not create a second API object, so exactly one
		// KongregateAPI exists afterwards.
		game.run("load level_101", "load main_menu", "wait 0.2");
		Assert.Single(Object.FindObjectsOfType(typeof(KongregateAPI)));
	}

	[Fact]
	public void music_is_spawned_once_follows_the_ball_and_m_toggles_it()
	{
		game.start("main_menu");
		game.run("wait 2.1");
		var music = game.get<AudioSource>("music(Clone)");
		// The first M press mutes; a second press straight after is expected to be ignored, and a
		// press 0.4 s later turns the volume back to 1.
		game.run("key M");
		Assert.Equal(0, music.volume);
		game.run("key M");
		Assert.Equal(0, music.volume);
		game.run("wait 0.4", "key M");
		Assert.Equal(1, music.volume);
		// In a level the music is expected to follow the ball, here to its z of 7, and returning
		// to the menu must not add a second sound_source.
		game.run("load level_101", "move ball 0 1 7", "wait 0.1");
		Assert.Equal(7, music.transform.position.z);
		game.run("load main_menu", "wait 2.1");
		Assert.Single(Object.FindObjectsOfType(typeof(sound_source)));
	}
}
