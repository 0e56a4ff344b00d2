using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game keeps static state (Store.Counter, LevelSelection.LevelNo, PlayerPrefs, Time.timeScale).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved progress, time at 1 and the scenes registered as the start
/// registers them, then types the player's commands.
/// </summary>
public abstract class Game
{
	protected Game()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Application.quitting = false;
		UnityPlayer.RegisterScenes();
	}

	protected static void Open(string scene)
	{
		SceneManager.LoadScene(scene);
		SceneManager.RunFrames(1);
	}

	protected static void Type(params string[] lines)
	{
		foreach (string line in lines)
			UnityPlayer.Command(line);
	}

	/// <summary>
	/// What the commands print on standard output.
	/// </summary>
	protected static string Printed(params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			Type(lines);
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	protected static GameObject Find(string name)
	{
		return SceneManager.objects.Find(o => o.name == name);
	}

	protected static bool Shown(string name)
	{
		return Find(name).activeSelf;
	}

	protected static string Scene
	{
		get { return SceneManager.buildSettings[SceneManager.sceneIndex].name; }
	}
}
