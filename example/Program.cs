// The start: plays one short session on the stand-in engine, as a player would, and prints what
// the game does. It builds each scene (Scenes.cs), then only taps, steps frames and reads the
// game's own state.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays one scripted session as a player would. Main registers the scene builders and loads START,
/// then alternates taps with frame steps. After each step it prints the loaded level, saved
/// preferences and object state. Taps on named buttons go through Scenes.Tap, which aims at the
/// object's screen point, while taps inside a level use raw pixels. PlayLevel takes one level from
/// load to exit; it is used for level 1 after the tutorial and for level 2 after continue, and its
/// fixed waits set when each state is read.
/// </summary>
static class Program
{
	static void Say(string line)
	{
		Console.WriteLine("== " + line);
	}

	static void Prefs(params string[] keys)
	{
		// A key whose string value is empty is printed as its int instead, so string and int
		// preferences share one line.
		Say(string.Join(", ", keys.Select(k => k + "=" + (PlayerPrefs.GetString(k) != "" ? PlayerPrefs.GetString(k) : PlayerPrefs.GetInt(k).ToString()))));
	}

	static void Main()
	{
		Scenes.Install();
		Host.Load("START");
		Host.Frames(2);
		Say("first launch on " + Application.loadedLevelName);
		Prefs("PLAYED", "lvl1Status", "lvl2Status", "lvl22Status", "SOUND_ON");
		Say("BGMusic playing: " + GameObject.Find("BGMusic").audio.isPlaying + ", continue button alpha " + GameObject.Find("startContinue").guiTexture.color.a);

		Say("tap new game");
		Scenes.Tap("buttonStartNewGame");
		// The load happened at the end of the tap's second frame; this extra frame lets the new
		// level's scripts run Awake, Start and a first Update.
		Host.Frame();
		Say("level: " + Application.loadedLevelName);
		Prefs("PLAYED", "lvl1Status", "lvl2Status", "POINTS");

		Say("tap the story");
		Scenes.Tap("story");
		Host.Frame();
		Say("level: " + Application.loadedLevelName);

		Say("tap locked level 3, then level 1");
		Scenes.Tap("b3");
		// Scenes.Tap already stepped two frames, and loads finish at the end of a frame, so a load
		// caused by the locked button would already show in this name.
		Say("level: " + Application.loadedLevelName);
		Scenes.Tap("b1");
		Host.Frame();
		Say("level: " + Application.loadedLevelName);
		Scenes.Tap("tutorial");
		Host.Frame();
		PlayLevel();

		Say("tap continue on START");
		// The START builder makes the continue button with its touch script disabled, and the host
		// runs no Update of a disabled script, so the tap comes only after this wait.
		Host.Seconds(1.1f);
		Scenes.Tap("startContinue");
		Host.Frame();
		Say("level: " + Application.loadedLevelName + "; buttons: " + Scenes.Overlays(1) + " | " + Scenes.Overlays(2) + " | " + Scenes.Overlays(3));
		Say("tap level 3 (locked), then level 2");
		Scenes.Tap("b3");
		Say("level: " + Application.loadedLevelName);
		Scenes.Tap("b2");
		Host.Frame();
		PlayLevel();

		Host.Seconds(1.1f);
		Scenes.Tap("startContinue");
		Host.Frame();
		Say("level: " + Application.loadedLevelName + "; buttons: " + Scenes.Overlays(1) + " | " + Scenes.Overlays(2) + " | " + Scenes.Overlays(3));
		Say("ad calls: " + string.Join(", ", AdunionUnityIns.Instance.Calls));
	}

	/// <summary>Zooms back in after the first-load zoom, pushes the ball into the finish box, waits for the finish, then leaves for START.</summary>
	static void PlayLevel()
	{
		Say("level: " + Application.loadedLevelName + " (LEVEL " + PlayerPrefs.GetInt("LEVEL") + ")");
		// Two frames let the level's scripts run Awake, Start and Update before the preferences
		// are read.
		Host.Frames(2);
		Prefs("STARS", "ATTEMPTS", "attempts" + PlayerPrefs.GetInt("LEVEL"));
		Host.Seconds(2.5f);
		Say("camera zoomed out at " + GameObject.Find("camera_Main").transform.position + "; tap to zoom in");
		// Pixel (400, 400) on the 800 by 480 screen is the horizontal centre near the top, since y
		// counts from the bottom.
		Host.Tap(400, 400);
		Host.Seconds(1.5f);
		Transform ball = GameObject.Find("ball_Main").transform;
		Say("camera at " + GameObject.Find("camera_Main").transform.position + "; ball at " + ball.position + "; tap the play area");
		Host.Tap(400, 200);
		Host.Seconds(4);
		Say("ball at " + ball.position + ", countdown shows " + Scenes.Shown("GUI_count"));
		Host.Seconds(3);
		Say("countdown shows " + Scenes.Shown("GUI_count"));
		Host.Seconds(11);
		Prefs("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status", "lvl" + (PlayerPrefs.GetInt("LEVEL") + 1) + "Status", "POINTS");
		// A jail ball counts as freed when its clone has dropped below y 5.4; the jail is built at
		// y 8.
		Say("camera at " + GameObject.Find("camera_Main").transform.position + "; jail balls freed: "
			+ Host.Objects().Count(o => o.name == "jailBall(Clone)" && o.transform.position.y < 5.4f) + " of "
			+ Host.Objects().Count(o => o.name == "jailBall(Clone)"));
		Say("results: attempts " + Scenes.Shown("GUI_digitAttempts0(Clone)") + ", saved " + Scenes.Shown("GUI_digitSaved1(Clone)") + " " + Scenes.Shown("GUI_digitSaved0(Clone)")
			+ ", title " + Scenes.Shown("finishTitle(Clone)"));
		Say("tap the exit button");
		Scenes.Tap("button_ExitAllLevels");
		Host.Frame();
		Say("level: " + Application.loadedLevelName);
	}
}
