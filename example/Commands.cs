// The start program's commands: each does what a player (or the phone) would, then lets the game
// run its frames; "look" prints the scene and the saved data.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using UnityEngine;

/// <summary>
/// Commands arrive one line at a time as space-separated words: the first picks the command, the
/// second is usually an object name, and the third a number. Commands that act on the scene let the
/// game run 0.04 seconds afterwards, while input, wait and look return without running any frames.
/// </summary>
public static class Commands
{
	/// <summary>Clears the world, sets the screen and save folder and opens "Menu".</summary>
	public static void Start(int width, string dataPath)
	{
		// Clears whatever objects an earlier run left behind, so each start builds the menu from
		// nothing.
		Engine.Clear();
		Screen.width = width;
		Application.persistentDataPath = dataPath;
		// Scenes.Build is set as the scene builder before the first scene is built, so "Menu" and
		// any later level loads go through it.
		Engine.SceneBuilder = Scenes.Build;
		Engine.Build("Menu");
		// Runs one 0.02 second frame so the menu's objects get a frame before the first command
		// arrives.
		Engine.Frame(0.02f);
	}

	public static void Execute(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// With only one word, name is null, and commands that need a name fail; their exceptions
		// go back to the caller.
		string name = words.Length > 1 ? words[1] : null;
		switch (words[0])
		{
			case "load":
				Application.LoadLevel(name);
				break;
			case "click":
				Found(name).SendMessage("OnClick");
				break;
			case "slide":
				// Needs a third word, as in "slide Slider_Steer 0.5"; without it, words[2] throws.
				Found(name).GetComponent<UISlider>().value = Number(words[2]);
				break;
			case "toggle":
				UIToggle toggle = Found(name).GetComponent<UIToggle>();
				toggle.value = !toggle.value;
				break;
			case "drag":
				// Sends a vertical drag of the given amount and then a release, as one finished
				// swipe.
				Found(name).SendMessage("OnDrag", new Vector2(0, Number(words[2])));
				Found(name).SendMessage("OnPress", false);
				break;
			case "touch":
				// "touch" with no value clears both the pressed flag and the touches. The input
				// stays set across later commands until it is changed again.
				Input.mousePressed = name != null;
				Input.touches = name != null ? new[] { new Touch { deltaPosition = new Vector2(Number(name), 0) } } : new Touch[0];
				return;
			case "tilt":
				Input.acceleration = new Vector3(Number(name), 0, 0);
				return;
			case "key":
				// Enum.Parse matches the KeyCode name exactly and throws when the name is not a
				// KeyCode.
				Input.keysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), name));
				break;
			case "show":
				// Searches Engine.AllObjects rather than Found, which would throw for an object
				// that is not yet active. First throws if no object has that name.
				Engine.AllObjects().First(go => go.name == name).SetActive(true);
				break;
			case "wait":
				Engine.Run(Number(name));
				return;
			case "look":
				Console.Write(Look(name));
				return;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				return;
		}
		Engine.Run(0.04f);
	}

	/// <summary>
	/// Uses GameObject.Find, so only an active object is found; a missing or inactive name becomes
	/// an ArgumentException with a readable message.
	/// </summary>
	static GameObject Found(string name)
	{
		GameObject go = GameObject.Find(name);
		if (!go)
			throw new ArgumentException("no active object " + name);
		return go;
	}

	/// <summary>
	/// The invariant culture means "0.5" parses the same way whatever the machine's locale is.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>The scene (or one object), then the saved data.</summary>
	public static string Look(string name = null)
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine("scene " + Application.loadedLevelName + ", time " + Format(Time.time) + " s, timeScale " + Format(Time.timeScale));
		// With a name, every object of that name is printed wherever it sits; without one, only
		// the root objects are printed, and Describe recurses into their children.
		foreach (GameObject go in Engine.AllObjects().Where(go => name != null ? go.name == name : go.transform.parent == null))
			Describe(go, "", text);
		if (name == null)
			text.AppendLine("save: " + SavedData());
		return text.ToString();
	}

	static void Describe(GameObject go, string indent, StringBuilder text)
	{
		Transform t = go.transform;
		text.Append(indent + go.name + (go.activeSelf ? "" : " (inactive)") + " pos " + t.localPosition);
		if (t.localScale.x != 1 || t.localScale.y != 1 || t.localScale.z != 1)
			text.Append(" scale " + t.localScale);
		// The rotation is printed only when w drops below 0.99999, which keeps near-identity
		// rotations off the listing.
		if (t.localRotation.w < 0.99999f)
			text.Append(" rot " + t.localRotation.eulerAngles);
		if (go.tag != "Untagged")
			text.Append(" tag " + go.tag);
		if (go.layer != 0)
			text.Append(" layer " + go.layer);
		text.AppendLine();
		foreach (Component c in go.GetComponents())
			text.AppendLine(indent + "  " + c.GetType().Name + Fields(c));
		foreach (Transform child in Enumerable.Range(0, t.childCount).Select(t.GetChild))
			Describe(child.gameObject, indent + "  ", text);
	}

	static string Fields(Component c)
	{
		StringBuilder text = new StringBuilder();
		if (c is Behaviour && !((Behaviour)c).enabled)
			text.Append(" (disabled)");
		// Only public instance fields of primitive or string type are listed, so references to
		// other objects never appear.
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			if ((f.FieldType.IsPrimitive || f.FieldType == typeof(string)) && f.Name != "enabled")
				text.Append(" " + f.Name + "=" + Format(f.GetValue(c)));
		if (c is AudioSource)
			text.Append(((AudioSource)c).isPlaying ? " playing" : " stopped");
		if (c is UISlider)
			text.Append(" value=" + Format(((UISlider)c).value));
		if (c is UIToggle)
			text.Append(" value=" + Format(((UIToggle)c).value));
		if (c is Renderer)
			text.Append(" tint alpha=" + Format(((Renderer)c).material.GetColor("_TintColor").a));
		return text.ToString();
	}

	static string Format(object value)
	{
		// Floats keep at most two decimals: 0.333 prints as "0.33" and 2.0 prints as "2".
		return value is float ? ((float)value).ToString("0.##", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	static string SavedData()
	{
		string path = Path.Combine(Application.persistentDataPath, "GameData.xml");
		if (!File.Exists(path))
			return "none (a new game)";
		// Prints each child element of the root as name=value on one line, for example "_id=1001
		// CarMax=1005".
		return string.Join(" ", XDocument.Load(path).Root.Elements().Select(e => e.Name.LocalName + "=" + e.Value));
	}
}
