// The engine's part for the menu scene: loads the scene, runs one frame for each typed line, then
// quits or changes scene as the menu asks.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static Gui Menu;

	public static void Main()
	{
		LoadMenu();
		string line;
		while ((line = Console.ReadLine()) != null && Frame(line))
		{
		}
	}

	/// <summary>Loads the menu scene (scene 0): its music and the Gui script, awake and started.</summary>
	public static void LoadMenu()
	{
		Application.requestedLevel = null;
		GameObject scene = new GameObject("Menu");
		scene.AddComponent<AudioSource>();
		Menu = scene.AddComponent<Gui>();
		scene.SendMessage("Awake");
		scene.SendMessage("Start");
	}

	/// <summary>
	/// Runs one frame for a line: "click X Y", "escape" or empty. Returns false when the program ends.
	/// </summary>
	public static bool Frame(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Input.pressed = words.Length == 1 && words[0] == "escape" ? KeyCode.Escape : KeyCode.None;
		Menu.gameObject.SendMessage("Update");
		if (words.Length == 3 && words[0] == "click")
		{
			Pass(EventType.MouseUp, new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)));
		}
		Pass(EventType.Repaint, new Vector2());
		if (Application.quitRequested)
		{
			return false;
		}
		if (Equals(Application.requestedLevel, 0))
		{
			LoadMenu();
		}
		else if (Application.requestedLevel != null)
		{
			Console.WriteLine("scene: " + Application.requestedLevel);
			return false;
		}
		return true;
	}

	static void Pass(EventType type, Vector2 mousePosition)
	{
		Event.current = new Event { type = type, mousePosition = mousePosition };
		Menu.gameObject.SendMessage("OnGUI");
	}
}
