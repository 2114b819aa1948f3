// Stand-in for the Unity engine's player loop: the part of the engine that runs the scripts.
// Scenes are built by the host's buildScene, since no scene files are read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		// The host's: builds the named scene's objects, and is told when the game quits.
		public static Action<string> buildScene;
		public static bool quit;
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyed = new List<Object>();
		internal static string nextLevel;

		// Replaces the current scene with the named one at once.
		public static void Load (string name)
		{
			objects.Clear();
			nextLevel = null;
			Application.loadedLevelName = name;
			buildScene(name);
		}

		// One frame: Start once for new objects, FixedUpdate, Update, then the Destroy and
		// LoadLevel calls the scripts made.
		public static void Frame ()
		{
			foreach (GameObject obj in objects.ToArray())
			{
				if (!obj.started)
				{
					obj.started = true;
					obj.SendMessage("Start");
				}
			}
			foreach (string message in new[] { "FixedUpdate", "Update" })
			{
				foreach (GameObject obj in objects.ToArray())
				{
					obj.SendMessage(message);
				}
			}
			foreach (Object obj in destroyed)
			{
				objects.Remove(obj as GameObject);
			}
			destroyed.Clear();
			if (nextLevel != null)
			{
				Load(nextLevel);
			}
		}
	}
}
