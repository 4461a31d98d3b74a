// The host's part of the start: the main menu level as the editor's level holds it (fields set as
// the inspector would, blank placeholder art), run by the engine stand-in's frame loop. Each line of
// standard input is one event; after each, what the screen shows is printed.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	private static int logShown;

	public static int Main()
	{
		World.Reset();
		World.BuildLevels.AddRange(new string[] { "MainMenuUI", "StoryIntro", "Town" });
		World.RegisterLevel("MainMenuUI", MainMenuLevel.Build);
		World.LoadLevel("MainMenuUI");
		World.Frames(2);
		Show("start");
		string line;
		while (!World.QuitRequested && (line = Console.ReadLine()) != null) {
			string[] w = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#"))
				continue;
			switch (w[0]) {
			case "click":
				World.Click(Number(w[1]), Number(w[2]));
				World.Frames(2);
				break;
			case "move":
				World.MoveMouse(Number(w[1]), Number(w[2]));
				World.Frames(2);
				break;
			case "hold":
				int frames = w.Length > 2 ? (int)Number(w[w.Length - 1]) : 1;
				string button = string.Join(" ", w, 1, w.Length > 2 ? w.Length - 2 : 1);
				World.Hold(button, frames);
				World.Frames(frames + 1);
				break;
			case "wait":
				World.Run(Number(w[1]));
				break;
			default:
				Console.WriteLine("? events: click X Y | move X Y | hold BUTTON FRAMES | wait SECONDS");
				continue;
			}
			Show(line.Trim());
		}
		if (World.QuitRequested)
			Console.WriteLine("the game quit");
		return 0;
	}

	private static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	private static void Show(string what)
	{
		Console.WriteLine("== " + what + " (level " + World.LoadedLevel + ", " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s)");
		for (; logShown < World.Log.Count; logShown++)
			if (World.Log[logShown].StartsWith("level loaded"))
				Console.WriteLine("  " + World.Log[logShown]);
		foreach (GUIDrawn d in GUI.Drawn)
			Console.WriteLine("  " + d);
		foreach (GUIText t in (GUIText[])UnityEngine.Object.FindObjectsOfType(typeof(GUIText)))
			if (t.enabled && t.text != "")
				Console.WriteLine("  GUIText " + t.name + " \"" + t.text + "\"");
	}
}
