// The start: a 960 x 640 screen, the scenes in build order, FirstScreen loaded, then one player
// command a line from standard input (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Maps the object name given to touch to the finger id from Input.PutFinger, so that untouch
	/// can lift it. Touching the same name again replaces the stored id.
	/// </summary>
	static readonly Dictionary<string, int> fingers = new Dictionary<string, int>();

	static void Main(string[] args)
	{
		// Scenes are registered before LoadLevel(0), so that index 0 already has FirstScreen to
		// lay out.
		Screen.SetResolution(960, 640, true);
		Application.isMobilePlatform = args.Contains("mobile");
		Scenes.reset = args.Contains("reset");
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Settle();
		// The prompt is written only when input comes from a terminal, so piped command files
		// print no "> ".
		bool prompt = !Console.IsInputRedirected;
		while (true)
		{
			if (prompt)
				Console.Write("> ");
			string line = Console.ReadLine();
			// End of input (null) or a line of just quit ends the loop.
			if (line == null || line.Trim() == "quit")
				break;
			// A null separator array splits on any whitespace, and empty entries are dropped. A
			// blank line therefore runs no command, but Settle still runs.
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
				Run(words);
			Engine.Settle();
		}
	}

	static void Run(string[] w)
	{
		string verb = w[0];
		GameObject obj = w.Length > 1 ? Engine.Find(w[1]) : null;
		try
		{
			switch (verb)
			{
				case "click":
				case "press":
				case "release":
				case "leave":
					// Mouse verbs act only on an active object with an enabled GUITexture or
					// GUIText. click sends OnMouseDown, OnMouseUp and OnMouseUpAsButton; press
					// sends only the first; release sends only the last two.
					if (!Shown(obj))
						Console.WriteLine("nothing to " + verb + ": " + (w.Length > 1 ? w[1] : ""));
					else if (verb == "leave")
						obj.SendMessage("OnMouseExit");
					else
					{
						if (verb != "release")
							obj.SendMessage("OnMouseDown");
						if (verb != "press")
						{
							obj.SendMessage("OnMouseUp");
							obj.SendMessage("OnMouseUpAsButton");
						}
					}
					break;
				case "key":
					Input.SetAxis(w[1], Number(w[2]));
					break;
				case "tilt":
					Input.acceleration = new Vector3(Number(w[1]), 0, 0);
					break;
				case "touch":
					GUITexture image = obj ? obj.GetComponent<GUITexture>() : null;
					if (image == null)
						Console.WriteLine("nothing to touch: " + w[1]);
					else
						fingers[w[1]] = Input.PutFinger(new Vector2(image.pixelInset.x + image.pixelInset.width / 2, image.pixelInset.y + image.pixelInset.height / 2));
					break;
				case "untouch":
					// Untouching a name that holds no finger does nothing.
					if (fingers.Remove(w[1], out int finger))
						Input.LiftFinger(finger);
					break;
				case "enter":
					Engine.EnterTrigger(Need(obj, w[1]), w[2]);
					break;
				case "exit":
					if (!Engine.ExitTrigger(Need(obj, w[1]), w[2]))
						Console.WriteLine(w[1] + " is in no trigger tagged " + w[2]);
					break;
				case "turn":
					Transform t = Need(obj, w[1]).transform;
					t.eulerAngles = new Vector3(t.eulerAngles.x, Number(w[2]), t.eulerAngles.z);
					break;
				case "wait":
					// Seconds are turned into whole frames by rounding, so a wait under half a
					// frame runs none.
					Engine.RunFrames((int)Math.Round(Number(w[1]) / Engine.FrameTime));
					break;
				case "show":
					Show();
					break;
				case "get":
				case "set":
					// For set, every word from the fourth on is rejoined with single spaces to
					// form the value; get passes null.
					Member(Need(obj, w[1]), w[2], verb == "set" ? string.Join(" ", w.Skip(3)) : null);
					break;
				case "prefs":
					foreach (KeyValuePair<string, int> pref in PlayerPrefs.Saved)
						Console.WriteLine(pref.Key + "=" + pref.Value);
					break;
				default:
					Console.WriteLine("unknown command: " + verb);
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is InvalidCastException)
		{
			Console.WriteLine("cannot " + verb + ": " + e.Message);
		}
	}

	static float Number(string text)
	{
		// The invariant culture makes "0.5" parse with a dot whatever the machine's locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Need(GameObject obj, string name)
	{
		if (obj == null)
			throw new ArgumentException("no object named " + name);
		return obj;
	}

	static bool Shown(GameObject obj)
	{
		// A null object gives false. Otherwise the object must be active and hold at least one
		// enabled GUITexture or GUIText.
		return obj && obj.activeSelf && obj.GetComponents().Any(c => (c is GUITexture || c is GUIText) && ((Behaviour)c).enabled);
	}

	static void Show()
	{
		// Prints the loaded scene's name and index, then each enabled GUIText's text and each
		// enabled GUITexture's texture name and inset, from active objects only.
		Console.WriteLine("scene " + Engine.SceneName(Application.loadedLevel) + " " + Application.loadedLevel);
		foreach (GameObject obj in Engine.Objects.Where(o => o.activeSelf))
			foreach (Component c in obj.GetComponents())
				if (c is GUIText text && text.enabled)
					Console.WriteLine(obj.name + ": \"" + text.text + "\"");
				else if (c is GUITexture image && image.enabled)
					Console.WriteLine(obj.name + ": " + (image.texture ? image.texture.name : "none") + " " + image.pixelInset);
	}

	// Reads, or with a value writes, a field or property of the object's component TYPE (or of the
	// GameObject itself), or a static one of the game's class TYPE.
	static void Member(GameObject obj, string path, string value)
	{
		// A path is TYPE.member, such as PlayerCar_Script.GearRatio. Any other number of dots
		// finds nothing and throws below.
		string[] parts = path.Split('.');
		// GameObject selects the object itself. Otherwise the first component whose type name
		// matches exactly is used.
		object component = parts[0] == "GameObject" ? obj : obj.GetComponents().FirstOrDefault(c => c.GetType().Name == parts[0]);
		// With no such component, the name is looked up as a type in the assembly holding
		// PlayerCar_Script, for statics such as Constant_Init.gamePaused.
		Type type = component?.GetType() ?? typeof(PlayerCar_Script).Assembly.GetType(parts[0]);
		// Instance members are searched only when there is a component to read them from.
		BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | (component == null ? 0 : BindingFlags.Instance);
		FieldInfo field = type == null || parts.Length != 2 ? null : type.GetField(parts[1], flags);
		PropertyInfo property = field == null && type != null && parts.Length == 2 ? type.GetProperty(parts[1], flags) : null;
		if (field == null && property == null)
			throw new ArgumentException(obj.name + " has no " + path);
		Type memberType = field?.FieldType ?? property.PropertyType;
		if (value != null)
		{
			// Convert.ChangeType turns "30" into an int or "true" into a bool. Types it cannot
			// convert to throw InvalidCastException, which Run reports.
			object converted = Convert.ChangeType(value, memberType, CultureInfo.InvariantCulture);
			if (field != null)
				field.SetValue(component, converted);
			else
				property.SetValue(component, converted);
			return;
		}
		object current = field != null ? field.GetValue(component) : property.GetValue(component);
		// Formattable values print in the invariant culture, so floats use a dot; null prints as
		// "null".
		Console.WriteLine(current is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : current?.ToString() ?? "null");
	}
}
