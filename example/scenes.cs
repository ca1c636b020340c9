// The host's part: builds the game's scenes by name, in place of the engine's editor-made scene files.
// Missing art is a plain named texture, material or sound.
using UnityEngine;

public static class scenes
{
	/// <summary>The menu's level order; each level's exit leads to the next, the last to the credits.</summary>
	public static readonly string[] level_order = {
		"level_101", "level_102b", "level_111", "level_104", "level_106", "level_107", "level_108", "level_107b",
		"level_109", "level_113", "level_110", "level_114", "level_115", "level_112", "level_202", "level_203",
		"level_201", "level_205", "level_204", "level_206", "level_208", "level_210", "level_207", "level_209",
		"level_212", "level_215", "level_211", "level_214", "level_213", "level_216" };

	/// <summary>
	/// The menu builds its buttons in this order. The first twelve ids pair by position with
	/// menu_labels, so 99 at index 8 gets "back" and 666 at index 11 gets "unlock all".
	/// </summary>
	static readonly int[] menu_ids = { 1, 2, 3, 4, 5, 6, 7, 8, 99, 401, 402, 666, 41, 42, 43, 44, 45, 46, 47, 48,
		411, 412, 413, 414, 51, 52, 53, 54, 55, 56, 57, 58, 59 };

	static readonly string[] menu_labels = { "play", "continue", "select level", "trophies", "stats", "exit",
		"chapter 2", "rank", "back", "back", "reset", "unlock all" };

	public static void register()
	{
		// These entries must exist before Engine.load is given their names.
		Engine.scenes["main_menu"] = build_main_menu;
		Engine.scenes["level_credits"] = build_credits;
		for (int i = 0; i < level_order.Length; i++)
		{
			string level = level_order[i];
			// The last level in the order leads to the credits scene.
			string next = i + 1 < level_order.Length ? level_order[i + 1] : "level_credits";
			// level and next are declared inside the loop body, so each lambda captures its own
			// pair. A lambda capturing i would see its final value instead.
			Engine.scenes[level] = () => build_level(level, next);
		}
	}

	static GameObject make(string name, float x = 0, float y = 0, float z = 0)
	{
		var game_object = new GameObject(name);
		game_object.transform.position = new Vector3(x, y, z);
		return game_object;
	}

	/// <summary>
	/// The Renderer's material carries the given name, which show prints after "shown as".
	/// </summary>
	static GameObject shown(string name, string material, float x = 0, float y = 0, float z = 0)
	{
		var game_object = make(name, x, y, z);
		game_object.AddComponent<Renderer>().material = new Material(material);
		return game_object;
	}

	static Texture2D texture(string name)
	{
		return new Texture2D { name = name };
	}

	static AudioClip sound(string name)
	{
		return new AudioClip { name = name };
	}

