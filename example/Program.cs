// The host's part: starts the game in main_menu, reads one command a line from standard input, plays
// it as the player's input for one frame (or waits, or prints), and prints what the game does.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// scenes.register must run before the first Engine.load, because load finds each scene's
	/// builder by name in Engine.scenes and only logs "no scene named main_menu" when none is
	/// there. The loop ends at end of input or once a command sets Engine.quit.
	/// </summary>
	public static void Main()
	{
		scenes.register();
		Engine.load("main_menu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			// Echoing each command first makes the output read as a transcript, with the game's
			// lines under the command that caused them.
			Console.WriteLine("> " + line);
			try
			{
				// run expects no leading spaces: rest is cut at the command's length from the
				// start of the line, so an untrimmed line would cut in the wrong place.
				run(line.Trim());
			}
			catch (Exception error) when (error is FormatException || error is IndexOutOfRangeException)
			{
				// Only these two are caught. For example, "wait abc" fails in float.Parse, and
				// "move ball 1 2" gives two numbers so numbers[2] is out of range. Any other
				// exception ends the program.
				Engine.log("bad arguments: " + line);
			}
		}
	}

	/// <summary>Plays one command; an unknown command or object is reported and nothing happens.</summary>
	public static void run(string line)
	{
		// Empty entries are dropped, so runs of spaces still give one word each. rest keeps the
		// text after the command as typed, so "type a  b" passes "a  b".
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string command = words[0];
		string rest = line.Substring(command.Length).Trim();
		GameObject target = null;
		// Commands that act on an object find it before anything runs, and stop with no frame
		// played if it is missing. "show" takes this path only when given a name; a bare "show"
		// lists everything.
		if (new[] { "hover", "leave", "click", "enter", "stay", "exit", "hit", "unhit", "move", "send" }.Contains(command) || (command == "show" && words.Length > 1))
		{
			target = words.Length > 1 ? GameObject.Find(words[1]) : null;
			if (target == null)
			{
				Engine.log("no object named " + (words.Length > 1 ? words[1] : "(none given)"));
				return;
			}
		}
		switch (command)
		{
			case "load":
				// The scene is replaced at once, with no frame stepped.
				Engine.load(rest);
				break;
			case "wait":
				// Engine.run rounds seconds / 0.02 to whole frames: "wait 1" plays 50 frames, and
				// "wait 0.005" rounds to 0 and plays none.
				Engine.run(float.Parse(rest, CultureInfo.InvariantCulture));
				break;
			case "hover":
				target.SendMessage("OnMouseEnter");
				Engine.step();
				break;
			case "leave":
				target.SendMessage("OnMouseExit");
				Engine.step();
				break;
			case "click":
				// Fire1 is held for the first step only, because step moves held into held_before
				// and clears it. The second step therefore sees the button released.
				Engine.held.Add("Fire1");
				target.SendMessage("OnMouseOver");
				Engine.step();
				Engine.step();
				break;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(rest, out key))
				{
					Engine.log("unknown key " + rest);
					return;
				}
				// The key is held under its enum name, so "key Space" holds "Space".
				Engine.held.Add(key.ToString());
				Engine.step();
				break;
			case "press":
				Engine.gui_press = rest;
				Engine.step();
				// Engine.button clears gui_press when a drawn button's label matches. If it is
				// still set after the frame, no OnGUI drew that label. It is cleared afterwards so
				// it cannot match a button in a later frame.
				if (Engine.gui_press != null)
					Engine.log("no button " + rest + " was drawn");
				Engine.gui_press = null;
				break;
			case "type":
				Engine.typed = rest;
				Engine.step();
				break;
			case "enter":
			case "stay":
			case "exit":
				// With no third word the ball is used: "enter exit" sends OnTriggerEnter to exit
				// with the ball's collider.
				var other = GameObject.Find(words.Length > 2 ? words[2] : "ball");
				if (other == null || other.GetComponent<Collider>() == null)
				{
					Engine.log("no collider named " + (words.Length > 2 ? words[2] : "ball"));
					return;
				}
				target.SendMessage(command == "enter" ? "OnTriggerEnter" : command == "stay" ? "OnTriggerStay" : "OnTriggerExit", other.GetComponent<Collider>());
				Engine.step();
				break;
			case "hit":
			case "unhit":
				target.SendMessage(command == "hit" ? "OnCollisionEnter" : "OnCollisionExit", new Collision());
				Engine.step();
				break;
			case "move":
				// The numbers after the object's name use the invariant culture, so "1.5" parses
				// in any locale. Numbers past the third are ignored.
				var numbers = words.Skip(2).Select(word => float.Parse(word, CultureInfo.InvariantCulture)).ToArray();
				target.transform.position = new Vector3(numbers[0], numbers[1], numbers[2]);
				Engine.step();
				break;
			case "send":
				// All words after the method name are joined with single spaces into one string
				// argument, or null when there are none.
				target.SendMessage(words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null);
				Engine.step();
				break;
			case "show":
				if (target != null)
					show(target, true);
				else
				{
					foreach (var game_object in Engine.objects)
						show(game_object, false);
					foreach (var drawn in Engine.drawn)
						Console.WriteLine("  gui: " + drawn);
				}
				break;
			case "prefs":
				// Ordinal ordering makes the listing the same on every run and machine.
				foreach (var pref in Engine.prefs.OrderBy(pref => pref.Key, StringComparer.Ordinal))
					Console.WriteLine("  " + pref.Key + " = " + pref.Value);
				break;
			case "quit":
				Engine.quit = true;
				break;
			default:
				Engine.log("unknown command: " + command);
				break;
		}
	}

	/// <summary>One line for the object; with the fields of its scripts when asked for one object.</summary>
	static void show(GameObject game_object, bool with_fields)
	{
		var text = game_object.name + " at " + game_object.transform.position + " turned " + game_object.transform.eulerAngles;
		// This is an else-if chain, so a component matching an earlier type is described by its
		// data. The MonoBehaviour case adds only the type name of components not matched before
		// it.
		foreach (var component in game_object.components)
		{
			if (component is Renderer)
				text += ((Renderer)component).enabled ? " shown as " + ((Renderer)component).material : " hidden";
			else if (component is TextMesh)
				text += " text '" + flat(((TextMesh)component).text) + "'";
			else if (component is GUIText)
				text += " gui text '" + flat(((GUIText)component).text) + "'";
			else if (component is Rigidbody)
				text += " moving " + ((Rigidbody)component).velocity;
			else if (component is Projector)
				text += ((Projector)component).enabled ? " projector on, fov " + ((Projector)component).fieldOfView : " projector off";
			else if (component is Light)
				text += " light " + ((Light)component).intensity.ToString(CultureInfo.InvariantCulture);
			else if (component is AudioSource)
				text += " volume " + ((AudioSource)component).volume.ToString(CultureInfo.InvariantCulture);
			else if (component is MonoBehaviour)
				text += " [" + component.GetType().Name + "]";
		}
		Console.WriteLine("  " + text);
		if (!with_fields)
			return;
		foreach (var component in game_object.components)
			if (component is MonoBehaviour)
				foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
					Console.WriteLine("    " + component.GetType().Name + "." + field.Name + " = " + value(field.GetValue(field.IsStatic ? null : component)));
	}

	static string value(object value)
	{
		// Collections other than strings print as a bracketed list, e.g. an int[] {1, 2} gives
		// "[1, 2]". Other values use the invariant culture, so 0.5 prints "0.5".
		if (value == null)
			return "none";
		if (value is IEnumerable && !(value is string))
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>()) + "]";
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	static string flat(string text)
	{
		// Multi-line text becomes one line: "a\n\n b " gives "a / b".
		return string.Join(" / ", text.Split('\n').Select(part => part.Trim()).Where(part => part.Length > 0));
	}
}
