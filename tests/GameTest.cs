using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as the start program does, in a save folder of its own.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest() { Commands.Start(1280, dataPath); }

	public void Dispose()
	{
		Engine.Clear();
		if (Directory.Exists(dataPath))
			Directory.Delete(dataPath, true);
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Commands.Execute(line);
	}

	/// <summary>What the game prints while the commands run.</summary>
	protected static string Output(params string[] lines)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			Do(lines);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	protected static Player P { get { return Player.GetInstance(); } }

	protected static GameObject Obj(string name) { return Engine.AllObjects().First(go => go.name == name); }

	protected static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }

	protected static bool Shown(string name) { return Obj(name).transform.localScale.x != 0; }

	protected static float Y(string name) { return Obj(name).transform.localPosition.y; }

	protected static string Text(string name) { return Get<UILabel>(name).text; }

	protected static string SpriteName(string name) { return Get<UISprite>(name).spriteName; }

	/// <summary>What a new GameDataManager reads from the save file.</summary>
	protected static GameData Saved()
	{
		GameObject probe = new GameObject("probe");
		GameData data = probe.AddComponent<GameDataManager>().gameData;
		UnityEngine.Object.Destroy(probe);
		return data;
	}

	/// <summary>Changes the save file, then starts the program again.</summary>
	protected void Restart(Action<GameData> change = null, int width = 1280)
	{
		GameObject probe = new GameObject("probe");
		GameDataManager manager = probe.AddComponent<GameDataManager>();
		if (change != null)
			change(manager.gameData);
		manager.Save();
		Commands.Start(width, dataPath);
	}
}
