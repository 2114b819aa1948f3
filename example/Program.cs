// Does the part the engine host plays on a device: builds the scenes that the scripts in src/
// load, in place of scene files, and runs one frame for each line typed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	static string[] colours = { "Red", "Blue", "Green", "Yellow" };
	// Cubes put on zones: each gets OnTriggerStay every frame until it is taken off.
	static List<(GameObject cube, Collider zone)> contacts = new List<(GameObject cube, Collider zone)>();

	public static void Main (string[] args)
	{
		// A phone-sized screen unless a width and height are given.
		Screen.width = args.Length > 1 ? int.Parse(args[0]) : 720;
		Screen.height = args.Length > 1 ? int.Parse(args[1]) : 1280;
		Open();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			Frame(line);
			Console.WriteLine(State());
		}
		if (Host.quit)
		{
			Console.WriteLine("quit");
		}
	}

	// Starts the game in MainMenu, as a new start of the device does.
	public static void Open ()
	{
		Host.quit = false;
		Input.acceleration = Vector3.zero;
		Host.buildScene = name =>
		{
			contacts.Clear();
			Build(name);
			Console.WriteLine("scene " + name);
			foreach (GUITexture button in Host.objects.Select(obj => obj.GetComponent<GUITexture>()).Where(button => button != null))
			{
				Console.WriteLine("  {0} at {1} {2}", button.gameObject.name, (int)(button.transform.position.x * Screen.width), (int)(button.transform.position.y * Screen.height));
			}
		};
		Host.Load("MainMenu");
	}

	// One typed line is one frame: "tilt X Y", "touch X Y PHASE", "back", "on CUBE ZONE",
	// "off CUBE ZONE", or nothing. Tilt stays as set; touches and back last one frame.
	public static void Frame (string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Input.touches = new Touch[0];
		Input.keyDown = null;
		switch (words.Length > 0 ? words[0] : "")
		{
			case "tilt":
				Input.acceleration = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
				break;
			case "touch":
				Input.touches = new[] { new Touch { position = new Vector2(float.Parse(words[1]), float.Parse(words[2])), phase = Enum.Parse<TouchPhase>(words[3], true) } };
				break;
			case "back":
				Input.keyDown = KeyCode.Escape;
				break;
			case "on":
				contacts.Add((Find(words[1] + "Cube"), Find(words[2] + "Zone").GetComponent<Collider>()));
				break;
			case "off":
				GameObject cube = Find(words[1] + "Cube");
				Collider zone = Find(words[2] + "Zone").GetComponent<Collider>();
				contacts.Remove((cube, zone));
				cube.SendMessage("OnTriggerExit", zone);
				break;
		}
		foreach (var contact in contacts)
		{
			contact.cube.SendMessage("OnTriggerStay", contact.zone);
		}
		Host.Frame();
	}

	// The scene, the buttons' pictures, each cube's flags (R, B, G, Y), constraints and
	// velocity, and the saved progress.
	public static string State ()
	{
		List<string> parts = new List<string> { Application.loadedLevelName };
		foreach (GameObject obj in Host.objects)
		{
			GUITexture button = obj.GetComponent<GUITexture>();
			Accelerometer cube = obj.GetComponent<Accelerometer>();
			if (button != null)
			{
				parts.Add(obj.name + ":" + button.texture.name);
			}
			if (cube != null)
			{
				string flags = (cube.RedOver ? "R" : "-") + (cube.BlueOver ? "B" : "-") + (cube.GreenOver ? "G" : "-") + (cube.YellowOver ? "Y" : "-");
				parts.Add(string.Join(" ", obj.name, flags, obj.rigidbody.constraints, obj.rigidbody.velocity));
			}
		}
		parts.Add("saved: " + string.Join(" ", Enumerable.Range(1, 10).Where(n => PlayerPrefs.GetInt("Level" + n) == 1).Select(n => "Level" + n)));
		return string.Join(" | ", parts);
	}

	static void Build (string name)
	{
		if (name == "MainMenu")
		{
			GameObject menu = new GameObject(name);
			menu.AddComponent<MainMenu>();
			PlayButton play = menu.AddComponent<PlayButton>();
			play.playButton = Picture("playButton", 0.5f, 0.25f, 0.7f, 0.3f, "playButton");
			// The logo needs an x scale above 1.2, as PlayButton shrinks it by that much.
			play.cubez = Picture("cubez", 0.5f, 0.7f, 1.3f, 0.5f, "cubez");
		}
		else if (name == "LevelSelection")
		{
			GameObject selection = new GameObject(name);
			selection.AddComponent<Renderer>();
			Levels levels = selection.AddComponent<Levels>();
			levels.levelLocked = new Texture { name = "levelLocked" };
			for (int n = 1; n <= 10; n++)
			{
				// Three columns of four rows; neighbours touch but do not overlap.
				GUITexture button = Picture("level" + n, 0.2f + 0.3f * ((n - 1) % 3), 0.95f - 0.3f * ((n - 1) / 3), 0.3f, 0.3f, n == 1 ? "lvl1" : "levelLocked");
				typeof(Levels).GetField("level" + n).SetValue(levels, button);
				typeof(Levels).GetField("lvl" + n).SetValue(levels, new Texture { name = "lvl" + n });
			}
		}
		else
		{
			// LevelOne to LevelTen: four cubes, four zones, the level script and, in the first
			// level, the how-to-play overlay holding the cubes.
			foreach (string colour in colours)
			{
				GameObject zone = new GameObject(colour + "Zone");
				zone.tag = colour;
				zone.AddComponent<Collider>();
				GameObject cube = new GameObject(colour + "Cube");
				cube.AddComponent<Rigidbody>();
				cube.AddComponent<Accelerometer>();
			}
			HoldCubes(new GameObject(name), typeof(Accelerometer).Assembly.GetType(name));
			if (name == "LevelOne")
			{
				HoldCubes(new GameObject("HowToPlay"), typeof(HowToPlay));
			}
		}
	}

	static GUITexture Picture (string name, float x, float y, float width, float height, string texture)
	{
		GUITexture picture = new GameObject(name).AddComponent<GUITexture>();
		picture.transform.position = new Vector3(x, y, 0);
		picture.transform.localScale = new Vector3(width, height, 1);
		picture.texture = new Texture { name = texture };
		return picture;
	}

	// Adds the script of that type and hands it the four cubes, as the scene's fields do.
	static void HoldCubes (GameObject obj, Type script)
	{
		object added = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(obj, null);
		foreach (string colour in colours)
		{
			script.GetField(colour + "Cube").SetValue(added, Find(colour + "Cube"));
		}
	}

	public static GameObject Find (string name)
	{
		return Host.objects.Find(obj => obj.name == name);
	}
}
