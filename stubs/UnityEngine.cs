// Stand-in for the Unity engine, which can't run here: only the members that src/Gui.cs calls, and
// the few that the example and the tests use to play the engine's part. GUI is the renderer's
// stand-in: it writes one line a control in a Repaint pass and answers clicks in a MouseUp pass.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		/// <summary>
		/// Prints x,y widthxheight rounded, unlike Unity's Rect, which gives (x:..., y:...,
		/// width:..., height:...).
		/// </summary>
		public override string ToString()
		{
			return $"{x:0},{y:0} {width:0}x{height:0}";
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			// As the engine's serializer does, each public GUIStyle field gets an empty style.
			foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
			{
				field.SetValue(component, new GUIStyle());
			}
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// A method that no component has is skipped silently, while Unity's SendMessage logs an
		/// error by default when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
			{
				component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			if (!isPlaying)
			{
				Console.WriteLine("audio: playing");
			}
			isPlaying = true;
		}

		public void Pause()
		{
			if (isPlaying)
			{
				Console.WriteLine("audio: paused");
			}
			isPlaying = false;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280x720 here, while Unity reports the real screen or window size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		/// <summary>The key that the host pressed in this frame.</summary>
		public static KeyCode pressed;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == pressed;
		}
	}

	public static class Application
	{
		/// <summary>What the last LoadLevel asked for (a scene's index or name), for the host.</summary>
		public static object requestedLevel;
		public static bool quitRequested;

		/// <summary>
		/// Only records the request for the host, while Unity loads the scene itself.
		/// </summary>
		public static void LoadLevel(int index)
		{
			requestedLevel = index;
		}

		public static void LoadLevel(string name)
		{
			requestedLevel = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			return File.Exists(file) ? new Texture2D { name = path } : null;
		}
	}

	/// <summary>Kept in playerprefs.txt in the working directory, one key=value a line.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "playerprefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FileName))
					{
						foreach (string[] pair in File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).Where(p => p.Length == 2))
						{
							values[pair[0]] = pair[1];
						}
					}
				}
				return values;
			}
		}

		/// <summary>
		/// Parses the value however it was stored, while Unity's GetInt gives the default for a key
		/// saved with SetString.
		/// </summary>
		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			return Values.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value.ToString();
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, string>();
		}
	}

	public enum EventType
	{
		MouseUp,
		Repaint,
		Used
	}

	public class Event
	{
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;

		public void Use()
		{
			type = EventType.Used;
		}
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image)
		{
			Draw($"DrawTexture {Name(image)} {position}");
		}

		/// <summary>
		/// Answers a lone MouseUp inside the rectangle and draws no text, while Unity's button also
		/// needs the press to begin on it.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw($"Button {Name(style.normal.background)} {position}");
			return Clicked(position);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			Draw($"Toggle {Name(style.normal.background)} {(value ? "on" : "off")} {position}");
			return Clicked(position) ? !value : value;
		}

		static string Name(Texture shown)
		{
			return shown == null ? "none" : shown.name;
		}

		static void Draw(string line)
		{
			if (Event.current.type == EventType.Repaint)
			{
				Console.WriteLine(line);
			}
		}

		// The first control that holds the mouse takes the click and uses the event up.
		static bool Clicked(Rect position)
		{
			if (Event.current.type != EventType.MouseUp || !position.Contains(Event.current.mousePosition))
			{
				return false;
			}
			Event.current.Use();
			return true;
		}
	}
}
