// Stand-in for the game engine's main loop (UnityEngine), not the engine: the host builds scenes by
// name, feeds one frame's input and runs frames; this class sends the scripts their messages.
// A frame: Start and Main for new scripts, Update, coroutines, rigidbody motion, OnGUI and gizmos, then
// Destroy and LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frame_time = 0.02f;

		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>The host's scene builders by scene name.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		/// <summary>Every line printed, in order.</summary>
		public static readonly List<string> lines = new List<string>();
		/// <summary>What the last OnGUI and gizmo pass drew.</summary>
		public static readonly List<string> drawn = new List<string>();
		/// <summary>Input held for the next frame only: key names and button names.</summary>
		public static readonly HashSet<string> held = new HashSet<string>();
		/// <summary>What was held in the frame before, so a press is told from a hold.</summary>
		public static readonly HashSet<string> held_before = new HashSet<string>();
		public static Action<string> output = Console.WriteLine;
		public static System.Random random = new System.Random();
		/// <summary>Label or texture name of the GUI button the host presses; cleared once pressed.</summary>
		public static string gui_press;
		/// <summary>Text the host typed for the next TextField.</summary>
		public static string typed;
		public static bool quit;
		public static double time;
		public static string loaded_level = string.Empty;
		internal static string level_to_load;
		internal static bool loading;

		class routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resume_at;
			public int frame;
		}

		static readonly List<routine> routines = new List<routine>();
		static readonly List<Object> to_destroy = new List<Object>();
		static int frame;

		/// <summary>Forgets every object, preference, line and clock reading.</summary>
		public static void reset()
		{
			objects.Clear();
			routines.Clear();
			to_destroy.Clear();
			prefs.Clear();
			lines.Clear();
			drawn.Clear();
			held.Clear();
			held_before.Clear();
			gui_press = typed = level_to_load = null;
			quit = false;
			time = frame = 0;
			loaded_level = string.Empty;
		}

		public static void log(string line)
		{
			lines.Add(line);
			output(line);
		}

		/// <summary>An object outside the scene, for Instantiate to copy.</summary>
		public static GameObject prefab(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>Replaces the scene now: objects not kept by DontDestroyOnLoad go, then the builder runs.</summary>
		public static void load(string scene)
		{
			Action build;
			if (!scenes.TryGetValue(scene, out build))
			{
				log("no scene named " + scene);
				return;
			}
			foreach (var game_object in objects.ToArray())
				if (!game_object.keep_on_load)
					remove(game_object);
			loaded_level = scene;
			log("scene: " + scene);
			loading = true;
			build();
			loading = false;
			foreach (var game_object in objects.ToArray())
				foreach (var component in game_object.components.ToArray())
					awake(component);
		}

		public static void run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frame_time); i > 0 && !quit; i--)
				step();
		}

		public static void step()
		{
			frame++;
			time = frame * (double)frame_time;
			foreach (var behaviour in behaviours())
				if (!behaviour.started && behaviour.enabled)
				{
					behaviour.started = true;
					call(behaviour, "Start", null);
					call(behaviour, "Main", null);
				}
			foreach (var behaviour in behaviours())
				if (behaviour.started && behaviour.enabled && alive(behaviour))
					call(behaviour, "Update", null);
			foreach (var running in routines.ToArray())
				if (!alive(running.owner))
					routines.Remove(running);
				else if (running.frame < frame && time + 1e-9 >= running.resume_at)
					advance(running);
			foreach (var game_object in objects.ToArray())
			{
				var body = game_object.rigidbody;
				if (body != null)
					game_object.transform.position = game_object.transform.position + body.velocity * frame_time;
			}
			drawn.Clear();
			foreach (var behaviour in behaviours())
				if (behaviour.enabled && alive(behaviour))
				{
					call(behaviour, "OnGUI", null);
					call(behaviour, "OnDrawGizmos", null);
				}
			held_before.Clear();
			held_before.UnionWith(held);
			held.Clear();
			foreach (var target in to_destroy.ToArray())
			{
				var game_object = target as GameObject;
				if (game_object != null)
					remove(game_object);
				else
				{
					var component = (Component)target;
					component.removed = true;
					component.gameObject.components.Remove(component);
				}
			}
			to_destroy.Clear();
			if (level_to_load != null)
			{
				var scene = level_to_load;
				level_to_load = null;
				load(scene);
			}
		}

		static List<MonoBehaviour> behaviours()
		{
			var found = new List<MonoBehaviour>();
			foreach (var game_object in objects.ToArray())
				foreach (var component in game_object.components.ToArray())
					if (component is MonoBehaviour)
						found.Add((MonoBehaviour)component);
			return found;
		}

		static bool alive(Component component)
		{
			return !component.removed && !component.gameObject.destroyed;
		}

		static void remove(GameObject game_object)
		{
			game_object.destroyed = true;
			objects.Remove(game_object);
		}

		internal static void destroy(Object target)
		{
			if (!to_destroy.Contains(target))
				to_destroy.Add(target);
		}

		internal static void awake(Component component)
		{
			var behaviour = component as MonoBehaviour;
			if (behaviour != null && !behaviour.awoken)
			{
				behaviour.awoken = true;
				call(behaviour, "Awake", null);
			}
		}

		/// <summary>A copy named X(Clone); references to the original's own parts point at the copy's.</summary>
		internal static GameObject instantiate(GameObject original, Vector3 position)
		{
			var clone = new GameObject(original.name + "(Clone)");
			clone.tag = original.tag;
			clone.transform.position = position;
			var copies = new Dictionary<object, object> { { original, clone }, { original.transform, clone.transform } };
			foreach (var component in original.components)
				if (!(component is Transform))
				{
					var copy = clone.attach(component.copy());
					var behaviour = copy as MonoBehaviour;
					if (behaviour != null)
						behaviour.awoken = behaviour.started = false;
					copies[component] = copy;
				}
			foreach (var copy in clone.components)
				for (var type = copy.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var value = field.GetValue(copy);
						if (value != null && field.Name != "gameObject" && copies.ContainsKey(value))
							field.SetValue(copy, copies[value]);
					}
			foreach (var component in clone.components.ToArray())
				awake(component);
			return clone;
		}

		/// <summary>Calls the method on every script of the object, with the value when it takes one.</summary>
		internal static void send(GameObject target, string method_name, object value)
		{
			bool received = false;
			foreach (var component in target.components.ToArray())
				if (component is MonoBehaviour && call(component, method_name, value))
					received = true;
			if (!received)
				log("SendMessage " + method_name + " has no receiver on " + target.name);
		}

		/// <summary>Runs a message by name, public or not; one that returns IEnumerator runs as a coroutine.</summary>
		static bool call(Component target, string method_name, object value)
		{
			var method = target.GetType().GetMethod(method_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			var parameters = method.GetParameters();
			object[] args = null;
			if (parameters.Length == 1)
			{
				var type = parameters[0].ParameterType;
				if (value != null && !type.IsInstanceOfType(value))
					value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
				args = new[] { value };
			}
			try
			{
				var result = method.Invoke(target, args);
				if (result is IEnumerator)
					start_coroutine((MonoBehaviour)target, (IEnumerator)result);
			}
			catch (TargetInvocationException error)
			{
				log("error in " + target.GetType().Name + "." + method_name + ": " + error.InnerException.Message);
			}
			return true;
		}

		/// <summary>Runs to the first yield now, as the engine does.</summary>
		internal static void start_coroutine(MonoBehaviour owner, IEnumerator steps)
		{
			advance(new routine { owner = owner, steps = steps });
		}

		static void advance(routine running)
		{
			routines.Remove(running);
			bool more;
			try
			{
				more = running.steps.MoveNext();
			}
			catch (Exception error)
			{
				log("error in " + running.owner.GetType().Name + " coroutine: " + error.Message);
				return;
			}
			if (!more)
				return;
			var wait = running.steps.Current as WaitForSeconds;
			running.resume_at = wait == null ? 0 : time + wait.seconds;
			running.frame = frame;
			routines.Add(running);
		}

		internal static bool button(string label)
		{
			drawn.Add("button " + label);
			if (gui_press == null || gui_press != label)
				return false;
			gui_press = null;
			return true;
		}
	}
}
