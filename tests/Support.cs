using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh install on the stand-in engine, with the example's scene builders.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Host.Echo = false;
		Scenes.Install();
		mdManager.AD = 1;
		mdManager.BOUGHT = "";
		mdManager.GOLD = 0;
		mdManager.UPGRADE_20attempts = 0;
		mdManager.UPGRADE_Speed = 0;
		mdManager.UPGRADE_Slow = 0;
	}

	/// <summary>START loads, then a tap on new game: on a first launch, progress as INITIATENEWGAME writes it, on the story screen.</summary>
	protected static void NewGame()
	{
		Host.Load("START");
		Host.Frame();
		Scenes.Tap("buttonStartNewGame");
		Host.Frame();
	}

	/// <summary>Starts level n (open) after a new game, as loaded from level select (its first load).</summary>
	protected static void StartLevel(int level, string status = "available", System.Action scene = null)
	{
		NewGame();
		PlayerPrefs.SetString("lvl" + level + "Status", status);
		Host.Load("scene" + level + "g");
		scene?.Invoke();
		Host.Frames(2);
	}

	/// <summary>Taps away the first-load zoom, so the ball may play.</summary>
	protected static void ZoomIn()
	{
		Host.Seconds(2.5f);
		Host.Tap(400, 400);
		Host.Seconds(1.5f);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static Transform Ball
	{
		get { return Find("ball_Main").transform; }
	}

	protected static int Count(string name)
	{
		return Host.Objects().Count(o => o.name == name);
	}

	protected static void Near(float expected, float actual, float within = 0.05f)
	{
		Assert.InRange(actual, expected - within, expected + within);
	}
}
