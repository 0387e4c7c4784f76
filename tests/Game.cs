using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene and clock are static, as Unity's are.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A run of one of the example's levels, played through the example's own lines, with a save
/// folder of its own. Restart starts the level again on the same saves. No script may throw.
/// </summary>
public sealed class Game : IDisposable
{
	readonly string saves = Path.Combine(Path.GetTempPath(), "hauntedhouse-test-" + Guid.NewGuid());
	readonly string level;

	public Game(string level)
	{
		this.level = level;
		Environment.SetEnvironmentVariable("HAUNTEDHOUSE_SAVES", saves);
		Restart();
	}

	/// <summary>The intro with its text hidden and clicks counting.</summary>
	public static Game Intro()
	{
		Game game = new Game("intro");
		game.Do("press HIDEINTRO", "wait 0.5");
		return game;
	}

	public void Restart()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.LoadLevel(level);
		Engine.Frame();
	}

	public string Do(params string[] lines)
	{
		string status = null;
		foreach (string line in lines) status = Player.Do(line);
		return status;
	}

	public globalvars global { get { return GameObject.Find("Main Camera").GetComponent<globalvars>(); } }
	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static Vector3 Place(string name) { return Find(name).transform.position; }
	public static Vector3 Turn(string name) { return Find(name).transform.eulerAngles; }
	public static int Said(string line) { return Engine.log.Count(l => l == line); }
	public static string Message { get { return Find("itemtext").GetComponent<GUIText>().text; } }
	public bool Saved(string key, string value) { return File.ReadAllLines(Path.Combine(saves, "saves.txt")).Contains(key + "=" + value); }

	public void Dispose()
	{
		Assert.DoesNotContain(Engine.log, line => line.StartsWith("exception"));
		if (Directory.Exists(saves)) Directory.Delete(saves, true);
	}
}
