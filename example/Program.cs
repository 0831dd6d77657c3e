// The host: plays the part of the Unity engine and its editor for the game's scripts. It reads one
// command a line (README.md lists them), makes the objects, sets their fields, delivers touches and
// runs frames through the engine's stand-in in stubs/UnityEngine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

static class Program
{
	/// <summary>
	/// Game time per frame in seconds; "wait 1" runs 1 / 0.02 = 50 frames, "wait 0.5" runs 25.
	/// </summary>
	const float frameLength = 0.02f;
	/// <summary>
	/// Obj lays every rectangle at x and y of 0 or more, so a touch at (-100, -100) misses all of
	/// them.
	/// </summary>
	static readonly Vector2 away = new Vector2(-100, -100);
	/// <summary>
	/// Touches from press, by object name, until release; Touch is a struct, so Frame's phase
	/// change alters only the copy it sends and the stored touch keeps Began.
	/// </summary>
	static readonly Dictionary<string, Touch> held = new Dictionary<string, Touch>();
	/// <summary>
	/// fingers gives each touch a new id from 0 up, never reused; rectangles counts the rectangles
	/// Obj has laid out and sets the next one's x.
	/// </summary>
	static int fingers, rectangles;

	/// <summary>
	/// Reads to the end of input; Quit then sends OnApplicationQuit once.
	/// </summary>
	static void Main()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			try
			{
				// A failing command prints "error: " and its message, and the next line still
				// runs.
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
		Engine.Quit();
	}

	static void Run(string[] words)
	{
		Touch touch;
		switch (words[0])
		{
			case "scene":
				// LoadLevel only records the level; the frame below loads it at its end and drops
				// the objects not kept.
				Application.LoadLevel(words[1]);
				Frame();
				break;
			case "pref":
				// Everything after the key is joined back, so a value may hold spaces; no value
				// prints instead of saving.
				Pref(words[1], words.Length > 2 ? string.Join(" ", words.Skip(2)) : null);
				break;
			case "add":
				Add(words);
				break;
			case "tap":
				// The same finger and position in two frames: Began, then Ended.
				touch = NewTouch(Existing(words[1]));
				Frame(touch);
				touch.phase = TouchPhase.Ended;
				Frame(touch);
				break;
			case "press":
				// Only the Began frame runs here; each later frame sends this touch again as
				// Stationary.
				touch = NewTouch(Existing(words[1]));
				Frame(touch);
				held[words[1]] = touch;
				break;
			case "release":
				if (!held.Remove(words[1], out touch)) throw new Exception("no touch pressed on " + words[1]);
				// Without a third word the touch ends where it began; "away" ends it off every
				// button.
				if (words.Length > 2) touch.position = words[2] == "away" ? away : Centre(Existing(words[2]));
				touch.phase = TouchPhase.Ended;
				Frame(touch);
				break;
			case "wait":
				// Seconds become whole frames: "wait 0.1" rounds 0.1 / 0.02 to 5 frames; a bare
				// "wait" runs 1.
				int frames = words.Length > 1 ? (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / frameLength) : 1;
				for (int i = 0; i < frames; i++) Frame();
				break;
			case "video":
				if (AdColony.OnVideoFinished == null) throw new Exception("no video was shown");
				// A bare "video" reports the video as played through.
				AdColony.OnVideoFinished(words.Length < 2 || bool.Parse(words[1]));
				break;
			case "show":
				Show();
				break;
			default:
				throw new Exception("unknown command " + words[0]);
		}
	}

	/// <summary>One frame with the given touches, and the held ones staying where they are.</summary>
	static void Frame(params Touch[] touches)
	{
		// Held touches come first, then the new ones.
		Touch[] all = held.Values.Select(t => { t.phase = TouchPhase.Stationary; return t; }).Concat(touches).ToArray();
		Engine.RunFrame(frameLength, all);
	}

	static Touch NewTouch(GameObject on)
	{
		return new Touch { fingerId = fingers++, position = Centre(on), phase = TouchPhase.Began };
	}

