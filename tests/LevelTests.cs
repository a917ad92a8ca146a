/*
 * Drives whole levels through the Host frame loop and checks what the level scripts leave behind:
 * PlayerPrefs progress keys (STARS, ATTEMPTS, attemptsN, lvlNStatus, POINTS), object positions,
 * texture names and the loaded level name. Each test starts from NewGame or StartLevel from the
 * GameTest base, seeds PlayerPrefs such as a level's status string and attempt count, and loads a
 * scene such as scene2g. Time then advances with Host.Frames or Host.Seconds, and taps, touches,
 * clicks or keys are fed between those steps. After a load the tests always run frames before
 * reading values. The expected numbers in the theories are worked budgets and medal tables, traced
 * in the comments below.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 6 to 9: a level's start, play, restart and finish, and the rules they rest on.</summary>
public class LevelTests : GameTest
{
	/// <summary>
	/// Two frames after loading scene2g the level has saved itself as LEVEL 2, counted attempt 1
	/// and set STARS to 8, which is the 9 an "available" level allows less this attempt. With
	/// POINTS at 50 it also reports UPGRADE_Jump 3 and spawns the speed button but not the slow
	/// one.
	/// </summary>
	[Fact]
	public void Job6_LevelStartCountsTheAttemptSpawnsAndZoomsOutOnFirstLoad()
	{
		NewGame();
		PlayerPrefs.SetString("lvl2Status", "available");
		PlayerPrefs.SetInt("POINTS", 50);
		Host.Load("scene2g");
		Host.Frames(2);
		Assert.Equal(2, PlayerPrefs.GetInt("LEVEL"));
		Assert.Equal(1, PlayerPrefs.GetInt("attempts2"));
		Assert.Equal(8, PlayerPrefs.GetInt("STARS"));
		Assert.Equal(3, PlayerPrefs.GetInt("UPGRADE_Jump"));
		foreach (string spawned in new[] { "particleBallTail(Clone)", "particleBallJump(Clone)", "MusicPlayFinish(Clone)", "button_Sound(Clone)", "particlesSaveUs(Clone)", "particlesThankYou(Clone)", "GUI_buttonSpeed(Clone)" })
			Assert.Equal(1, Count(spawned));
		Assert.Equal(0, Count("GUI_buttonSlow(Clone)"));
		// On a first load the camera starts zoomed out: 2.5 s on, it sits near x 60.
		Host.Seconds(2.5f);
		Near(60, Find("camera_Main").transform.position.x);
		// A tap at (400, 400) zooms back in, and 1.5 s later the camera rests 5 units ahead of the
		// ball; only after that does a tap at (400, 200) push the ball.
		Host.Tap(400, 400);
		Host.Seconds(1.5f);
		Near(Ball.position.x + 5, Find("camera_Main").transform.position.x);
		Host.Tap(400, 200);
		Assert.True(Ball.GetComponent<Rigidbody>().velocity.x > 0);
	}

	/// <summary>
	/// The expected STARS is the medal's budget less the attempts including the one this load
	/// counts: 9 for available, 6 for bronze, 3 for silver, 100 for gold. For example silver with 1
	/// earlier attempt gives 3 - (1 + 1) = 1, and gold with 5 gives 100 - 6 = 94.
	/// </summary>
	[Theory]
	[InlineData("available", 0, 9 - 1)]
	[InlineData("bronze", 0, 6 - 1)]
	[InlineData("silver", 1, 3 - 2)]
	[InlineData("gold", 5, 100 - 6)]
	public void StarsBudgetComesFromTheMedalLessTheAttempts(string status, int attemptsBefore, int stars)
	{
		NewGame();
		PlayerPrefs.SetString("lvl3Status", status);
		PlayerPrefs.SetInt("attempts3", attemptsBefore);
		Host.Load("scene3g");
		Host.Frames(2);
		Assert.Equal(stars, PlayerPrefs.GetInt("STARS"));
		Assert.Equal("scene3g", Application.loadedLevelName);
	}

	/// <summary>
	/// 8 earlier attempts on an available level leave 9 - 9 = 0 stars, so the load is sent on to
	/// 0Stars. The level's attempts reset to 0, the level becomes unavailable, and the level below
	/// drops from gold back to available.
	/// </summary>
	[Fact]
	public void NoStarsLeftLocksTheLastOpenedLevelAndLoads0Stars()
	{
		NewGame();
		PlayerPrefs.SetString("lvl2Status", "gold");
		PlayerPrefs.SetString("lvl3Status", "available");
		PlayerPrefs.SetInt("attempts3", 8);
		Host.Load("scene3g");
		Host.Frames(2);
		Assert.Equal("0Stars", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("attempts3"));
		Assert.Equal("unavailable", PlayerPrefs.GetString("lvl3Status"));
		Assert.Equal("available", PlayerPrefs.GetString("lvl2Status"));
	}

	/// <summary>
	/// With UPGRADE_20attempts set, an available level's first load gives 20 stars instead of 8.
	/// </summary>
	[Fact]
	public void TwentyAttemptsUpgradeRaisesTheBudget()
	{
		NewGame();
		mdManager.UPGRADE_20attempts = 1;
		PlayerPrefs.SetString("lvl2Status", "available");
		Host.Load("scene2g");
		Host.Frames(2);
		Assert.Equal(20, PlayerPrefs.GetInt("STARS"));
	}

	/// <summary>
	/// lvl2FirstLoad at -1 marks a later visit: ATTEMPTS still rises (4 to 5), the first-zoom cover
	/// is parked off screen at x -5, and the camera already trails the ball so one tap plays at
	/// once.
	/// </summary>
	[Fact]
	public void LaterLoadSkipsTheZoomCountsTheAttemptAndLetsTheBallPlay()
	{
		NewGame();
		PlayerPrefs.SetString("lvl2Status", "available");
		PlayerPrefs.SetInt("lvl2FirstLoad", -1);
		PlayerPrefs.SetInt("ATTEMPTS", 4);
		Host.Load("scene2g");
		Host.Frames(2);
		Assert.Equal(5, PlayerPrefs.GetInt("ATTEMPTS"));
		Assert.Equal(-5, Find("GUI_FirstZoom").transform.position.x);
		Host.Tap(400, 200);
		Assert.True(Ball.GetComponent<Rigidbody>().velocity.x > 0);
		Near(Ball.position.x + 5, Find("camera_Main").transform.position.x);
	}

	/// <summary>
	/// The first tap from the start spot gives about 6 units/s of push. Velocity is zeroed before
	/// each later check, so a 0 there means no push was given.
	/// </summary>
	[Fact]
	public void Job7_TapOnThePlayAreaPushesTheBallOnlyInsideItsStartRange()
	{
		StartLevel(2);
		ZoomIn();
		Rigidbody body = Ball.GetComponent<Rigidbody>();
		Host.Tap(400, 200);
		Near(6, body.velocity.x, 0.1f);
		Ball.position = new Vector3(50, 6, 0);
		body.velocity = Vector3.zero;
		// With the ball at x 50, outside its start range, a tap does nothing.
		Host.Tap(400, 200);
		Assert.Equal(0, body.velocity.x);
		Host.Tap(400, 60);
		// A low tap at y 60 does not push either, even with the ball back near its start at x
		// 25.8.
		Ball.position = new Vector3(25.8f, 6, 0);
		Host.Tap(400, 60);
		Assert.Equal(0, body.velocity.x);
		Ball.position = new Vector3(50, 6, 0);
		// A touch that begins at y 200 while the ball is at x 50 and ends at y 60 gives no push,
		// even after the ball returns to the start for two frames.
		Host.Touch(TouchPhase.Began, 400, 200);
		Host.Frame();
		Host.Touch(TouchPhase.Ended, 400, 60);
		Host.Frame();
		Ball.position = new Vector3(25.8f, 6, 0);
		Host.Frames(2);
		Assert.Equal(0, body.velocity.x);
	}

	[Fact]
	public void JumpNeedsTheUpgradeAndJumpsLeft()
	{
		NewGame();
		PlayerPrefs.SetString("lvl2Status", "available");
		PlayerPrefs.SetString("lvl1Status", "gold");
		PlayerPrefs.SetInt("POINTS", 20);
		Host.Load("scene2g");
		// The jump flag is set on the ball's pushBall before the first frames run.
		Find("ball_Main").GetComponent<pushBall>().flagUPGRADE_Jump = true;
		Host.Frames(2);
		ZoomIn();
		Rigidbody body = Ball.GetComponent<Rigidbody>();
		// From (60, 1) a tap jumps: up and back in x. The same tap from the same spot then gives
		// no upward speed, because the jumps are used up.
		Ball.position = new Vector3(60, 1, 0);
		Host.Tap(400, 200);
		Assert.True(body.velocity.y > 0 && body.velocity.x < 0);
		body.velocity = Vector3.zero;
		Ball.position = new Vector3(60, 1, 0);
		Host.Tap(400, 200);
		Assert.Equal(0, body.velocity.y);
	}

	/// <summary>
	/// With POINTS 60 both speed and slow buttons exist. Tapping speed pushes the ball, swaps in
	/// the spent texture at alpha 0.1 and emits 15 particles. The slow button emits its own 15, and
	/// a second speed tap adds none, so the charge is spent once.
	/// </summary>
	[Fact]
	public void SpeedButtonSpendsItsChargeAndPushesTheBall()
	{
		NewGame();
		PlayerPrefs.SetString("lvl2Status", "available");
		PlayerPrefs.SetInt("POINTS", 60);
		Host.Load("scene2g");
		Host.Frames(3);
		ZoomIn();
		GameObject speed = Find("GUI_buttonSpeed(Clone)");
		Scenes.Tap("GUI_buttonSpeed(Clone)");
		Host.Frame();
		Assert.True(Ball.GetComponent<Rigidbody>().velocity.x > 0);
		Assert.Equal("GUI_buttonSpeedMax", speed.guiTexture.texture.name);
		Near(0.1f, speed.guiTexture.color.a);
		Assert.Equal(15, Find("particleBallSpeed(Clone)").GetComponent<ParticleSystem>().emitted);
		Scenes.Tap("GUI_buttonSlow(Clone)");
		Assert.Equal(15, Find("particleBallSlow(Clone)").GetComponent<ParticleSystem>().emitted);
		Scenes.Tap("GUI_buttonSpeed(Clone)");
		Assert.Equal(15, Find("particleBallSpeed(Clone)").GetComponent<ParticleSystem>().emitted);
	}

	/// <summary>
	/// While zoomed out by the button, the button is disabled and a tap at (400, 200) does not move
	/// the ball. A tap at (400, 400) zooms back in, re-enables the button and restores its
	/// button_Zoom_T texture.
	/// </summary>
	[Fact]
	public void ZoomButtonZoomsOutAndTheCoverZoomsBackIn()
	{
		StartLevel(2);
		ZoomIn();
		Transform camera = Find("camera_Main").transform;
		Scenes.Tap("button_Zoom");
		Host.Seconds(1.2f);
		Near(60, camera.position.x);
		Assert.False(Find("button_Zoom").GetComponent<inputTouchGameButtons>().enabled);
		Host.Tap(400, 200);
		Assert.Equal(0, Ball.GetComponent<Rigidbody>().velocity.x);
		Host.Tap(400, 400);
		Host.Seconds(1.2f);
		Near(Ball.position.x + 5, camera.position.x);
		Assert.True(Find("button_Zoom").GetComponent<inputTouchGameButtons>().enabled);
		Assert.Equal("button_Zoom_T", Find("button_Zoom").guiTexture.texture.name);
	}

	[Fact]
	public void MouseZoomButtonTogglesTheCameraZoom()
	{
		StartLevel(2);
		ZoomIn();
		// The gui_Zoom button is built here with its two hover textures and given a frame before
		// the first click. After zooming out it shows ZIHover, the texture for the next click's
		// zoom in.
		Scenes.Gui("zoom", 0.5f, 0.1f).Add<gui_Zoom>(z => { z.butTexZIHover = Scenes.Tex("ZIHover"); z.butTexZOHover = Scenes.Tex("ZOHover"); });
		Host.Frame();
		Scenes.Click("zoom");
		Host.Seconds(1.2f);
		Near(60, Find("camera_Main").transform.position.x);
		Assert.Equal("ZIHover", Find("zoom").guiTexture.texture.name);
		Scenes.Click("zoom");
		Host.Seconds(1.2f);
		Near(Ball.position.x + 5, Find("camera_Main").transform.position.x);
	}

	/// <summary>
	/// Bodies without gravity keep the setup still. ball1 waits at x 31, ahead of the start, so the
	/// pushed ball reaches it and the camera settles at 31 + 5 within 1.
	/// </summary>
	[Fact]
	public void BallHittingBall1MovesTheCameraToIt()
	{
		StartLevel(2);
		GameObject ball1 = Scenes.Obj("ball1", 31, 6, 0).Add<Rigidbody>(r => r.useGravity = false).Add<Ball1Restart>().Add<lvl4Ball1Col>();
		GameObject ball2 = Scenes.Obj("ball2", 50, 6, 0).Add<Rigidbody>(r => r.useGravity = false);
		ZoomIn();
		Host.Tap(400, 200);
		Host.Seconds(4);
		Near(31 + 5, Find("camera_Main").transform.position.x, 1);
		// Dropping ball1 beside ball2 at x 50 makes the camera follow ball2 instead, to 5 ahead of
		// it.
		ball1.transform.position = new Vector3(49.5f, 6, 0);
		Host.Seconds(3.5f);
		Near(ball2.transform.position.x + 5, Find("camera_Main").transform.position.x, 0.5f);
	}

	/// <summary>
	/// The setup runs inside StartLevel, so the wall's layer and the three ay paths exist before
	/// the level's first frames. The swap window for the ball is set to x 100 to 300.
	/// </summary>
	[Fact]
	public void LayersSwapWithTheBall()
	{
		GameObject wall = null, bottom = null, middle = null, top = null;
		StartLevel(12, "available", () =>
		{
			wall = Find("wallNEW");
			wall.layer = 8;
			bottom = Scenes.Obj("pathLvl5").Add<ay>();
			middle = Scenes.Obj("PathLvl10").Add<ay>();
			top = Scenes.Obj("pathLvl10_2").Add<ay>();
			pushBall push = Find("ball_Main").GetComponent<pushBall>();
			push.flagChangeLayer = true;
			push.changeLayerX1 = 100;
			push.changeLayerX2 = 300;
		});
		// The wall drops to layer 0 with the ball at x 10 and returns to 8 at x 20.
		Ball.position = new Vector3(10, 6, 0);
		Host.Frame();
		Assert.Equal(0, wall.layer);
		Ball.position = new Vector3(20, 6, 0);
		Host.Frame();
		Assert.Equal(8, wall.layer);
		// Inside the window the ball's height picks the one path on layer 0: y 6 picks the bottom
		// path, y 15 the middle one and y 25 the top one. The wall is back on 0 there.
		Ball.position = new Vector3(150, 6, 0);
		Host.Frames(2);
		Assert.Equal(new[] { 0, 8, 8 }, new[] { bottom.layer, middle.layer, top.layer });
		Assert.Equal(0, wall.layer);
		Ball.position = new Vector3(150, 15, 0);
		Host.Frame();
		Assert.Equal(new[] { 8, 0, 8 }, new[] { bottom.layer, middle.layer, top.layer });
		Ball.position = new Vector3(170, 25, 0);
		Host.Frame();
		Assert.Equal(new[] { 8, 8, 0 }, new[] { bottom.layer, middle.layer, top.layer });
		Ball.position = new Vector3(150, 15, 0);
		Host.Frame();
		// After a restart the same height again picks the middle path, so the swap state does not
		// stick from before.
		Scenes.Tap("button_Restart");
		Host.Frames(2);
		Ball.position = new Vector3(150, 15, 0);
		Host.Frame();
		Assert.Equal(new[] { 8, 0, 8 }, new[] { bottom.layer, middle.layer, top.layer });
	}

	/// <summary>
	/// Each follower is placed and given its target before two warm-up frames; the fade message
	/// then runs for 10 frames.
	/// </summary>
	[Fact]
	public void FollowersTrackTheirTargets()
	{
		StartLevel(2);
		Transform ball = Ball;
		GameObject shadow = Scenes.Obj("shadow").Add<ballShadow>(s => s.myTransform = ball);
		GameObject light = Scenes.Obj("light").Add<lightFollow>(l => l.myTransform = ball);
		GameObject hearts = Scenes.Obj("hearts").Add<heartsMove>(h => h.parent = ball);
		GameObject under = Scenes.Obj("under").Add<myShadowMove>(h => h.parent = ball);
		GameObject fish = Scenes.Obj("fish", 649.99f).Add<fishNEW>();
		GameObject bob = Scenes.Obj("bob", 0, 10).Add<moveUpDown>(m => m.range = 1);
		GameObject fade = Scenes.Obj("fade").Add<Renderer>().Add<materialColor>();
		GameObject path = Scenes.Obj("path").Add<Renderer>(r => r.materials = new Material[7].Select(m => new Material()).ToArray()).Add<textureChangePath>();
		Host.Frames(2);
		fade.SendMessage("fade", 1);
		Host.Frames(10);
		Vector3 b = ball.position;
		// Expected offsets from the ball: the shadow 1.45 below, the light 6 up and 2 nearer in z,
		// and the hearts 1 along x and 1.5 back in z.
		Assert.Equal(new Vector3(b.x, b.y - 1.45f, b.z), shadow.transform.position);
		Assert.Equal(new Vector3(b.x, b.y + 6, b.z - 2), light.transform.position);
		Assert.Equal(new Vector3(b.x + 1, b.y, b.z + 1.5f), hearts.transform.position);
		Near(b.y - 0.5f + 0.1f, under.transform.position.y);
		// The fish gains about 0.05 a frame, so 649.99 + 0.5 = 650.49 within 0.6. The fade loses
		// about 0.018 alpha a frame, so 1 - 0.18 = 0.82.
		Near(649.99f + 0.05f * 10, fish.transform.position.x, 0.6f);
		Assert.True(bob.transform.position.y < 10 && bob.transform.position.y > 7);
		Near(1 - 0.018f * 10, fade.renderer.material.color.a, 0.02f);
		// Seven fresh materials let the path script set slot 6 to tile20.
		Assert.Equal("tile20", path.renderer.materials[6].mainTexture.name);
		Assert.Equal(ball.position.x - 0.5f, Find("particleBallTail(Clone)").transform.position.x);
	}

	/// <summary>
	/// From 8 stars a restart leaves 7 and counts a second attempt in both counters. The digit and
	/// a gold star show it, and the ball returns to its exact start point at rest.
	/// </summary>
	[Fact]
	public void Job8_RestartCostsAStarAndRespawnsTheBall()
	{
		StartLevel(2);
		ZoomIn();
		Host.Tap(400, 200);
		Host.Seconds(1);
		Scenes.Tap("button_Restart");
		Host.Frames(2);
		Assert.Equal(7, PlayerPrefs.GetInt("STARS"));
		Assert.Equal(2, PlayerPrefs.GetInt("ATTEMPTS"));
		Assert.Equal(2, PlayerPrefs.GetInt("attempts2"));
		Assert.Equal("digits7", Find("GUI_digit0").guiTexture.texture.name);
		Assert.Equal("starGold", Find("GUI_star").guiTexture.texture.name);
		Assert.Equal(new Vector3(25.82071f, 6, 0.028862f), Ball.position);
		Assert.Equal(0, Ball.GetComponent<Rigidbody>().velocity.x);
		// One more restart turns the star silver.
		Scenes.Tap("button_Restart");
		Assert.Equal("starSilver", Find("GUI_star").guiTexture.texture.name);
	}

	/// <summary>
	/// At STARS 1 a restart does not play on. It loads 0Stars, locks level 2 and reopens level 1.
	/// </summary>
	[Fact]
	public void RestartAtTheLastStarLocksTheLastLevelAndLoads0Stars()
	{
		StartLevel(2);
		ZoomIn();
		PlayerPrefs.SetInt("STARS", 1);
		Scenes.Tap("button_Restart");
		Host.Frame();
		Assert.Equal("0Stars", Application.loadedLevelName);
		Assert.Equal("unavailable", PlayerPrefs.GetString("lvl2Status"));
		Assert.Equal("available", PlayerPrefs.GetString("lvl1Status"));
	}

	[Fact]
	public void SceneLevelsRestartByClickOrRKeyDoesItsOwnStarCheck()
	{
		// The level's own scene is not built here; only a sceneLevels restart button is placed,
		// with LEVEL 4 and 3 stars.
		Host.Scenes.Clear();
		PlayerPrefs.SetInt("LEVEL", 4);
		PlayerPrefs.SetInt("STARS", 3);
		Scenes.Gui("restart", 0.5f, 0.5f).Add<sceneLevels>(s => s.thisIsRestartButton = true);
		Host.Frame();
		Scenes.Click("restart");
		Assert.Equal("scene4g", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("STARS"));
		// Each load removes the scene objects, so a fresh button is added before every press.
		Scenes.Gui("restart", 0.5f, 0.5f).Add<sceneLevels>(s => s.thisIsRestartButton = true);
		Host.Key(KeyCode.R);
		Assert.Equal(1, PlayerPrefs.GetInt("STARS"));
		Scenes.Gui("restart", 0.5f, 0.5f).Add<sceneLevels>(s => s.thisIsRestartButton = true);
		// At 1 star the R key loads 0Stars rather than scene4g.
		Host.Key(KeyCode.R);
		Assert.Equal("0Stars", Application.loadedLevelName);
	}

	[Fact]
	public void Job9_FinishSavesTheMedalShowsTheResultsAndFreesTheJail()
	{
		// The medal digit is added in the setup and shows "-" before any finish.
		StartLevel(2, "available", () => Scenes.Gui("GUI_digitMedal", 0.5f, 0.5f).Add<guiStarsNumbers>(d => d.thisIsPoints = true));
		Assert.Equal("-", Scenes.Shown("GUI_digitMedal"));
		ZoomIn();
		Host.Tap(400, 200);
		// 4 s after the push the ball is in the finish box: a cd countdown shows and the left
		// overlay comes down to y 0.5.
		Host.Seconds(4);
		Assert.StartsWith("cd", Scenes.Shown("GUI_count"));
		Assert.Equal(0.5f, Find("overlayLeft").transform.position.y);
		// 6 s later the medal is saved: gold, level 3 opened, POINTS 3 and the level's attempt
		// count reset to 0.
		Host.Seconds(6);
		Assert.Equal("gold", PlayerPrefs.GetString("lvl2Status"));
		Assert.Equal("available", PlayerPrefs.GetString("lvl3Status"));
		Assert.Equal(3, PlayerPrefs.GetInt("POINTS"));
		Assert.Equal(0, PlayerPrefs.GetInt("attempts2"));
		// 10 s on the results screen is complete. An ad call has been made, one attempt and 10
		// saved are shown as digits, and all 10 jail balls have fallen below y 5.4. The thank-you
		// particles replace the save-us ones, each finish sound plays once, and the camera and
		// zoom button have moved away.
		Host.Seconds(10);
		Assert.Contains("full screen gamegift", AdunionUnityIns.Instance.Calls);
		Assert.Equal("digits1", Scenes.Shown("GUI_digitAttempts0(Clone)"));
		Assert.Equal("digits1", Scenes.Shown("GUI_digitSaved1(Clone)"));
		Assert.Equal("digits0", Scenes.Shown("GUI_digitSaved0(Clone)"));
		Assert.Equal("titleGold", Scenes.Shown("finishTitle(Clone)"));
		Assert.Equal(10, Host.Objects().Count(o => o.name == "jailBall(Clone)" && o.transform.position.y < 5.4f));
		Assert.True(Find("particlesThankYou(Clone)").GetComponent<ParticleSystem>().isPlaying);
		Assert.False(Find("particlesSaveUs(Clone)").GetComponent<ParticleSystem>().isPlaying);
		Assert.Single(Find("MusicPlayFinish(Clone)").audio.oneShots);
		Assert.Single(Find("MusicPlayOpenJail(Clone)").audio.oneShots);
		Near(1.38f, Find("Path").transform.position.y);
		Near(4, Find("camera_Main").transform.position.x, 0.5f);
		Assert.Equal(-5, Find("button_Zoom").transform.position.y);
	}

	/// <summary>Puts the ball in the finish box with the given attempts and waits for the medal.</summary>
	static void FinishWith(int attempts)
	{
		// Zooming in first, then setting ATTEMPTS, makes the medal depend only on the given count.
		// x 40 is inside level 2's finish box.
		ZoomIn();
		PlayerPrefs.SetInt("ATTEMPTS", attempts);
		Ball.position = new Vector3(40, 6, 0);
		Host.Seconds(6.5f);
	}

	/// <summary>
	/// From available, 2 attempts give gold, 5 silver and 6 bronze. A medal never drops: silver or
	/// gold with 9 attempts stays as it was. POINTS follow the medal held after the finish (3, 2,
	/// 1). The saved column is the count of balls freed; only its last digit is checked, so "10"
	/// expects digits0 and "8" digits8.
	/// </summary>
	[Theory]
	[InlineData("available", 2, "gold", 3, "10")]
	[InlineData("available", 5, "silver", 2, "8")]
	[InlineData("available", 6, "bronze", 1, "5")]
	[InlineData("bronze", 3, "silver", 2, "8")]
	[InlineData("bronze", 1, "gold", 3, "10")]
	[InlineData("silver", 1, "gold", 3, "10")]
	[InlineData("silver", 9, "silver", 2, "0")]
	[InlineData("gold", 9, "gold", 3, "0")]
	public void MedalComesFromTheAttemptsAndPointsFromItsChange(string before, int attempts, string after, int points, string saved)
	{
		StartLevel(2, before);
		FinishWith(attempts);
		Assert.Equal(after, PlayerPrefs.GetString("lvl2Status"));
		Assert.Equal(points, PlayerPrefs.GetInt("POINTS"));
		// Only a first finish, from available, is expected to open level 3.
		Assert.Equal(before == "available" ? "available" : "unavailable", PlayerPrefs.GetString("lvl3Status"));
		Host.Seconds(2);
		Assert.Equal("digits" + saved.Last(), Scenes.Shown("GUI_digitSaved0(Clone)"));
	}

	/// <summary>
	/// A bronze level starts with 5 jail balls instead of 10. A silver finish frees 3 of them to
	/// fall, while the other 2 stay kinematic.
	/// </summary>
	[Fact]
	public void JailFreesAsManyBallsAsTheMedalImproved()
	{
		StartLevel(2, "bronze");
		Assert.Equal(5, Count("jailBall(Clone)"));
		FinishWith(3);
		Host.Seconds(8);
		Assert.Equal(3, Host.Objects().Count(o => o.name == "jailBall(Clone)" && o.transform.position.y < 5.4f));
		Assert.Equal(2, Host.Objects().Count(o => o.name == "jailBall(Clone)" && o.GetComponent<Rigidbody>().isKinematic));
	}

	[Fact]
	public void LeavingTheBoxBreaksTheCountdown()
	{
		StartLevel(2);
		ZoomIn();
		// Two frames in the box start the countdown at cd5.
		Ball.position = new Vector3(40, 6, 0);
		Host.Frames(2);
		Assert.Equal("cd5", Scenes.Shown("GUI_count"));
		// Leaving the box for 1.5 s parks progress2D at x -0.5 and clears countStarted. The
		// counter then stays at cd5 and no medal is saved, even 6 s later.
		Ball.position = new Vector3(50, 6, 0);
		Host.Seconds(1.5f);
		Assert.Equal(-0.5f, Find("progress2D").transform.position.x);
		Assert.False(Find("ball_Main").GetComponent<pushBall>().countStarted);
		Host.Seconds(6);
		Assert.Equal("cd5", Scenes.Shown("GUI_count"));
		Assert.Equal("available", PlayerPrefs.GetString("lvl2Status"));
	}

	[Fact]
	public void Level22RunsThreeIntermediateFinishesThenFadesToFinish()
	{
		StartLevel(22);
		ZoomIn();
		Renderer path = Find("PathLvl22").renderer;
		// Level 22 has three intermediate boxes at x 40, 225 and 295, each needing the full 6.5 s.
		// They retile path slots 3, 6 and 4 to tile19 and slot 8 to tile20 but leave the level
		// available.
		foreach (float x in new[] { 40f, 225f, 295f })
		{
			Ball.position = new Vector3(x, 6, 0);
			Host.Seconds(6.5f);
		}
		Assert.Equal(new[] { "tile19", "tile19", "tile19", "tile20" }, new[] { 3, 6, 4, 8 }.Select(i => path.materials[i].mainTexture.name));
		Assert.Equal("available", PlayerPrefs.GetString("lvl22Status"));
		// The last box at x 315 saves gold. No thank-you particles are spawned, and 6 s later the
		// FINISH level is loaded.
		Ball.position = new Vector3(315, 6, 0);
		Host.Seconds(6.5f);
		Assert.Equal("gold", PlayerPrefs.GetString("lvl22Status"));
		Assert.Equal(0, Count("particlesThankYou(Clone)"));
		Host.Seconds(6);
		Assert.Equal("FINISH", Application.loadedLevelName);
	}

	[Fact]
	public void Ball2CountsDownAndFinishesTheLevel()
	{
		StartLevel(4);
		ZoomIn();
		// ball2 is built high at y 60, out of the box, and dropped into it at (40, 6) after 1.5 s.
		// 3 s inside leaves the counter at cd2, and 3 s more save gold.
		GameObject ball2 = Scenes.Obj("ball2", 40, 60).Add<lvl4Ball2Finish>();
		Host.Seconds(1.5f);
		ball2.transform.position = new Vector3(40, 6, 0);
		Host.Seconds(3);
		Assert.Equal("cd2", Scenes.Shown("GUI_count"));
		Host.Seconds(3);
		Assert.Equal("gold", PlayerPrefs.GetString("lvl4Status"));
	}

	[Fact]
	public void FinishScreenFadesAndFollowsTheEmperor()
	{
		// The finish screen is built from bare objects with no StartLevel.
		GameObject ball = Scenes.Obj("ballFinish", 250, 5);
		GameObject emperor = Scenes.Obj("emperor", 100, 20);
		GameObject movie = Scenes.Gui("finishWhiteMovie", 0.5f, 0.5f).Add<gui_Show>().Add<finishWhiteMovie>();
		movie.guiTexture.color = Color.white;
		GameObject light = Scenes.Obj("light").Add<lightFollowFinish>(l => { l.myTransform = ball.transform; l.emperor = emperor; });
		GameObject tbcText = Scenes.Gui("tbc", 0.5f, 0.5f).Add<gui_Show>(s => s.showY = 0.5f).Add<tbc>(t => t.ballEmperor = ball);
		// With the ball at x 250 the white movie fades out and parks at y -5. The light sits 6
		// above and 2 nearer than the ball, (250, 11, -2), and the text stays hidden.
		Host.Seconds(6);
		Assert.True(movie.guiTexture.color.a <= 0);
		Assert.Equal(-5, movie.transform.position.y);
		Assert.Equal(new Vector3(250, 11, -2), light.transform.position);
		Assert.Equal(0, tbcText.guiTexture.color.a);
		// Moving the ball to x 150 shows the text at its showY 0.5. The light moves to the emperor
		// with the same offset: (100, 20, 0) becomes (100, 26, -2).
		ball.transform.position = new Vector3(150, 5, 0);
		Host.Seconds(6);
		Assert.True(tbcText.guiTexture.color.a >= 1);
		Assert.Equal(0.5f, tbcText.transform.position.y);
		Assert.Equal(new Vector3(100, 26, -2), light.transform.position);
	}
}