	static void build_main_menu()
	{
		var normal = new Material("button_normal");
		var highlight = new Material("button_highlight");
		var locked = new Material("button_locked");
		var items = new System.Collections.Generic.List<menu_item>();
		// The first nine levels get ids 31 to 39 and the rest 301 + i. Level index 9 becomes 310
		// and the last, index 29, becomes 330, which matches the range checked below.
		var buttons = new System.Collections.Generic.List<int>(menu_ids);
		for (int i = 0; i < level_order.Length; i++)
			buttons.Add(i < 9 ? 31 + i : 301 + i);
		foreach (int id in buttons)
		{
			var button = shown("button_" + id, "button_normal");
			button.AddComponent<AudioSource>();
			var item = button.AddComponent<menu_item>();
			item.button_id = id;
			items.Add(item);
			// All buttons share these three materials. Each button gets its own shell object.
			item.shader1 = normal;
			item.shader2 = highlight;
			item.shader3_deactivated = locked;
			item.shell = shown("button_" + id + "_shell", "shell");
			item.sound_clip = sound("button_hover");
			item.text_object = button.AddComponent<TextMesh>();
			item.delayed_activation = id <= 7;
			// The index is -1 for level buttons and for any id not in menu_ids.
			int index = System.Array.IndexOf(menu_ids, id);
			if ((id >= 31 && id <= 39) || (id >= 310 && id <= 330))
			{
				// The id maps back to a level: 35 gives index 4, level_106, and 312 gives index
				// 11, level_114.
				string level = level_order[id < 40 ? id - 31 : id - 301];
				item.show_text_standard = "locked";
				// Substring(6) drops "level_", so "level_102b" shows as "102b".
				item.show_text_extended = level.Substring(6);
				item.show_text_mouseover = "play " + level.Substring(6);
			}
			else if (index >= 0 && index < menu_labels.Length)
				item.show_text_standard = menu_labels[index];
			else
				item.show_text_standard = id < 50 ? "locked trophy" : "credits";
		}
		shown("menu_control", "menu_frame").AddComponent<menu_control>();
		shown("nav_arrows", "arrows").AddComponent<nav_arrows_shell>().shell = shown("nav_arrows_shell", "shell");
		var intro = make("intro_text", 0, 2, 10);
		intro.AddComponent<TextMesh>().text = "welcome";
		intro.AddComponent<text_mover>().translation_y = 1;
		var title = shown("title", "title", 0, 3, 10);
		title.AddComponent<AudioSource>();
		var title_text = title.AddComponent<unstoppaball_text>();
		var core = shown("title_core", "title_core", 0, 3, 10);
		core.AddComponent<self_destruct>().time_delay = 13;
		title_text.core = core;
		title_text.sound_effect = sound("title_break");
		// Engine.prefab makes an object outside the scene. It and the components added to it here
		// do nothing until instantiated. Engine.instantiate copies them and points references to
		// the original's parts at the copy's.
		title_text.text_broken = Engine.prefab("title_broken");
		title_text.text_broken.AddComponent<Renderer>().material = new Material("title_shards");
		title_text.text_broken.AddComponent<AudioSource>();
		title_text.text_broken.AddComponent<movable_crate_broken>().sound_effect = sound("shatter");
		var portal = make("portal").AddComponent<kongregateAPI_controller>();
		portal.api_object = Engine.prefab("KongregateAPI");
		portal.api_object.AddComponent<KongregateAPI>();
		var music = make("music_manager").AddComponent<sound_source_manager>();
		music.sound_source = Engine.prefab("music");
		music.sound_source.AddComponent<AudioSource>();
		music.sound_source.AddComponent<sound_source>();
		// Made last, so its Start clears pref_main_menu_load_external after the others have read it.
		var camera = make("camera").AddComponent<camera_menu>();
		// This link is made after the camera exists, so every button refers to the one camera
		// script.
		foreach (var item in items)
			item.the_camera = camera;
	}