	static Vector2 Centre(GameObject gameObject)
	{
		// An object with no GUITexture gives null here, and Main prints the exception as an error.
		Rect rect = gameObject.guiTexture.pixelInset;
		// The first rectangle, (0, 0, 10, 10), has its centre at (5, 5); the third, at x 40, has
		// it at (45, 5).
		return new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	/// <summary>Prints the value, or lays it as a saved game would: a whole number as an int.</summary>
	static void Pref(string key, string value)
	{
		int number;
		if (value == null)
		{
			Console.WriteLine(PreviewLabs.PlayerPrefs.HasKey(key) ? key + "=" + PreviewLabs.PlayerPrefs.GetString(key) : key + " unset");
			return;
		}
		// A whole number is saved as an int, so "2500" is stored by SetInt.
		if (int.TryParse(value, out number))
			PreviewLabs.PlayerPrefs.SetInt(key, number);
		else
			PreviewLabs.PlayerPrefs.SetString(key, value);
		// Flush writes PlayerPrefs.txt in the working folder at once.
		PreviewLabs.PlayerPrefs.Flush();
	}

	/// <summary>The object of that name, active or not, or null.</summary>
	static GameObject Named(string name)
	{
		// Unlike GameObject.Find, inactive objects match too; the first made wins.
		return Engine.Objects.FirstOrDefault(o => o.name == name);
	}

	static GameObject Existing(string name)
	{
		return Named(name) ?? throw new Exception("no object " + name);
	}

	/// <summary>The object of that name, made if missing with a rectangle of its own on the screen.</summary>
	static GameObject Obj(string name)
	{
		GameObject gameObject = Named(name);
		if (gameObject != null) return gameObject;
		// The n-th object made here gets a 10 by 10 rectangle at x = 20n, y = 0, so no two
		// overlap.
		gameObject = new GameObject(name);
		((GUITexture)gameObject.AddComponent(typeof(GUITexture))).pixelInset = new Rect(rectangles++ * 20, 0, 10, 10);
		return gameObject;
	}

	/// <summary>add OBJ [COMPONENT] [FIELD=VALUE ...]; reference fields left empty get placeholders.</summary>
	static void Add(string[] words)
	{
		// A third word holding '=' is a setting, so "add X active=false" adds no component.
		Type type = words.Length > 2 && !words[2].Contains('=') ? ComponentType(words[2]) : null;
		GameObject gameObject = Obj(words[1]);
		// Naming an existing object with a component adds another component of that type.
		Component component = type == null ? null : gameObject.AddComponent(type);
		foreach (string setting in words.Skip(type == null ? 2 : 3))
		{
			// Splits at the first '=' only; a word without one gets an empty value.
			string[] nameAndValue = setting.Split('=', 2);
			string value = nameAndValue.Length > 1 ? nameAndValue[1] : "";
			switch (nameAndValue[0])
			{
				case "active":
					gameObject.SetActive(bool.Parse(value));
					break;
				case "tag":
					gameObject.tag = value;
					break;
				case "parent":
					// The parent is made if missing.
					gameObject.transform.parent = Obj(value).transform;
					break;
				case "at":
					float[] xyz = value.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
					gameObject.transform.position = new Vector3(xyz[0], xyz[1], xyz[2]);
					break;
				default:
					// Any other name must be a public field of the component; with no component it
					// is an error.
					FieldInfo field = component == null ? null : type.GetField(nameAndValue[0]);
					if (field == null) throw new Exception("no field " + nameAndValue[0]);
					field.SetValue(component, Value(field.FieldType, value));
					break;
			}
		}
		// Runs after the settings, so only reference fields still null get placeholders, named
		// OBJ.FIELD or OBJ.FIELD[i]: a LangSwitcher on Sw gets an object "Sw.InterFace_LangEN".
		if (component == null) return;
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type element = field.FieldType.GetElementType();
			Array array = field.GetValue(component) as Array;
			if (array != null && element.IsSubclassOf(typeof(Object)))
			{
				for (int i = 0; i < array.Length; i++)
					if (array.GetValue(i) == null) array.SetValue(Value(element, words[1] + "." + field.Name + "[" + i + "]"), i);
			}
			else if (field.FieldType.IsSubclassOf(typeof(Object)) && field.GetValue(component) == null)
				field.SetValue(component, Value(field.FieldType, words[1] + "." + field.Name));
		}
	}

	static Type ComponentType(string name)
	{
		Type type = new[] { typeof(TouchClass).Assembly, typeof(GameObject).Assembly }
			.Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).FirstOrDefault(t => t != null);
		if (type == null || !type.IsSubclassOf(typeof(Component))) throw new Exception("no component " + name);
		return type;
	}

	/// <summary>
	/// A typed value: an object by name, made if missing; that object's component of the type, added if
	/// missing; a blank asset of that name; an array of names split by commas; or a number, bool or text.
	/// </summary>
	static object Value(Type type, string text)
	{
		// "CarsArray=Car2,Car1" gives two objects in that order.
		if (type.IsArray)
		{
			string[] names = text.Split(',');
			Array array = Array.CreateInstance(type.GetElementType(), names.Length);
			for (int i = 0; i < names.Length; i++) array.SetValue(Value(type.GetElementType(), names[i]), i);
			return array;
		}
		if (type == typeof(GameObject)) return Obj(text);
		if (type.IsSubclassOf(typeof(Component)))
		{
			GameObject gameObject = Obj(text);
			// "camera1=Cam" gives Cam's Camera, added if Cam has none.
			return gameObject.GetComponent(type) ?? gameObject.AddComponent(type);
		}
		// GameObject and Component are Object subclasses too, so they must be tested first.
		if (type.IsSubclassOf(typeof(Object)))
		{
			// An asset is a blank object holding only its name; a clip named "Back.ButtonClick"
			// prints "Sound Back.ButtonClick".
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = text;
			return asset;
		}
		// Numbers parse with the invariant culture: "time=155.5" becomes 155.5.
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static void Show()
	{
		// Tests split the output at each line starting "level ".
		Console.WriteLine("level " + Application.loadedLevelName + " timeScale " + Text(Time.timeScale));
		foreach (GameObject gameObject in Engine.Objects)
		{
			Transform transform = gameObject.transform;
			Console.WriteLine(gameObject.name + (gameObject.activeSelf ? " active" : " inactive") + " tag=" + gameObject.tag
				+ " parent=" + Text(transform.parent) + " position=" + transform.position + " rotation=" + transform.rotation);
			// Transform is left out; only public fields print, so properties such as pixelInset
			// never appear.
			foreach (Component component in gameObject.GetComponents(typeof(Component)).Where(c => !(c is Transform)))
				Console.WriteLine("  " + component.GetType().Name + string.Concat(component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
					.Select(f => " " + f.Name + "=" + Text(f.GetValue(component)))));
		}
	}

	static string Text(object value)
	{
		if (value == null) return "null";
		if (value is Object) return ((Object)value).name;
		if (value is Array) return string.Join(",", ((Array)value).Cast<object>().Select(Text));
		// Lowercase here, where Convert would give "True".
		if (value is bool) return (bool)value ? "true" : "false";
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
