// Stand-in for the Unity engine's device side: input, screen, saved settings and the application.
// The fields marked as the host's are set by whoever runs the frames, in place of a device.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		Escape
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		// The host's: the device's tilt, this frame's touches and the key pressed this frame.
		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];
		public static KeyCode? keyDown;

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch (int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class Screen
	{
		// The host's: the screen size in pixels.
		public static int width;
		public static int height;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		// Scripts read it in FixedUpdate, where it is the fixed step.
		public static float deltaTime = 0.02f;
	}

	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, int> values;

		static PlayerPrefs ()
		{
			path = "playerprefs.txt";
		}

		// The host's: the file Save writes; setting it reads back what was saved there, as a
		// new start of the game does.
		public static string path
		{
			get { return file; }
			set
			{
				file = value;
				values = new Dictionary<string, int>();
				if (File.Exists(file))
				{
					foreach (string line in File.ReadAllLines(file))
					{
						string[] pair = line.Split('=');
						values[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
		}

		// A missing key reads 0.
		public static int GetInt (string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// The named scene replaces the current one at the end of the frame.
		public static void LoadLevel (string name)
		{
			Host.nextLevel = name;
		}

		public static void Quit ()
		{
			Host.quit = true;
		}
	}
}
