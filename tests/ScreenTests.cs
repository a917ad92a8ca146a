/*
 * Covers the screens beyond the main menu: finishing a level, the upgrades shop, sound, the back
 * key, leaving levels, the resolution router, link buttons, the ad panel, the FPS readout, wiping
 * prefs and level loader buttons. The constructor clears the registered builders, so most tests
 * build only the objects they need through Scenes helpers. They then assert on the loaded level
 * name, PlayerPrefs, mdManager fields or the calls recorded on the ad SDK instance. Continue,
 * Shop, Launch and Route set up screens shared by several tests. Launch reinstalls the builders
 * for its START load and clears them again afterward.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 10 to 20: after a finish, the shop, sound, the back key, leaving, screens and ads, links, FPS, wiping, level loaders.</summary>
public class ScreenTests : GameTest
{
	/// <summary>
	/// Runs after GameTest's constructor has installed the scene builders, so each test here begins
	/// with none registered.
	/// </summary>
	public ScreenTests()
	{
		Host.Scenes.Clear();
	}

	/// <summary>
	/// Builds a continue button with the GUIBG and Loading prefabs. set runs after those are
	/// assigned, so a test can flag the button as an ad screen before it starts.
	/// </summary>
	static GameObject Continue(System.Action<onClick_ButtonContinueNextLevel> set = null)
	{
		Scenes.Manager();
		Scenes.Camera();
		return Scenes.TouchButton<onClick_ButtonContinueNextLevel>("continue", 0.5f, 0.2f, n =>
		{
			n.GUIBG = Scenes.Prefab("GUIBG");
			n.Loading = Scenes.Prefab("Loading");
			set?.Invoke(n);
		});
	}

	[Fact]
	public void Job10_ContinueAfterAFinishLoadsTheNextLevel()
	{
		// From LEVEL 2, continue loads scene3g and marks level 3's first load, both within the
		// tap.
		PlayerPrefs.SetInt("LEVEL", 2);
		Continue();
		Host.Frame();
		Scenes.Tap("continue");
		Assert.Equal("scene3g", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("lvl3FirstLoad"));
	}

	[Fact]
	public void ContinueToLevel22IsGatedAndAdScreensGoOnAtOnce()
	{
		// From LEVEL 21, continue goes to the level 22 gate dialog instead of the next scene.
		PlayerPrefs.SetInt("LEVEL", 21);
		Continue();
		Host.Frame();
		Scenes.Tap("continue");
		Assert.Equal("dialog22Lvl", Application.loadedLevelName);
		// A continue button flagged as an ad screen leaves after one frame without any tap. The
		// in-level ad goes on to the upgrades and the exit ad to level select.
		Host.Scenes["ad_large"] = () => Continue(n => n.thisIsAdScreenInLvl = true);
		Host.Load("ad_large");
		Host.Frame();
		Assert.Equal("UPGRADES_InLevel", Application.loadedLevelName);
		Host.Scenes["ad_Exit_small"] = () => Continue(n => n.thisIsAdScreenOnExit = true);
		Host.Load("ad_Exit_small");
		Host.Frame();
		Assert.Equal("allLevels", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "ad")]
	[InlineData(0, "UPGRADES_InLevel")]
	public void ContinueInGameGoesToTheAdOrTheUpgrades(int ad, string level)
	{
		// mdManager.AD picks the target: 1 loads the ad scene and 0 the in-level upgrades.
		mdManager.AD = ad;
		Scenes.Manager();
		Scenes.Camera();
		Scenes.TouchButton<onClick_ButtonContinueingameToUpgrades>("toUpgrades", 0.5f, 0.5f);
		Host.Frame();
		Scenes.Tap("toUpgrades");
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("continue", "scene8g")]
	[InlineData("exit", "allLevels")]
	[InlineData("exitFromAllLevels", "START")]
	[InlineData("exitFromBuy", "UPGRADES")]
	public void SceneLevelsButtonsLeaveByClick(string button, string level)
	{
		// LEVEL 7 makes the continue case load scene8g. Only the flag matching the button's name
		// is set.
		PlayerPrefs.SetInt("LEVEL", 7);
		Scenes.Gui(button, 0.5f, 0.5f).Add<sceneLevels>(s =>
		{
			s.thisIsContinueButton = button == "continue";
			s.thisIsExitButton = button == "exit";
			s.thisIsExitFromAllLevelsButton = button == "exitFromAllLevels";
			s.thisIsExitFromBuyButton = button == "exitFromBuy";
		});
		Host.Frame();
		Scenes.Click(button);
		Assert.Equal(level, Application.loadedLevelName);
	}

	/// <summary>The upgrades shop: three buttons, the gold digits and the done dialog.</summary>
	static void Shop()
	{
		Scenes.Manager();
		Scenes.Camera();
		Scenes.Gui("dialogDone", 0.5f, 0.5f).Add<gui_Show>(s => { s.showX = 0.5f; s.showY = 0.5f; }).Add<dialogDone>();
		// Four gold digits are laid out from right to left, digit i at x 0.8 - 0.05i, so digit 0
		// holds the ones place.
		for (int i = 0; i < 4; i++)
		{
			int digit = i;
			Scenes.Gui("GUI_digit" + digit + "_gld", 0.8f - 0.05f * digit, 0.9f, 20, 30).Add<guiStarsNumbers>(d => { d.thisIsGold = true; d.digitNum = digit; });
		}
		// Three upgrade buttons sit at x 0.2, 0.5 and 0.8, each given textures for levels 0 to 2,
		// max and blank.
		foreach (string name in new[] { "20attempts", "speed", "slow" })
			Scenes.Gui(name, name == "20attempts" ? 0.2f : name == "speed" ? 0.5f : 0.8f, 0.5f).Add<inputTouchUpgrades>(b =>
			{
				b.button_Tx1 = Scenes.Tex("level0");
				b.button_Tx2 = Scenes.Tex("level1");
				b.button_Tx3 = Scenes.Tex("level2");
				b.button_Tmax = Scenes.Tex("max");
				b.blankTexture = Scenes.Tex("blank");
			});
		// Two frames let the buttons and digits show their starting state before any tap.
		Host.Frames(2);
	}

	[Fact]
	public void Job11_GoldBuysTheNextUpgradeLevel()
	{
		mdManager.GOLD = 450;
		Shop();
		// Read from digit 0 up, the Shown strings 0, 5, 4 spell the 450 gold.
		Assert.Equal(new[] { "0p", "5p", "4p" }, Enumerable.Range(0, 3).Select(i => Scenes.Shown("GUI_digit" + i + "_gld")));
		// A speed upgrade from level 0 costs 200: gold drops from 450 to 250, the button shows
		// level1, and the fourth digit is blank.
		Scenes.Tap("speed");
		Assert.Equal(1, mdManager.UPGRADE_Speed);
		Assert.Equal(250, mdManager.GOLD);
		Assert.Equal("level1", Find("speed").guiTexture.texture.name);
		Assert.Equal(new[] { "0p", "5p", "2p", "blank" }, Enumerable.Range(0, 4).Select(i => Scenes.Shown("GUI_digit" + i + "_gld")));
		Host.Frames(10);
		// Ten frames later the done dialog sits at y 0.5, its alpha down from 0.6 by about 0.008 a
		// frame, near 0.52.
		Assert.Equal(0.5f, Find("dialogDone").transform.position.y);
		Near(0.6f - 0.008f * 10, Find("dialogDone").guiTexture.color.a, 0.01f);
		// The first 20attempts upgrade costs 100, taking gold from 250 to 150.
		Scenes.Tap("20attempts");
		Assert.Equal(1, mdManager.UPGRADE_20attempts);
		Assert.Equal(150, mdManager.GOLD);
	}

	[Fact]
	public void ShortOfGoldLoadsTheStoreAndMaxedUpgradesDoNothing()
	{
		// With 199 gold and slow already at 3, the slow button shows max and ignores taps.
		// 20attempts takes 100 and leaves 99, which is short of the speed upgrade, so that tap
		// loads BUY and speed stays at 0.
		mdManager.GOLD = 199;
		mdManager.UPGRADE_Slow = 3;
		Shop();
		Assert.Equal("max", Find("slow").guiTexture.texture.name);
		Scenes.Tap("slow");
		Assert.Equal("", Application.loadedLevelName);
		Scenes.Tap("20attempts");
		Assert.Equal(99, mdManager.GOLD);
		Scenes.Tap("speed");
		Assert.Equal("BUY", Application.loadedLevelName);
		Assert.Equal(0, mdManager.UPGRADE_Speed);
	}

	[Fact]
	public void ShopButtonsAndSkillImagesFollowPointsAndUpgrades()
	{
		// 25 points meets GUI_SKILL's threshold of 20, so it shows its unlocked texture. It does
		// not meet jumpText's 30, so that text keeps its locked one.
		PlayerPrefs.SetInt("POINTS", 25);
		mdManager.UPGRADE_Speed = 1;
		Scenes.Manager();
		Scenes.Camera();
		Scenes.TouchButton<onClick_ButtonUpgrades>("upgrades", 0.2f, 0.5f);
		Scenes.Gui("buy", 0.5f, 0.5f).Add<GUI_Buy_Button>(b => { b.buttonX1 = Scenes.Tex("buy"); b.buttonX1Hover = Scenes.Tex("buyHover"); });
		GameObject skill = Scenes.Gui("skill", 0.5f, 0.8f).Add<GUI_SKILL>(s => { s.pointsNum = 20; s.text2 = Scenes.Tex("unlocked"); });
		GameObject free = Scenes.Obj("free").Add<Renderer>().Add<textFreeUpgrades>(t => t.texture = Scenes.Tex("free"));
		GameObject jump = Scenes.Obj("jump").Add<Renderer>().Add<jumpText>(t => { t.pointsNum = 30; t.texture = Scenes.Tex("jumpLocked"); });
		Host.Frame();
		Assert.Equal("unlocked", skill.guiTexture.texture.name);
		Assert.Equal("free", free.renderer.material.mainTexture.name);
		Assert.Equal("jumpLocked", jump.renderer.material.mainTexture.name);
		// A click puts the buy button in its hover texture, and moving the pointer to (10, 10)
		// restores the plain one.
		Scenes.Click("buy");
		Assert.Equal("buyHover", Find("buy").guiTexture.texture.name);
		Host.Hover(10, 10);
		Assert.Equal("buy", Find("buy").guiTexture.texture.name);
		Scenes.Tap("upgrades");
		Assert.Equal("UPGRADES", Application.loadedLevelName);
		// UPGRADES loads empty because the builders are cleared, so a fresh camera and button are
		// built in it.
		Scenes.Camera();
		Scenes.TouchButton<onClick_Button0StarsBuy>("buyStars", 0.5f, 0.5f);
		Host.Frame();
		Scenes.Tap("buyStars");
		Assert.Equal("BUY", Application.loadedLevelName);
	}

	/// <summary>First launch on START, with its persistent music.</summary>
	static void Launch()
	{
		// Reinstalling restores the builders the constructor cleared, so START loads its real
		// content, music included. Clearing again afterward leaves any later scene to the test.
		Scenes.Install();
		Host.Load("START");
		Host.Frame();
		Host.Scenes.Clear();
	}

	[Fact]
	public void Job12_SoundButtonSwitchesTheMusicOffAndOn()
	{
		Launch();
		Scenes.Gui("sound", 0.9f, 0.9f).Add<onClick_ButtonSound>(s => { s.buttonON_T = Scenes.Tex("on"); s.buttonOFF_T = Scenes.Tex("off"); });
		Host.Frame();
		// Each tap flips SOUND_ON, stops or restarts the persistent music and swaps the button's
		// texture.
		Scenes.Tap("sound");
		Assert.Equal(0, PlayerPrefs.GetInt("SOUND_ON"));
		Assert.False(Find("BGMusic").audio.isPlaying);
		Assert.Equal("off", Find("sound").guiTexture.texture.name);
		Scenes.Tap("sound");
		Assert.Equal(1, PlayerPrefs.GetInt("SOUND_ON"));
		Assert.True(Find("BGMusic").audio.isPlaying);
	}

	[Fact]
	public void InGameSoundButtonAndFinishSoundsFollowSoundOn()
	{
		// StartLevel needs the real builders for START and the level scene, so they are
		// reinstalled first.
		Scenes.Install();
		StartLevel(2);
		Scenes.Tap("button_Sound(Clone)");
		Assert.Equal(0, PlayerPrefs.GetInt("SOUND_ON"));
		Assert.False(Find("BGMusic").audio.isPlaying);
		Assert.Equal("button_Sound_Tx", Find("button_Sound(Clone)").guiTexture.texture.name);
		// While sound is off, playFinish records no one-shot sounds.
		Find("MusicPlayFinish(Clone)").SendMessage("playFinish");
		Assert.Empty(Find("MusicPlayFinish(Clone)").audio.oneShots);
		Scenes.Tap("button_Sound(Clone)");
		Assert.True(Find("BGMusic").audio.isPlaying);
		// Once sound is back on, the music keeps playing through a START reload.
		Host.Load("START");
		Host.Frame();
		Assert.True(Find("BGMusic").audio.isPlaying);
	}

	[Fact]
	public void MusicStaysSilentWhenSoundIsOff()
	{
		// Marking an earlier launch keeps START from writing its defaults, so the saved SOUND_ON
		// of 0 holds and the music stays silent.
		PlayerPrefs.SetInt("NOTVERYFIRSTLOAD", 1);
		PlayerPrefs.SetInt("SOUND_ON", 0);
		Launch();
		Assert.False(Find("BGMusic").audio.isPlaying);
	}

	[Fact]
	public void Job13_EscapeShowsTheExitDialogAndTwiceQuitsWithAnAd()
	{
		Launch();
		// The first Escape shows the exit dialog at y 0.5 with alpha near 0.6.
		Host.Key(KeyCode.Escape);
		GameObject dialog = Find("dialogExit(Clone)");
		Assert.Equal(0.5f, dialog.transform.position.y);
		Near(0.6f, dialog.guiTexture.color.a, 0.01f);
		Host.Seconds(1);
		// A second Escape one second later records the exit full-screen ad call at once. The quit
		// comes only within the next 0.6 s.
		Host.Key(KeyCode.Escape);
		Assert.Contains("full screen gameexit", AdunionUnityIns.Instance.Calls);
		Assert.Equal(0, Host.Quits);
		Host.Seconds(0.6f);
		Assert.Equal(1, Host.Quits);
	}

	[Fact]
	public void EscapeAgainAfterThreeSecondsOnlyShowsTheDialog()
	{
		Launch();
		Host.Key(KeyCode.Escape);
		// After 3.1 s the second Escape only shows the dialog again: no ad call and no quit
		// follow.
		Host.Seconds(3.1f);
		Host.Key(KeyCode.Escape);
		Host.Seconds(1);
		Assert.Equal(0, Host.Quits);
		Assert.Empty(AdunionUnityIns.Instance.Calls);
	}

	[Theory]
	[InlineData("button_ExitAllLevels", false, "START")]
	[InlineData("button_Exit", true, "allLevels")]
	[InlineData("button_Exit", false, "ad_Exit")]
	public void Job14_LeavingALevel(string button, bool adDialog, string level)
	{
		Scenes.Camera();
		// button_ExitAllLevels goes to START. button_Exit goes to allLevels on an ad dialog and to
		// ad_Exit otherwise.
		Scenes.Gui(button, 0.5f, 0.9f).Add<inputTouchGameButtons>(b =>
		{
			b.thisIsADSdialog = adDialog;
			b.GUIBG = Scenes.Prefab("GUIBG");
			b.Loading = Scenes.Prefab("Loading");
		});
		Host.Frame();
		Scenes.Tap(button);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void ExitOnAnAdDialogWaitsASecond()
	{
		Scenes.Camera();
		// inputTouchGameButtons starts disabled and adButtonWait is added. The button shows at
		// alpha 0.2, a tap before a second has passed loads nothing, and after one second the same
		// tap loads allLevels.
		Scenes.Gui("button_Exit", 0.5f, 0.9f).Add<inputTouchGameButtons>(b => { b.thisIsADSdialog = true; b.enabled = false; }).Add<adButtonWait>();
		Host.Frame();
		Near(0.2f, Find("button_Exit").guiTexture.color.a);
		Scenes.Tap("button_Exit");
		Assert.Equal("", Application.loadedLevelName);
		Host.Seconds(1);
		Scenes.Tap("button_Exit");
		Assert.Equal("allLevels", Application.loadedLevelName);
	}

	/// <summary>A screen with the resolution script; returns the level it sends the player to.</summary>
	static string Route(System.Action<resolution> set)
	{
		// With the builders cleared, the screen load yields an empty scene. It is filled here with
		// a manager, the black texture and a resolution object configured by set, and three frames
		// let that object route. If nothing is loaded, the name stays screen.
		Host.Load("screen");
		Scenes.Manager();
		Scenes.Gui("BlackGUITexture", 0.5f, 0.5f);
		Scenes.Obj("resolution").Add(set);
		Host.Frames(3);
		return Application.loadedLevelName;
	}

	[Fact]
	public void Job15_ResolutionRoutesEachScreenAndKeepsThePurchaseCheck()
	{
		// Each case sets resolution flags and returns the level loaded; at the starting screen
		// width every route ends in _large.
		Assert.Equal("START_large", Route(r => r.loadSTART = true));
		// loadSTART alone closes the banner. The calls after that first one show LAGscreen
		// initialising the SDK and requesting the game start ad.
		Assert.Equal("close banner", AdunionUnityIns.Instance.Calls.Last());
		Assert.Equal("START_large", Route(r => r.LAGscreen = true));
		Assert.Equal(new[] { "init", "full screen gamestart" }, AdunionUnityIns.Instance.Calls.Skip(1));
		// With both the upgrade and buy flags set, UPGRADES is the one loaded.
		Assert.Equal("UPGRADES_large", Route(r => { r.loadUPGRADE = true; r.loadBUY = true; }));
		Assert.Equal("ad_large", Route(r => r.ADscreen = true));
		Assert.Equal("ad_Exit_large", Route(r => r.ADExitscreen = true));
		// With BOUGHT holding this value, the ad screens are skipped: ADscreen goes to the
		// in-level upgrades and ADExitscreen to level select.
		mdManager.BOUGHT = "bought1OO";
		Assert.Equal("UPGRADES_InLevel_large", Route(r => r.ADscreen = true));
		Assert.Equal("allLevels_large", Route(r => r.ADExitscreen = true));
	}

	[Fact]
	public void NarrowScreensKeepTheLagTipAndItsButtonsStartOrQuit()
	{
		Screen.width = 400;
		// At width 400, LAGscreen with loadSTART off stays on screen and moves the black texture
		// to y -5.
		Assert.Equal("screen", Route(r => { r.LAGscreen = true; r.loadSTART = false; }));
		Assert.Equal(-5, Find("BlackGUITexture").transform.position.y);
		Scenes.Camera();
		Scenes.TouchButton<onClick_ButtonLAGS>("buttonNO", 0.7f, 0.5f);
		Scenes.TouchButton<onClick_ButtonLAGS>("buttonYES", 0.3f, 0.5f, b => { b.GUIBG = b.Loading = b.LagTip = Scenes.Prefab("GUIBG"); });
		Host.Frame();
		// NO quits the app, and YES, given its three prefabs, loads START.
		Scenes.Tap("buttonNO");
		Assert.Equal(1, Host.Quits);
		Scenes.Tap("buttonYES");
		Assert.Equal("START", Application.loadedLevelName);
	}

	[Fact]
	public void SmallScreensRescale()
	{
		// Width 480 makes StartLevel save SCREEN as small and start the ball at y 4.
		Screen.width = 480;
		Scenes.Install();
		StartLevel(2);
		Assert.Equal("small", PlayerPrefs.GetString("SCREEN"));
		Assert.Equal(4, Ball.position.y);
		GameObject hold = Scenes.Gui("tapAndHold", 0.5f, 0.5f, 150, 150).Add<buttonTapAndHoldRES>();
		GameObject result = Scenes.Gui("result", 0.5f, 0.5f, 300, 100).Add<finishRes>();
		Host.Frame();
		// The tap-and-hold texture shrinks from 150 to 102 pixels wide while its inset origin
		// stays at -75. The result texture goes from 300 to 198, which is 300 × 0.66, and is
		// recentred at -99, half of 198.
		Assert.Equal(new Rect(-75, -75, 102, 102), hold.guiTexture.pixelInset);
		Near(198, result.guiTexture.pixelInset.width, 0.01f);
		Near(-99, result.guiTexture.pixelInset.x, 0.01f);
		float width = Find("GUI_count").guiTexture.pixelInset.width;
		// Moving the ball to x 40 and waiting 2.1 s scales the GUI_count width by 0.66.
		Ball.position = new Vector3(40, 4, 0);
		Host.Seconds(2.1f);
		Near(width * 0.66f, Find("GUI_count").guiTexture.pixelInset.width, 0.01f);
	}

	[Fact]
	public void Job16_LinkButtonsOpenTheirPages()
	{
		Scenes.Camera();
		Scenes.Gui("logo", 0.2f, 0.5f).Add<inputTouchLogo>();
		Scenes.Gui("musicBy", 0.4f, 0.5f).Add<inputTouchMusicby>();
		Scenes.TouchButton<rate>("buttonRate", 0.6f, 0.5f);
		Scenes.TouchButton<onclick_facebook>("facebook", 0.8f, 0.5f);
		Host.Frame();
		// Each tap records one URL in Host.URLs, in tap order, so the four prefixes match the four
		// buttons.
		foreach (string button in new[] { "logo", "musicBy", "buttonRate", "facebook" })
			Scenes.Tap(button);
		Assert.Equal(4, Host.URLs.Count);
		Assert.StartsWith("http://studio.", Host.URLs[0]);
		Assert.StartsWith("http://musician.", Host.URLs[1]);
		Assert.StartsWith("https://play.google.com/store/apps/details", Host.URLs[2]);
		Assert.StartsWith("http://www.facebook.com/", Host.URLs[3]);
	}

	[Fact]
	public void Job17_AdPanelCallsTheSdkOnAndroidOnly()
	{
		// The first two clicks record init, the gift full-screen ad and banner 6. After the
		// platform is switched to WindowsPlayer, a third click adds nothing, so the calls happen
		// only on Android.
		Scenes.Obj("ads").Add<AdunionUnityJs>();
		Host.Frame();
		Host.Click(400, 480 - 300);
		Host.Click(400, 480 - 460);
		Assert.Equal(new[] { "init", "full screen gamegift", "banner 6" }, AdunionUnityIns.Instance.Calls);
		Application.platform = RuntimePlatform.WindowsPlayer;
		Host.Click(400, 480 - 40);
		Assert.Equal(3, AdunionUnityIns.Instance.Calls.Count);
	}

	[Fact]
	public void BannerShowsInLevelsButNotOnTheTutorial()
	{
		// On the tutorial scene pushBall makes no SDK call; on scene3g it shows banner 1.
		Host.Load("tutorial");
		Scenes.Obj("ball").Add<Rigidbody>().Add<pushBall>();
		Host.Frame();
		Assert.Empty(AdunionUnityIns.Instance.Calls);
		Host.Load("scene3g");
		Scenes.Obj("ball").Add<Rigidbody>().Add<pushBall>();
		Host.Frame();
		Assert.Equal(new[] { "banner 1" }, AdunionUnityIns.Instance.Calls);
	}

	[Fact]
	public void Job18_FpsReadoutOnAGuiText()
	{
		// After 0.6 s the readout shows 50.00 frames per second. An FPS script with no GUIText
		// disables itself.
		GameObject fps = Scenes.Obj("fps").Add<GUIText>().Add<FPS>();
		GameObject bare = Scenes.Obj("bare").Add<FPS>();
		Host.Seconds(0.6f);
		Assert.Equal("50.00", fps.guiText.text);
		Assert.False(bare.GetComponent<FPS>().enabled);
	}

	[Fact]
	public void Job19_WipingSavedDataLeavesThePurchaseCheckInForce()
	{
		PlayerPrefs.SetInt("PLAYED", 1);
		PlayerPrefs.SetString("lvl1Status", "gold");
		// REMOVEPREFS wipes progress, yet BOUGHT reads bought100 afterwards and the ad screen
		// still routes to ad_large.
		Scenes.Manager().Add<REMOVEPREFS>();
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("PLAYED"));
		Assert.Equal("", PlayerPrefs.GetString("lvl1Status"));
		Assert.Equal("bought100", mdManager.BOUGHT);
		Assert.Equal("ad_large", Route(r => r.ADscreen = true));
	}

	[Fact]
	public void Job20_ButtonsLoadTheirOwnLevel()
	{
		Scenes.Camera();
		Scenes.Obj("Managers");
		// lvlNum 3 loads s3, while lvlName loads the level named credits.
		Scenes.TouchButton<onClick_loadLevel>("byNumber", 0.3f, 0.5f, l => l.lvlNum = 3);
		Host.Frame();
		Scenes.Tap("byNumber");
		Assert.Equal("s3", Application.loadedLevelName);
		Scenes.Camera();
		Scenes.Obj("Managers");
		Scenes.TouchButton<onClick_loadLevel>("byName", 0.3f, 0.5f, l => l.lvlName = "credits");
		Scenes.Gui("level5", 0.7f, 0.5f).Add<gui_LoadLevel>(l => l.myLevel = 5);
		Host.Frame();
		Scenes.Tap("byName");
		Assert.Equal("credits", Application.loadedLevelName);
		// level5 is built again because loading credits replaced the scene; clicking it loads
		// scene5g.
		Scenes.Gui("level5", 0.7f, 0.5f).Add<gui_LoadLevel>(l => l.myLevel = 5);
		Host.Frame();
		Scenes.Click("level5");
		Assert.Equal("scene5g", Application.loadedLevelName);
	}
}