	/// <summary>One layout for every level: every level script, the ball at the start, the exit at z 50.</summary>
	static void build_level(string level, string next_level)
	{
		var ball = make("ball", 0, 1, 0);
		// The Player tag is what level_changer and the pickups check in OnTriggerEnter. The
		// Rigidbody is what player_ball.die sets to rest on respawn.
		ball.tag = "Player";
		ball.AddComponent<Collider>();
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<player_ball>();
		var ball_shadow = make("ball_shadow");
		ball_shadow.AddComponent<shadow_blob_player>().shadow_projector = ball_shadow.AddComponent<Projector>();

		var exit = make("exit", 0, 1, 50);
		exit.AddComponent<Collider>();
		var changer = exit.AddComponent<level_changer>();
		changer.next_level = next_level;
		var results = make("results");
		results.AddComponent<GUIText>();
		changer.score_display = results.AddComponent<level_changer_score_display>();
		changer.score_display.current_level = level;
		foreach (string icon in new[] { "grade_a_plus", "grade_a", "grade_b", "grade_c", "next_level", "trophy", "quit", "replay", "rank_up" })
			typeof(level_changer_score_display).GetField("icon_" + icon).SetValue(changer.score_display, texture("icon_" + icon));
		var results_02 = make("results_02");
		results_02.AddComponent<GUIText>();
		changer.score_display_02 = results_02.AddComponent<level_changer_score_display_02>();
		var results_03 = make("results_03");
		results_03.AddComponent<GUIText>();
		changer.score_display_03 = results_03.AddComponent<level_changer_score_display_03>();

		var hud = make("hud");
		hud.AddComponent<GUIText>();
		hud.AddComponent<point_display_old>();
		hud.AddComponent<point_display>();
		hud.AddComponent<point_display_bonus>();
		var pointer = shown("pointer", "arrow").AddComponent<pointer_to_level_changer>();
		pointer.final_target = exit.transform;
		pointer.shell = shown("pointer_shell", "shell");

		// This places two fragments at z 5 and 10 and four mini fragments at z 2, 4, 6 and 8.
		// point_display and point_display_bonus therefore count totals of 2 and 4 at level start.
		for (int i = 1; i <= 2; i++)
			pickup<pickup_fragment, shadow_blob_pickup>("fragment_" + i, 5 * i);
		for (int i = 1; i <= 4; i++)
			pickup<pickup_mini_fragment, shadow_pickup_mini>("mini_fragment_" + i, 2 * i);
		pickup<pickup_fragment_secret, shadow_pickup_secret>("secret", 30);
		pickup<pickup_shadow, shadow_blob_pickup_shadow>("shadow_orb", 35);

		var checkpoint_spawn = make("respawn_point", 10, 1, 12);
		checkpoint_spawn.AddComponent<respawn_point>();
		// Touching the checkpoint at z 10 refers to the spawn at (10, 1, 12), which sits apart
		// from the ball's start.
		make("checkpoint", 10, 1, 10).AddComponent<respawn_point_changer>().respawn_point = checkpoint_spawn;
		var teleporter = make("teleporter", 0, 1, 20).AddComponent<teleporter_entrance>();
		teleporter.teleporter_exit = make("teleporter_exit", 0, 1, 40);
		teleporter.player_ball = ball;

		var door = make("door", 0, 0, 25).AddComponent<sliding_door>();
		make("door_trigger", 0, 0, 24).AddComponent<trigger_sliding_door>().door = new[] { door };
		var lift = make("lift", 5, 0, 0).AddComponent<lift>();
		lift.target_position = 4;
		lift.move_axis = "y";
		var platform = make("platform", -5, 0, 0).AddComponent<general_mover>();
		platform.move_offset = new Vector3(0, 5, 0);
		platform.move_time = 2;
		// general_mover moves the platform once by +5 in y over 2 seconds after its is_activated
		// is set.
		make("platform_trigger", -5, 1, 0).AddComponent<trigger_lift>().lift = new[] { platform };
		make("wind", 0, 1, 30).AddComponent<wind>();
		make("updraft", 0, 1, 32).AddComponent<upward_force>();
		make("spinner").AddComponent<rotation>();
		make("cube", 3, 0, 3).AddComponent<terrain_cube_normal>();
		var sign = make("sign", 0, 2, 5);
		sign.AddComponent<TextMesh>();
		sign.AddComponent<text_activator>().text_display = "mind the gap";
		var lamp = make("lamp", 0, 10, 0);
		lamp.AddComponent<Light>();
		make("light_trigger").AddComponent<light_level_101>().light_source = lamp.transform;
		var shadow_trigger = make("shadow_trigger");
		shadow_trigger.AddComponent<shadow_level_101>().proj = shadow_trigger.AddComponent<Projector>();
		// This sets the projector's field of view to 80 in place of the default 60.
		shadow_trigger.GetComponent<Projector>().fieldOfView = 80;
		var pad = shown("glow_pad", "pad_dark").AddComponent<light_up>();
		// shader1 keeps the pad_dark material that shown gave the pad, and shader2 is the lit one.
		pad.shader1 = pad.renderer.material;
		pad.shader2 = new Material("pad_lit");
		var crate = shown("crate", "crate", 3, 1, 8).AddComponent<moveable_crate>();
		crate.respawn_point = make("crate_spawn", 3, 1, 6);
		crate.crate_remains = Engine.prefab("crate_remains");
		crate.crate_remains.AddComponent<AudioSource>();
		crate.crate_remains.AddComponent<movable_crate_broken>().sound_effect = sound("crate_break");
	}

	/// <summary>
	/// The pickup stands at (0, 1, z) with its shadow under it at (0, 0, z). S must declare public
	/// fields named pickup_object and proj that accept the P script and the Projector. Otherwise
	/// the reflection calls throw while the scene is built.
	/// </summary>
	static void pickup<P, S>(string name, float z) where P : MonoBehaviour where S : MonoBehaviour
	{
		var item = make(name, 0, 1, z).AddComponent<P>();
		var shadow = make(name + "_shadow", 0, 0, z);
		var projector = shadow.AddComponent<Projector>();
		var blob = shadow.AddComponent<S>();
		typeof(S).GetField("pickup_object").SetValue(blob, item);
		typeof(S).GetField("proj").SetValue(blob, projector);
	}

	static void build_credits()
	{
		var final_stats = make("final_stats");
		final_stats.AddComponent<GUIText>();
		var display = final_stats.AddComponent<level_changer_score_display_final>();
		// Nothing in this scene reaches an exit to activate the display, so it starts activated.
		display.activated = true;
		display.icon_complete_game = texture("icon_complete_game");
	}
}
