// Stand-in for Unity's static services: Time, Screen, Application, PlayerPrefs (a key=value text file)
// and Input (axes, tilt and fingers that the host sets).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	public static class Screen
	{
		public static int width { get; private set; } = 480;
		public static int height { get; private set; } = 320;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;

		/// <summary>
		/// The fullscreen flag is ignored, whereas Unity also switches the window mode.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum SystemLanguage
	{
		English,
		French,
		Unknown
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static bool isMobilePlatform { get; set; }

		/// <summary>
		/// Only English and French are recognised, taken from the process's UI culture. Every other
		/// language gives Unknown, whereas Unity has values for many more.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "en": return SystemLanguage.English;
					case "fr": return SystemLanguage.French;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		public static void LoadLevel(int index)
		{
			Engine.RequestLoad(index);
		}

		public static void LoadLevel(string name)
		{
			Engine.RequestLoad(name);
		}
	}

	public static class PlayerPrefs
	{
		static SortedDictionary<string, int> values;

		static string FilePath
		{
			get
			{
				return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "playerprefs.txt");
			}
		}

		static SortedDictionary<string, int> Values
		{
			// Unlike Unity's store, values live in a text file of key=value lines that is read
			// once, on first access, so a later change to PLAYERPREFS_FILE has no effect.
			get
			{
				if (values == null)
				{
					values = new SortedDictionary<string, int>(StringComparer.Ordinal);
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int eq = line.LastIndexOf('=');
							if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int value))
								values[line.Substring(0, eq)] = value;
						}
				}
				return values;
			}
		}

		// Every saved key and value, sorted by key.
		public static IEnumerable<KeyValuePair<string, int>> Saved
		{
			get { return Values.ToArray(); }
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		/// <summary>
		/// Each write rewrites the whole file at once, while Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save()
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			Directory.CreateDirectory(dir);
			File.WriteAllLines(FilePath, Values.Select(v => v.Key + "=" + v.Value));
		}
	}

	public enum TouchPhase
	{
		Began,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly List<Touch> touches = new List<Touch>();
		static int nextFinger;

		public static Vector3 acceleration;

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		/// <summary>
		/// The held value comes back at once, while Unity's keyboard axes ramp toward it over
		/// several frames.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}

		// Host side: hold an axis at a value (0 lets go).
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		// Host side: a finger goes down at the point; its id lifts it again.
		public static int PutFinger(Vector2 position)
		{
			touches.Add(new Touch { fingerId = nextFinger, position = position, phase = TouchPhase.Began });
			return nextFinger++;
		}

		public static void LiftFinger(int fingerId)
		{
			int i = touches.FindIndex(t => t.fingerId == fingerId);
			if (i >= 0)
				touches[i] = new Touch { fingerId = fingerId, position = touches[i].position, phase = TouchPhase.Ended };
		}

		// A finger that began is stationary on the next frame; an ended one is gone.
		internal static void EndFrame()
		{
			touches.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touches.Count; i++)
				if (touches[i].phase == TouchPhase.Began)
					touches[i] = new Touch { fingerId = touches[i].fingerId, position = touches[i].position, phase = TouchPhase.Stationary };
		}
	}
}
