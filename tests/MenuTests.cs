/*
 * Drives the menu scenes through the Host and Scenes helpers inherited from GameTest, then checks
 * the level that ends up loaded and the PlayerPrefs values left behind. Some tests load a
 * registered scene by name and step frames. Others clear Host.Scenes and build the screen from
 * single components, so only the scripts they add are present. Inside each test the order matters:
 * after a load or a tap, a Host.Frame or Host.Seconds call usually has to run before an assertion
 * can see the result.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 5: first launch, new game, continue, story and tutorial, level select.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void Job1_FirstLaunchWritesTheDefaultsOnceAndKeepsSpawningTheCage()
	{
		// GameTest's constructor resets the host before each test, so this START load is the first
		// launch, and it writes the defaults checked below.
		Host.Load("START");
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("PLAYED"));
		Assert.Equal("available", PlayerPrefs.GetString("lvl1Status"));
		// Enumerable.Range(2, 21) yields 2 through 22, so every level after the first must start
		// locked.
		Assert.All(Enumerable.Range(2, 21), i => Assert.Equal("unavailable", PlayerPrefs.GetString("lvl" + i + "Status")));
		Assert.Equal(1, PlayerPrefs.GetInt("SOUND_ON"));
		Assert.Equal(-3, PlayerPrefs.GetInt("UPGRADE_Jump"));
		Assert.True(Find("BGMusic").audio.isPlaying);
		Transform cage = Find("jailStart(Clone)").transform;
		// The cage is read after a second so it has moved; the particle and shadow checks are made
		// against that moved position.
		Host.Seconds(1);
		Vector3 at = cage.position;
		Assert.True(at.x > 0);
		// The particles sit 5.5 left of and 13 below the cage, within 0.3 on each axis.
		Near(at.x - 5.5f, Find("particlesSaveUs(Clone)").transform.position.x, 0.3f);
		Near(at.y - 13, Find("particlesSaveUs(Clone)").transform.position.y, 0.3f);
		Assert.Equal(1.657104f, Find("shadow(Clone)").transform.position.y);
		// After 5.1 more seconds a second cage clone exists, so the cage keeps spawning rather
		// than appearing once.
		Host.Seconds(5.1f);
		Assert.Equal(2, Count("jailStart(Clone)"));
		// POINTS is set before START reloads. If it survives, the defaults were not written again.
		// The music object is also checked so that it is not duplicated and no object named Music
		// appears.
		PlayerPrefs.SetInt("POINTS", 7);
		Host.Load("START");
		Host.Frame();
		Assert.Equal(7, PlayerPrefs.GetInt("POINTS"));
		Assert.Equal(1, Count("BGMusic"));
		Assert.Null(Find("Music"));
	}

	[Fact]
	public void Job2_NewGameAsksOnceProgressExistsThenResetsAndLoadsStory()
	{
		// With no progress saved, new game goes straight to the story screen.
		NewGame();
		Assert.Equal("story", Application.loadedLevelName);
		// One level status away from its default counts as progress, so the next new game opens
		// the confirmation dialog instead.
		PlayerPrefs.SetString("lvl2Status", "gold");
		NewGame();
		Assert.Equal("dialogNewGame", Application.loadedLevelName);
		YesNoDialog();
		Scenes.Tap("buttonYes");
		Host.Frame();
		Assert.Equal("story", Application.loadedLevelName);
		Assert.Equal("unavailable", PlayerPrefs.GetString("lvl2Status"));
		// Yes resets progress before the story loads: level 2 locks again and GOLD reads -1.
		Assert.Equal(-1, PlayerPrefs.GetInt("GOLD"));
	}

	/// <summary>
	/// Builds the yes/no dialog by hand. Yes also carries a START component, and No gets the GUIBG
	/// and Loading prefabs. The closing frame lets the scripts start before any tap.
	/// </summary>
	static void YesNoDialog()
	{
		Scenes.Manager();
		Scenes.Camera();
		Scenes.TouchButton<onClick_ButtonYesNo>("buttonYes", 0.3f, 0.5f).Add<START>();
		Scenes.TouchButton<onClick_ButtonYesNo>("buttonNo", 0.7f, 0.5f, b => { b.GUIBG = Scenes.Prefab("GUIBG"); b.Loading = Scenes.Prefab("Loading"); });
		Host.Frame();
	}

	[Fact]
	public void NoInTheDialogGoesBackAndTheLevelsStartButtonResets()
	{
		// Clearing the builders first leaves the dialog as the only content on screen.
		Host.Scenes.Clear();
		YesNoDialog();
		// Level 1 is gold before No is tapped and still gold afterward, so No returns to START
		// without resetting anything.
		PlayerPrefs.SetString("lvl1Status", "gold");
		Scenes.Tap("buttonNo");
		Host.Frame();
		Assert.Equal("START", Application.loadedLevelName);
		Assert.Equal("gold", PlayerPrefs.GetString("lvl1Status"));
		// A second screen is built by hand, a START camera and a sceneLevels start button.
		// Clicking the button loads allLevels, sets lvl1Status back to available and sets PLAYED
		// to 1.
		Scenes.Manager();
		Scenes.Camera().Add<START>();
		Scenes.Gui("start", 0.5f, 0.5f).Add<sceneLevels>(s => s.thisIsStartButton = true);
		Host.Frame();
		Scenes.Click("start");
		Assert.Equal("allLevels", Application.loadedLevelName);
		Assert.Equal("available", PlayerPrefs.GetString("lvl1Status"));
		Assert.Equal(1, PlayerPrefs.GetInt("PLAYED"));
	}

	[Fact]
	public void Job3_ContinueIsDeadUntilPlayedAndWaitsASecond()
	{
		Host.Load("START");
		Host.Frame();
		// Nothing has been played yet, so the continue button starts at alpha 0.2, fades to 0.1
		// after a second, and a tap keeps START loaded.
		GUITexture button = Find("startContinue").guiTexture;
		Assert.Equal(0.2f, button.color.a);
		Host.Seconds(1.1f);
		Assert.Equal(0.1f, button.color.a);
		Scenes.Tap("startContinue");
		Host.Frame();
		Assert.Equal("START", Application.loadedLevelName);
		// With PLAYED set, a tap within the first second still does nothing. After 1.1 s the
		// button is fully opaque and the same tap loads allLevels.
		PlayerPrefs.SetInt("PLAYED", 1);
		Host.Load("START");
		Host.Frame();
		Scenes.Tap("startContinue");
		Host.Frame();
		Assert.Equal("START", Application.loadedLevelName);
		Host.Seconds(1.1f);
		Assert.Equal(1, Find("startContinue").guiTexture.color.a);
		Scenes.Tap("startContinue");
		Host.Frame();
		Assert.Equal("allLevels", Application.loadedLevelName);
	}

	[Fact]
	public void Job4_StoryAndTutorialTapsGoOn()
	{
		Host.Load("story");
		Host.Frame();
		Scenes.Tap("story");
		Host.Frame();
		Assert.Equal("allLevels", Application.loadedLevelName);
		Host.Load("tutorial");
		Host.Frame();
		// No frame follows the tutorial tap, so scene1g is loaded within the tap itself.
		Scenes.Tap("tutorial");
		Assert.Equal("scene1g", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialLoopShowsTheStepsRollsTheBallThenLetsATapGoOn()
	{
		Host.Scenes.Clear();
		Scenes.Camera();
		Scenes.FullScreen("tapZone").Add<GUI_forMouseDownTutorial>();
		// shown builds a GUI object with gui_Show whose show position is (0.5, 0.5); an element
		// counts as shown once its y reaches 0.5.
		System.Func<string, GameObject> shown = name => Scenes.Gui(name, 0.5f, 0.5f).Add<gui_Show>(s => { s.showX = 0.5f; s.showY = 0.5f; });
		GameObject restart = shown("restart"), attempts = shown("attempts"), button = shown("button"), hand = shown("hand"), tap = shown("tapToContinue");
		GameObject fade = shown("fadeOut").Add<finishWhite>();
		// Gravity is off, so the ball's velocity comes only from pushBalltutorial.
		GameObject ball = Scenes.Obj("ball", 10, 5).Add<Rigidbody>(r => r.useGravity = false).Add<pushBalltutorial>(p =>
		{
			p.restart = restart;
			p.attempts = attempts;
			p.button = button;
			p.hand = hand;
			p.tapToContinue = tap;
			p.fadeOut = fade;
			p.guiTextureForMouseDown = Find("tapZone");
			p.buttonTexture = Scenes.Tex("button");
			p.buttonTexturePressed = Scenes.Tex("pressed");
		});
		// After 1.5 s restart is shown. By 5.9 s in total the button wears its pressed texture and
		// the ball moves at 23 or more on x.
		Host.Seconds(1.5f);
		Assert.Equal(0.5f, restart.transform.position.y);
		Host.Seconds(4.4f);
		Assert.Equal("pressed", button.guiTexture.texture.name);
		Assert.True(ball.rigidbody.velocity.x >= 23);
		// A tap at this point loads nothing. Only after nine more seconds, once tapToContinue is
		// shown, does a tap load scene1g.
		Scenes.Tap("tapZone");
		Host.Frame();
		Assert.Equal("", Application.loadedLevelName);
		Host.Seconds(9);
		Assert.Equal(0.5f, tap.transform.position.y);
		Scenes.Tap("tapZone");
		Assert.Equal("scene1g", Application.loadedLevelName);
	}

	[Fact]
	public void Job5_LevelButtonsShowTheirStatusAndOnlyOpenLevelsLoad()
	{
		NewGame();
		PlayerPrefs.SetString("lvl1Status", "gold");
		PlayerPrefs.SetString("lvl2Status", "available");
		Host.Load("allLevels");
		Host.Frame();
		// Overlays(n) is compared as text: gold level 1 shows its number and gold, while locked
		// level 3 uses another base texture and shows only its number.
		Assert.Equal("button_T + 1 + gold", Scenes.Overlays(1));
		Assert.Equal("button_TU + 3", Scenes.Overlays(3));
		// The number clone for locked level 3 is dimmed to alpha 0.1.
		Near(0.1f, Host.Objects().Single(o => o.name == "butNum(Clone)" && o.guiTexture.texture.name == "3").guiTexture.color.a);
		// Tapping locked b3 leaves allLevels loaded, while open b1 loads the tutorial.
		Scenes.Tap("b3");
		Host.Frame();
		Assert.Equal("allLevels", Application.loadedLevelName);
		Scenes.Tap("b1");
		Host.Frame();
		Assert.Equal("tutorial", Application.loadedLevelName);
		Host.Load("allLevels");
		Host.Frame();
		// lvl2FirstLoad is set to -1 so the tap can be seen writing 1 before the next frame loads
		// scene2g.
		PlayerPrefs.SetInt("lvl2FirstLoad", -1);
		Scenes.Tap("b2");
		Assert.Equal(1, PlayerPrefs.GetInt("lvl2FirstLoad"));
		Host.Frame();
		Assert.Equal("scene2g", Application.loadedLevelName);
	}

	/// <summary>Level select by mouse: allLevelsButtons, level 22's warning (d) and the background that removes it.</summary>
	static void ClickLevels()
	{
		Host.Scenes.Clear();
		Scenes.Manager();
		Scenes.Camera();
		Scenes.Gui("BG", 0.5f, 0.5f, 800, 480).Add<BGOnClick>().transform.position = new Vector3(0.5f, 0.5f, 0);
		GUITexture butNum = Scenes.Gui("butNum", 0, 0, 80, 80, true).GetComponent<GUITexture>();
		butNum.gameObject.layer = 2;
		// Buttons 1 to 3 sit at x 0.2, 0.4 and 0.6, and button 22 sits apart at 0.9.
		foreach (int num in new[] { 1, 2, 3, 22 })
			Scenes.Gui("b" + num, num == 22 ? 0.9f : 0.2f * num, 0.5f).Add<allLevelsButtons>(b =>
			{
				b.num = num;
				b.butNum = butNum;
				b.butAvailable = Scenes.Tex("available");
				b.butAvailableHover = Scenes.Tex("hover");
				b.butUnavailable = Scenes.Tex("locked");
				b.GUIBG = Scenes.Prefab("GUIBG");
				b.Loading = Scenes.Prefab("Loading");
			});
		Find("b22").Add<d>(w =>
		{
			w.BG = Scenes.Prefab("warningBG");
			w.Title = Scenes.Prefab("warningTitle");
			w.GUI_digitSaved0 = w.GUI_digitSaved1 = w.GUI_digitSaved2 = Scenes.Prefab("warningDigit");
		});
		// label2 sits away from b2 and carries buttonNumber "2", so clicking it switches b2 to its
		// hover texture.
		Scenes.Gui("label2", 0.4f, 0.3f).Add<guiLabelHover>(l => l.buttonNumber = "2");
		Host.Frame();
	}

	[Fact]
	public void LevelSelectByClickShowsStatusWarnsAtLevel22AndLoadsOpenLevels()
	{
		PlayerPrefs.SetString("lvl1Status", "silver");
		PlayerPrefs.SetString("lvl2Status", "available");
		PlayerPrefs.SetString("lvl3Status", "unavailable");
		PlayerPrefs.SetString("lvl22Status", "available");
		ClickLevels();
		// Each button clones butNum in the order 1, 2, 3, 22. The silver level 1 adds one more
		// clone with the silver texture right after its number.
		Assert.Equal(new[] { "1", "silver", "2", "3", "22" }, Host.Objects().Where(o => o.name == "butNum(Clone)").Select(o => o.guiTexture.texture.name));
		Assert.Equal("locked", Find("b3").guiTexture.texture.name);
		Scenes.Click("b3");
		Host.Frame();
		Assert.Equal("", Application.loadedLevelName);
		Scenes.Click("label2");
		Assert.Equal("hover", Find("b2").guiTexture.texture.name);
		Scenes.Click("b22");
		// Clicking b22 shows five warning textures: the background, the title and three digit
		// clones. A click at (50, 50) lands on BG, which removes them all.
		Assert.Equal(5, Host.Objects().Count(o => o.name.StartsWith("warning") && o.guiTexture));
		Host.Click(50, 50);
		Host.Frame();
		Assert.Equal(0, Host.Objects().Count(o => o.name.StartsWith("warning") && o.guiTexture));
		Scenes.Click("b2");
		Assert.Equal("scene2g", Application.loadedLevelName);
	}

	[Fact]
	public void Level22OpensOnlyWhenEveryEarlierLevelIsGold()
	{
		// Levels 1 to 20 are gold and level 21 is silver, one short of all gold.
		for (int i = 1; i <= 21; i++)
			PlayerPrefs.SetString("lvl" + i + "Status", i == 21 ? "silver" : "gold");
		PlayerPrefs.SetString("lvl22Status", "available");
		// The allLevels builder is replaced with one that includes a level 22 button.
		Host.Scenes["allLevels"] = () => Scenes.AllLevels(22);
		Host.Load("allLevels");
		Host.Frame();
		Scenes.Tap("b22");
		Host.Frame();
		Assert.Equal("dialog22Lvl", Application.loadedLevelName);
		// While one level is short of gold, b22 loads the dialog22Lvl gate and TotallySaved reads
		// 208.
		Assert.Equal(208, PlayerPrefs.GetInt("TotallySaved"));
		// Once level 21 is gold, both the tap on the built scene and the click on ClickLevels' b22
		// load scene22g.
		PlayerPrefs.SetString("lvl21Status", "gold");
		Host.Load("allLevels");
		Host.Frame();
		Scenes.Tap("b22");
		Host.Frame();
		Assert.Equal("scene22g", Application.loadedLevelName);
		ClickLevels();
		Scenes.Click("b22");
		Assert.Equal("scene22g", Application.loadedLevelName);
	}
}
