// Stand-in for the Unity engine: only the members that the menu and settings scripts, and the host's
// part in example/, call. It draws nothing; it keeps what the scripts set so that it can be read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class Texture
	{
		public string name;
	}

	public class Texture2D : Texture
	{
	}

	public class GUIText
	{
		public string text;
	}

	public class GUITexture
	{
		public Texture texture;
		public bool enabled = true;
		public Color color = new Color(0.5f, 0.5f, 0.5f);
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
		}
	}

	public class Material
	{
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public void SetTexture(string name, Texture value)
		{
			textures[name] = value;
		}

		public Texture GetTexture(string name)
		{
			Texture value;
			return textures.TryGetValue(name, out value) ? value : null;
		}
	}

	// Coroutines run to their end at once, so the wait is not kept.
	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		// The starting size stands for the device's native size.
		public static int width { get; private set; } = 2560;
		public static int height { get; private set; } = 1600;
		public static int sleepTimeout;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public class GameObject
	{
		public readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			components.Add(component);
			return component;
		}

		// Calls the method of that name, public or not, on each component; one that returns
		// IEnumerator runs as a coroutine, to its end at once.
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (method == null) continue;
				received = true;
				IEnumerator coroutine = method.Invoke(component, null) as IEnumerator;
				while (coroutine != null && coroutine.MoveNext())
				{
				}
			}
			if (!received) Console.WriteLine("SendMessage: no receiver for " + methodName);
		}
	}

	// Values are kept in a plain file beside the program, one "key<TAB>value" a line, and read
	// anew at each call, so what one run saves the next run reads.
	public static class PlayerPrefs
	{
		public static readonly string FilePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (!File.Exists(FilePath)) return values;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] pair = line.Split('\t');
				values[pair[0]] = pair[1];
			}
			return values;
		}

		static void Set(string key, string value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values) lines.Add(pair.Key + "\t" + pair.Value);
			File.WriteAllLines(FilePath, lines);
		}

		static string Get(string key)
		{
			string value;
			return Read().TryGetValue(key, out value) ? value : null;
		}

		public static string GetString(string key, string defaultValue)
		{
			return Get(key) ?? defaultValue;
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value = Get(key);
			return value == null ? defaultValue : int.Parse(value);
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string value = Get(key);
			return value == null ? defaultValue : float.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString());
		}
	}

	// Records what the scripts ask for; the host loads the level, and nothing opens a browser.
	public static class Application
	{
		public static int? levelToLoad;
		public static readonly List<string> openedUrls = new List<string>();
		public static bool quitCalled;

		public static void LoadLevel(int level)
		{
			levelToLoad = level;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
			openedUrls.Add(url);
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitCalled = true;
		}
	}

	// Loads a texture named after a file of that name in the Resources folder beside the program.
	public static class Resources
	{
		public static object Load(string path, Type systemTypeInstance)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0) return null;
			return new Texture2D { name = path };
		}
	}
}
