// The console host: plays the engine's part for the game's scripts. It builds the scenes (Scenes.cs),
// runs the frames and passes on the commands it reads from standard input, one a line:
//   click NAME   call public method NAME on the first enabled script in an active object that has it,
//                as a UI button does; the frame that handles the click runs
//   key NAME     the key (KeyCode name) is down during the next frame, which runs
//   axis NAME V  sets an input axis (the joystick)
//   look NAME    turns the main camera toward the object NAME
//   wait S       runs frames for S seconds
//   show         prints each active object with its text, sprite or value
//   show NAME    prints that object: active, position, rotation and its components' public fields
// Scripts' print lines, opened URLs, quit and exceptions go to standard error.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--lang" && i + 1 < args.Length)
				Application.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[++i]);
			else if (args[i] == "--no-gyro")
				SystemInfo.supportsGyroscope = false;
			else if (args[i] == "--android")
				Application.platform = RuntimePlatform.Android;
			else if (args[i] == "--prefs" && i + 1 < args.Length)
				PlayerPrefs.UseFile(args[++i]);
			else
			{
				Console.Error.WriteLine("usage: example [--lang Chinese] [--no-gyro] [--android] [--prefs FILE]");
				return 2;
			}
		}

		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadScene(1);
		Engine.Step();

		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line.Trim());
		return 0;
	}

	static void Run(string line)
	{
		string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		string arg = words.Length > 1 ? words[1].Trim() : null;
		switch (words[0])
		{
			case "click":
				Click(arg);
				Engine.Step();
				break;
			case "key":
				Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg));
				Engine.Step();
				break;
			case "axis":
				string[] axis = arg.Split(' ');
				Engine.axes[axis[0]] = float.Parse(axis[1]);
				break;
			case "look":
				GameObject target = Find(arg);
				if (target == null)
					Console.Error.WriteLine("look: no object " + arg);
				else
					Camera.main.transform.LookAt(target.transform);
				break;
			case "wait":
				int frames = (int)Math.Round(float.Parse(arg) / Engine.FrameSeconds);
				for (int i = 0; i < frames; i++)
					Engine.Step();
				break;
			case "show":
				if (arg == null)
					ShowScreen();
				else
					ShowObject(arg);
				break;
			default:
				Console.Error.WriteLine("unknown command: " + line);
				break;
		}
	}

	static void Click(string method)
	{
		foreach (GameObject go in Engine.objects.ToArray())
		{
			if (!go.activeInHierarchy)
				continue;
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
				if (mb.enabled && Engine.Find(mb.GetType(), method, BindingFlags.Public) != null)
				{
					Engine.Call(mb, method);
					return;
				}
		}
		Console.Error.WriteLine("click: no active script has " + method);
	}

	static GameObject Find(string name)
	{
		GameObject found = null;
		foreach (GameObject go in Engine.objects)
			if (go.name == name && (found == null || go.activeInHierarchy && !found.activeInHierarchy))
				found = go;
		return found;
	}

	static void ShowScreen()
	{
		Console.WriteLine("== scene " + Application.loadedLevel + ", time " + Time.time.ToString("0.00") + ", timeScale " + Time.timeScale + " ==");
		foreach (GameObject go in Engine.objects)
			if (go.transform.parent == null)
				ShowTree(go, "");
	}

	static void ShowTree(GameObject go, string indent)
	{
		if (!go.activeInHierarchy)
			return;
		StringBuilder sb = new StringBuilder(indent + go.name);
		Text text = go.GetComponent<Text>();
		if (text != null)
			sb.Append(" \"" + text.text + "\"");
		Image image = go.GetComponent<Image>();
		if (image != null)
			sb.Append(" [" + (image.sprite == null ? "no sprite" : image.sprite.name) + "]");
		Slider slider = go.GetComponent<Slider>();
		if (slider != null)
			sb.Append(" = " + slider.value.ToString("0.00"));
		Console.WriteLine(sb);
		for (int i = 0; i < go.transform.childCount; i++)
			ShowTree(go.transform.GetChild(i).gameObject, indent + "  ");
	}

	static void ShowObject(string name)
	{
		GameObject go = Find(name);
		if (go == null)
		{
			Console.WriteLine(name + ": no such object");
			return;
		}
		Console.WriteLine(go.name + ": active " + go.activeInHierarchy + ", position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Transform)
				continue;
			Type type = c.GetType();
			for (Type t = type; t != typeof(Component); t = t.BaseType)
			{
				BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
				if (t.Assembly != typeof(Component).Assembly)
					flags |= BindingFlags.Static;
				foreach (FieldInfo f in t.GetFields(flags))
					Console.WriteLine("  " + type.Name + "." + f.Name + " = " + Format(f.GetValue(f.IsStatic ? null : c)));
				foreach (PropertyInfo p in t.GetProperties(flags))
					if (p.GetIndexParameters().Length == 0)
						Console.WriteLine("  " + type.Name + "." + p.Name + " = " + Format(p.GetValue(c)));
			}
		}
	}

	static string Format(object value)
	{
		if (value is UnityEngine.Object o)
			return o ? o.name : "null";
		if (value is string s)
			return "\"" + s + "\"";
		if (value is float f)
			return (f + 0f).ToString("0.###");
		if (value is IEnumerable items)
		{
			StringBuilder sb = new StringBuilder("[");
			foreach (object item in items)
				sb.Append((sb.Length > 1 ? ", " : "") + Format(item));
			return sb.Append("]").ToString();
		}
		return value == null ? "null" : value.ToString();
	}
}
