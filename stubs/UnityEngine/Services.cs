// Stand-in for the game engine's static services (UnityEngine): screen, time, input, log, application,
// saved preferences, immediate-mode GUI and gizmos. State lives in Engine; the page calls, the log and
// Quit are printed as lines, PlayerPrefs last for the run, and the GUI records what it would draw.

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1440;
		public static int height = 900;
		public static bool showCursor = true;
	}

	public static class Time
	{
		public static float deltaTime { get { return Engine.frame_time; } }

		public static float time { get { return (float)Engine.time; } }
	}

	public enum KeyCode
	{
		M
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Engine.held.Contains(key.ToString());
		}

		public static bool GetButtonDown(string button_name)
		{
			return Engine.held.Contains(button_name) && !Engine.held_before.Contains(button_name);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.log("log: " + message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.loaded_level; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.level_to_load = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
			Engine.log("quit");
		}

		public static void ExternalCall(string function_name, params object[] args)
		{
			Engine.log("page call: " + function_name + "(" + string.Join(", ", args) + ")");
		}

		public static void ExternalEval(string script)
		{
			Engine.log("page eval: " + script);
		}
	}

	public static class PlayerPrefs
	{
		public static int GetInt(string key)
		{
			object value;
			return Engine.prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Engine.prefs[key] = value;
		}

		public static string GetString(string key)
		{
			object value;
			return Engine.prefs.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			Engine.prefs[key] = value;
		}
	}

	public sealed class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class GUILayoutOption
	{
	}

	public static class GUI
	{
		public static void Box(Rect position, Texture2D image)
		{
			Engine.drawn.Add("box " + image);
		}

		public static void Box(Rect position, string text)
		{
			Engine.drawn.Add("box '" + text + "'");
		}

		/// <summary>True in the pass where the host presses the button with this texture's name.</summary>
		public static bool Button(Rect position, Texture2D image)
		{
			return Engine.button(image == null ? string.Empty : image.name);
		}
	}

	public static class GUILayout
	{
		public static void Label(string text)
		{
			Engine.drawn.Add("label '" + text + "'");
		}

		/// <summary>Gives back the text the host typed, once, else the text it was given.</summary>
		public static string TextField(string text, params GUILayoutOption[] options)
		{
			if (Engine.typed != null)
			{
				text = Engine.typed;
				Engine.typed = null;
			}
			Engine.drawn.Add("text field '" + text + "'");
			return text;
		}

		public static bool Button(string text)
		{
			return Engine.button(text);
		}

		public static GUILayoutOption Width(float width)
		{
			return new GUILayoutOption();
		}

		public static void BeginHorizontal()
		{
		}

		public static void EndHorizontal()
		{
		}
	}

	public static class Gizmos
	{
		public static void DrawIcon(Vector3 center, string name)
		{
			Engine.drawn.Add("icon " + name + " at " + center);
		}
	}
}
