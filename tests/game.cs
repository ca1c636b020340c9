// Plays the game through the example's scene builders and commands, as a player would.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class game
{
	/// <summary>A fresh run: no objects, no saved preferences, the game's shared flags as at launch.</summary>
	public static void start(string scene, params (string key, object value)[] saved)
	{
		Engine.reset();
		Engine.output = line => { };
		scenes.register();
		kongregateAPI_controller.api_active = false;
		sound_source_manager.sound_active = 0;
		camera_menu.camera_target = 0;
		foreach (var pref in saved)
			Engine.prefs[pref.key] = pref.value;
		Engine.load(scene);
	}

	public static void run(params string[] commands)
	{
		foreach (var command in commands)
			Program.run(command);
	}

	public static T get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string text(string name)
	{
		var mesh = get<TextMesh>(name);
		return mesh != null ? mesh.text : get<GUIText>(name).text;
	}

	public static bool logged(string line)
	{
		return Engine.lines.Contains(line);
	}

	/// <summary>Plays level_101 to its exit and gives the results screen's completion.</summary>
	public static int grade(int seconds, int deaths, int minis, bool secret, params (string key, object value)[] saved)
	{
		start("level_101", saved);
		run("wait 0.2");
		for (int i = 1; i <= minis; i++)
			run("enter mini_fragment_" + i);
		if (secret)
			run("enter secret");
		for (int i = 0; i < deaths; i++)
			run("move ball 0 -20 0", "wait 1.1");
		while (level_changer.display_time < seconds)
			Engine.step();
		run("enter exit", "wait 0.1");
		return level_changer_score_display.completion;
	}
}
