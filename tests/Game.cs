// Runs the game's scene as the start builds it, through the start's own commands.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	// What the run reported: sounds, objects created and destroyed, the log.
	public static readonly List<string> Said = new List<string>();

	static Game() { Engine.Said += Said.Add; }

	// A new game (no saved data), first-run window closed, in the English scene unless told otherwise.
	public static void New(int level = 1, System.Action before = null)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("START", 1);
		Start(level, before);
	}

	// A new run of the scene with whatever is saved; "before" runs before its first frame.
	public static void Start(int level = 1, System.Action before = null)
	{
		Said.Clear();
		SceneBuilder.Build(level);
		before?.Invoke();
		Run("wait 1");
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands) Program.Execute(command);
		Assert.DoesNotContain(Said, line => line.StartsWith("error"));
	}

	public static GameObject Find(string name) { return Engine.Find(name); }
	public static bool Shown(string name) { return Engine.Find(name).activeSelf; }
	public static string Text(string name) { return Engine.Find(name).GetComponent<TextMesh>().text; }
	public static Color TextColour(string name) { return Engine.Find(name).GetComponent<TextMesh>().color; }
	public static Color Colour(string name) { return Engine.Find(name).GetComponent<Renderer>().material.color; }
}
