// Does the engine's part for the scripts in src/: builds each scene's objects, runs frames, and turns
// typed commands into button clicks and collisions.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console player: starts at the main menu and reads one command a line.
/// </summary>
public static class Player
{
	/// <summary>
	/// A typed line equal to one of these names is sent, as a message of that name, to every object
	/// in the scene; any other line that is not "wait N" or "hit" only reprints the scene.
	/// </summary>
	private static readonly string[] buttons = new string[] { "game", "leaderboard", "exit", "menu", "retry", "back" };

	/// <summary>
	/// Objects that have already had Start in the current level; HashSet.Add returns true only the
	/// first time an active object is seen, so each gets Start once.
	/// </summary>
	private static readonly HashSet<GameObject> started = new HashSet<GameObject>();

	/// <summary>
	/// The Application.levelsLoaded count last built; a different count means a level was loaded
	/// since.
	/// </summary>
	private static int built;

	public static void Main()
	{
		Player.Launch();
		string line;
		// Ends at end of input, or once Application.Quit has set the quit flag.
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			Player.Command(line);
		}
	}

	public static void Launch()
	{
		// Resetting the clock before the load sets Time.levelStart to 0, and it clears the quit
		// flag so that Launch can be called again in the same process.
		Time.time = 0f;
		Application.quit = false;
		Application.LoadLevelAsync("main");
		Player.Frame();
		Player.Print();
	}

	// Carries out one typed command and prints the scene; false once the game has quit.
	public static bool Command(string line)
	{
		float seconds;
		// Parsed with the invariant culture, so "wait 2.5" means two and a half seconds on any
		// machine; an unparsable number runs no frame and only prints.
		if (line.StartsWith("wait ") && float.TryParse(line.Substring(5), CultureInfo.InvariantCulture, out seconds))
		{
			Time.time += seconds;
			Player.Frame();
		}
		else if (line == "hit")
		{
			// Takes the first active Points-tagged object; with no ball or no such point left, no
			// frame runs.
			GameObject ball = GameObject.scene.Find((GameObject obj) => obj.name == "ball");
			GameObject[] points = GameObject.FindGameObjectsWithTag("Points");
			if (ball != null && points.Length > 0)
			{
				ball.SendMessage("OnCollisionEnter", new Collision(points[0]));
				Player.Frame();
			}
		}
		else if (Array.IndexOf(Player.buttons, line) >= 0)
		{
			// A snapshot, because a handler that loads a level destroys objects and removes them
			// from the list being walked.
			foreach (GameObject obj in GameObject.scene.ToArray())
			{
				obj.SendMessage(line);
			}
			Player.Frame();
		}
		Player.Print();
		return !Application.quit;
	}

	// Start on the objects not started yet, then Update on each; a level loaded meanwhile is built and
	// gets its first frame.
	private static void Frame()
	{
		// Runs again while a Start or Update loaded another level, so the new level is built and
		// gets its first frame before returning.
		do
		{
			if (Player.built != Application.levelsLoaded)
			{
				Player.built = Application.levelsLoaded;
				Player.started.Clear();
				Player.Build(Application.loadedLevelName);
			}
			foreach (string message in new string[] { "Start", "Update" })
			{
				foreach (GameObject obj in GameObject.scene.ToArray())
				{
					// The bool conversion skips objects destroyed earlier in this frame; inactive
					// objects get neither message and get Start later, once activated.
					if (obj && obj.activeSelf && (message == "Update" || Player.started.Add(obj)))
					{
						obj.SendMessage(message);
					}
				}
			}
		}
		while (Player.built != Application.levelsLoaded);
	}

	private static void Build(string level)
	{
		// Every level gets a 770x1100 canvas.
		GameObject canvas = Player.Make<RectTransform>("canvas");
		canvas.GetComponent<RectTransform>().sizeDelta = new Vector2(770f, 1100f);
		if (level == "main")
		{
			// AddComponent has already called Awake and OnEnable, so these fields are set only by
			// the time Start runs in Frame.
			resize background = Player.Make<RectTransform>("background").AddComponent<resize>();
			background.canvase = canvas;
			background.background = true;
			resize play = Player.Make<RectTransform>("play").AddComponent<resize>();
			play.canvase = canvas;
			play.button = true;
			// Hidden objects are not printed and get no Start or Update until activated.
			new GameObject("menu").AddComponent<applicationloader>().black = Player.Hidden("black");
		}
		else if (level == "scene")
		{
			GameObject ball = Player.Make<Rigidbody>("ball");
			collision script = ball.AddComponent<collision>();
			script.field = Player.Make<Text>("time");
			script.field1 = Player.Make<Text>("time1");
			script.loading = Player.Hidden("loading");
			for (int i = 0; i < 3; i++)
			{
				new GameObject("point").tag = "Points";
			}
		}
		else if (level == "stats")
		{
			Player.Make<Text>("current").AddComponent<gettext>().high = Player.Hidden("new best");
			new GameObject("buttons").AddComponent<scriptins>().loading = Player.Hidden("loading");
		}
		else if (level == "leaderboard")
		{
			Player.Make<RectTransform>("panel").AddComponent<reiszing>().canvas = canvas;
			Player.Make<Text>("best").AddComponent<allotment>();
			new GameObject("back").AddComponent<application1>();
		}
	}

	private static GameObject Make<T>(string name) where T : Component, new()
	{
		GameObject obj = new GameObject(name);
		obj.AddComponent<T>();
		return obj;
	}

	private static GameObject Hidden(string name)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}

	private static void Print()
	{
		// An object named "best" with the text 4 Seconds on the leaderboard prints as leaderboard:
		// best "4 Seconds"; a RectTransform adds its size, as in main: play 160x100.
		foreach (GameObject obj in GameObject.scene)
		{
			if (obj.activeSelf)
			{
				string line = Application.loadedLevelName + ": " + obj.name;
				Text text = obj.GetComponent<Text>();
				RectTransform rect = obj.GetComponent<RectTransform>();
				if (text != null)
				{
					line += " \"" + text.text + "\"";
				}
				if (rect != null)
				{
					line += " " + rect.sizeDelta.x + "x" + rect.sizeDelta.y;
				}
				Console.WriteLine(line);
			}
		}
	}
}
