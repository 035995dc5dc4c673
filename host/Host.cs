// The host: does the Unity player's part for the scripts under src/ (Unity itself is not rebuilt).
// It lays out the levels in code in place of the scene files, runs the frames and takes typed commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Each frame advances 0.02 seconds before scaling, so one second of game time at
	/// Time.timeScale 1 takes 50 frames.
	/// </summary>
	const float frame = 0.02f;

	/// <summary>
	/// Commands are read from standard input until input ends or a script calls Application.Quit,
	/// which sets Engine.quit and ends the loop before the next line is read.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Command(line);
	}

	// A fresh start of the game: nothing saved, time running, level 0.
	public static void Start()
	{
		// Clearing saved values, time scale and the quit flag makes Start repeatable, so a second
		// call inherits no saves, no timeScale left at 0 and no earlier quit.
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Engine.quit = false;
		// Engine.Load calls layout, so layout must be set before the first Load.
		Engine.layout = Layout;
		Engine.Load("0");
		// Two frames let every script of level 0 run Start and at least one Update before the
		// first command.
		Frames(2);
	}

	public static void Command(string line)
	{
		string[] w = line.Trim().Split(' ');
		// rest keeps inner spaces, so names such as "text_not enough money" still work; an empty
		// line leaves w[0] empty and falls to the help text.
		string rest = line.Trim().Substring(w[0].Length).Trim();
		switch (w[0])
		{
			case "click":
				GameObject button = Found(rest);
				if (button == null) return;
				// These messages act out a pointer entering, releasing over and leaving the
				// button, with one frame after each so Update and coroutines see every state.
				foreach (string message in new[] { "OnMouseEnter", "OnMouseUp", "OnMouseExit" })
				{
					button.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
					Frames(1);
				}
				break;
			case "swipe":
				float[] p = w.Skip(1).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
				Input.mousePosition = new Vector3(p[0], p[1], 0);
				Frames(1);
				// Each button state lasts exactly one frame, so GetButtonDown and GetButtonUp read
				// true once: down at (X1, Y1), up at (X2, Y2).
				Input.buttonDown = "Fire1";
				Frames(1);
				Input.buttonDown = null;
				Input.mousePosition = new Vector3(p[2], p[3], 0);
				Frames(1);
				Input.buttonUp = "Fire1";
				Frames(1);
				Input.buttonUp = null;
				break;
			case "enter":
			case "exit":
				GameObject trigger = Found(w[1]);
				// The other object is the last active object with that exact name, and its
				// Collider, which may be null, is what the trigger receives.
				GameObject other = Engine.Everything().LastOrDefault(g => g.active && g.name == w[2]);
				if (trigger != null && other != null)
					trigger.SendMessage(w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
				break;
			case "send":
				// The message is the last word and the name is everything before it, so the name
				// may contain spaces.
				GameObject receiver = Found(rest.Substring(0, rest.LastIndexOf(' ')));
				if (receiver != null) receiver.SendMessage(w[w.Length - 1]);
				break;
			case "wait":
				float seconds = float.Parse(rest, CultureInfo.InvariantCulture);
				// t counts game time, so "wait 1" at timeScale 1 runs 50 frames; at timeScale 0 no
				// frame runs, since t would never grow.
				for (float t = 0; t < seconds && Time.timeScale > 0 && !Engine.quit; t += frame * Time.timeScale)
					Engine.Frame(frame);
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("commands: click NAME, swipe X1 Y1 X2 Y2, enter TRIGGER OTHER, exit TRIGGER OTHER, send NAME MESSAGE, wait SECONDS, show");
				break;
		}
		// Every command, including show and unknown ones, ends with three frames, so a level load
		// it triggers happens before the next command.
		Frames(3);
	}

	static GameObject Found(string name)
	{
		GameObject go = GameObject.Find(name);
		// Only active objects are found, so a hidden button or one under a hidden parent prints
		// this notice and the command does nothing.
		if (go == null) Console.WriteLine("no active object " + name);
		return go;
	}

	static void Frames(int count)
	{
		// No frame runs once quit is set.
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame(frame);
	}

	// The screen: each active object, with what it shows.
	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevelName);
		// active includes the parents, so children of a hidden window are left out.
		foreach (GameObject go in Engine.Everything().Where(g => g.active))
		{
			string line = go.path;
			if (go.GetComponent<GUITexture>() != null) line += " texture=" + go.GetComponent<GUITexture>().texture?.name;
			if (go.GetComponent<GUIText>() != null) line += " text=\"" + go.GetComponent<GUIText>().text + "\"";
			if (go.GetComponent<TextMesh>() != null) line += " text=\"" + go.GetComponent<TextMesh>().text + "\"";
			if (go.renderer != null) line += " material=" + go.renderer.material?.name + " at " + go.transform.position;
			// A clip is listed while its time is unused; Levels gives each clip 0.5 seconds of
			// scaled time.
			if (go.animation != null) line += string.Concat(go.animation.clips.Keys.Where(go.animation.IsPlaying).Select(c => " playing=\"" + c + "\""));
			if (go.GetComponent<AudioSource>() != null && go.GetComponent<AudioSource>().isPlaying) line += " music";
			Console.WriteLine(line);
		}
	}

	// Level 0 is "MAIN_menu" and level 1 "GamePlay 1", as the scripts load them by either.
	static void Layout(string level)
	{
		int index;
		// Any other number is out of range and throws; an unknown name lays out nothing but still
		// becomes loadedLevelName.
		if (int.TryParse(level, out index)) level = new[] { "MAIN_menu", "GamePlay 1" }[index];
		Application.loadedLevelName = level;
		switch (level)
		{
			case "MAIN_menu": Levels.MainMenu(); break;
			case "GamePlay 1": Levels.GamePlay(); break;
			case "Select_player_mode": Levels.PlayerMode(); break;
			case "Select_scene": Levels.Shop(); break;
		}
	}
}
