// The host's part of the scenes the example plays (the tests build on them too): each builder
// makes the objects a level holds, named as the scripts look them up, with the real scripts
// attached and their public fields set as the scene would set them; prefabs are what the scripts
// instantiate. Art is blank placeholder textures.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the objects of each scene the example visits. Install maps level names to builder
/// methods, and each builder creates named GameObjects, adds the game's scripts and fills their
/// public fields, often with prefabs from Host.Prefab that the scripts copy later. Small helpers
/// (Obj, Add, Gui, Tex) chain that creation. At, Tap and Click turn an object's viewport position
/// into screen pixels for input, and Overlays and Shown read back which textures are on screen.
/// </summary>
public static class Scenes
{
	/// <summary>Registers the builders of the levels the example visits.</summary>
	public static void Install()
	{
		Host.Scenes["START"] = Start;
		Host.Scenes["story"] = Story;
		// The level-select screen gets only three buttons, b1 to b3.
		Host.Scenes["allLevels"] = () => AllLevels(3);
		Host.Scenes["tutorial"] = Tutorial;
		for (int i = 1; i <= 22; i++)
		{
			// The lambdas run later, when a level loads, so without this copy they would all read
			// the shared i, which is 23 by then, instead of their own level.
			int level = i;
			Host.Scenes["scene" + level + "g"] = () => Level(level);
		}
	}

	public static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Returns the GameObject rather than the new component, so Add calls chain; set, if given,
	/// runs at once to fill the component's public fields.
	/// </summary>
	public static GameObject Add<T>(this GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		set?.Invoke(c);
		return go;
	}

	public static Texture2D Tex(string name)
	{
		// A blank texture whose only content is its name, which Overlays and Shown read back.
		return new Texture2D { name = name };
	}

	/// <summary>A GUITexture of w x h pixels centred on the viewport point (x, y).</summary>
	public static GameObject Gui(string name, float x, float y, float w = 100, float h = 60, bool prefab = false)
	{
		// With prefab set, Host.Prefab makes the object, so it stays out of the scene until a
		// script instantiates it.
		GameObject go = prefab ? Host.Prefab(name) : new GameObject(name);
		go.transform.position = new Vector3(x, y, 1);
		// Zero scale makes the screen rectangle just the pixel inset around the position:
		// Gui("b1", 0.1, 0.5, 28, 28) on 800 by 480 covers x 66 to 94 and y 226 to 254.
		go.transform.localScale = new Vector3(0, 0, 1);
		go.Add<GUITexture>(g => g.pixelInset = new Rect(-w / 2, -h / 2, w, h));
		return go;
	}

	/// <summary>A GUI prefab: the loading screens' background and text.</summary>
	public static GUITexture Prefab(string name)
	{
		return Gui(name, 0.5f, 0.5f, 200, 50, true).GetComponent<GUITexture>();
	}

	/// <summary>A GUITexture over the whole screen.</summary>
	public static GameObject FullScreen(string name)
	{
		// Obj leaves the scale at 1, so the rectangle is the whole screen: 0.5 x 800 minus 800 / 2
		// gives left 0 and width 800.
		GameObject go = Obj(name, 0.5f, 0.5f);
		return go.Add<GUITexture>();
	}

	/// <summary>The screen point (pixels) at the centre of a GUI object.</summary>
	public static Vector2 At(string name)
	{
		Vector3 p = GameObject.Find(name).transform.position;
		// Viewport units to pixels: b1 at (0.1, 0.5) gives (80, 240).
		return new Vector2(p.x * Screen.width, p.y * Screen.height);
	}

	public static void Tap(string name)
	{
		Vector2 p = At(name);
		// Host.Tap steps two frames, finger down then up, before this returns.
		Host.Tap(p.x, p.y);
	}

	public static void Click(string name)
	{
		Vector2 p = At(name);
		Host.Click(p.x, p.y);
	}

	public static GameObject Manager()
	{
		return Obj("mdManager").Add<mdManager>();
	}

	public static GameObject Camera()
	{
		return Obj("camera_Main").Add<Camera>();
	}

	/// <summary>The tap button scripts of the start and menu screens: inputTouchStartScreen sends onClick to the button's own script.</summary>
	public static GameObject TouchButton<T>(string name, float x, float y, Action<T> set = null) where T : Component
	{
		// Each touch button gets the same two textures; set configures the T script added last,
		// and with no set T is added as it comes.
		return Gui(name, x, y).Add<inputTouchStartScreen>(b => { b.button_T = Tex("button"); b.button_TH = Tex("buttonHover"); }).Add(set);
	}

	public static void Start()
	{
		Manager();
		Camera();
		GameObject jailStart = Host.Prefab("jailStart").Add<startJail>(j =>
		{
			j.particlesSaveUs = Host.Prefab("particlesSaveUs").Add<ParticleSystem>();
			j.shadow = Host.Prefab("shadow").Add<Renderer>();
		});
		Obj("onStart").Add<onStart>(o => o.jailStart = jailStart);
		Obj("Music").Add<AudioSource>().Add<music>(m => m.dialog = Gui("dialogExit", 0.5f, 0.5f, 300, 200, true).Add<gui_Show>(s => { s.showX = 0.5f; s.showY = 0.5f; }).Add<dialogExit>());
		TouchButton<onClick_ButtonStartNewGame>("buttonStartNewGame", 0.5f, 0.6f).Add<START>();
		// The continue button's touch script starts disabled, so the host gives it no Start or
		// Update until something enables it.
		TouchButton<onClick_ButtonContinue>("startContinue", 0.5f, 0.4f).Add<adButtonWait>().GetComponent<inputTouchStartScreen>().enabled = false;
	}

	public static void Story()
	{
		Camera();
		// Full screen, so a tap anywhere hits it; the loading screens are prefabs for the script
		// to copy.
		FullScreen("story").Add<inputTouchStory>(s => { s.GUIBG = Prefab("GUIBG"); s.Loading = Prefab("Loading"); });
	}

	public static void Tutorial()
	{
		Camera();
		FullScreen("tutorial").Add<inputTouchTutorial>(s => { s.GUIBG = Prefab("GUIBG"); s.Loading = Prefab("Loading"); });
	}

	/// <summary>Level buttons b1..bN with inputTouchAllLevels, in a row.</summary>
	public static void AllLevels(int count)
	{
		Manager();
		Camera();
		// One butNum prefab serves every button; Overlays finds its clones by position.
		GUITexture butNum = Gui("butNum", 0, 0, 80, 80, true).GetComponent<GUITexture>();
		GUITexture bg = Prefab("GUIBG");
		GUITexture loading = Prefab("Loading");
		for (int i = 1; i <= count; i++)
		{
			int num = i;
			// Buttons sit 0.04 apart from x 0.1: b1, b2 and b3 are at 0.1, 0.14 and 0.18, which is
			// pixels 80, 112 and 144.
			Gui("b" + num, 0.1f + 0.04f * (num - 1), 0.5f, 28, 28).Add<inputTouchAllLevels>(b =>
			{
				b.num = num;
				b.butNum = butNum;
				b.GUIBG = bg;
				b.Loading = loading;
				b.button_T = Tex("button_T");
				b.button_TU = Tex("button_TU");
				b.button_TH = Tex("button_TH");
			});
		}
	}

	/// <summary>What a level's overlays on the level-select screen show: the textures at button bN's place.</summary>
	public static string Overlays(int num)
	{
		GameObject button = GameObject.Find("b" + num);
		string shown = button.guiTexture.texture.name;
		// Adds each butNum clone whose x equals the button's x exactly, so an overlay at any other
		// x is not listed.
		foreach (GameObject go in Host.Objects())
			if (go.name == "butNum(Clone)" && go.transform.position.x == button.transform.position.x)
				shown += " + " + go.guiTexture.texture.name;
		return shown;
	}

	static GameObject GameButton(string name, float x, float y, bool prefab = false)
	{
		GameObject button = Gui(name, x, y, 60, 60, prefab);
		button.guiTexture.texture = Tex(name + "_T");
		// gui_Show's show position is the build position, so the button shows where it was placed.
		return button.Add<gui_Show>(s => { s.showX = x; s.showY = y; }).Add<inputTouchGameButtons>(b =>
		{
			b.button_T = Tex(name + "_T");
			b.button_TH = Tex(name + "_TH");
			b.button_Tx = Tex(name + "_Tx");
			b.button_TxH = Tex(name + "_TxH");
			b.GUIBG = Prefab("GUIBG");
			b.Loading = Prefab("Loading");
		});
	}

	static GUITexture Digit(string name, Action<guiCurrentLevel> set)
	{
		// thisIsLevelDigit is cleared before set runs, so set alone marks the digit as attempts,
		// points or saved.
		return Gui(name, 0.5f, 0.5f, 30, 40, true).Add<guiCurrentLevel>(d => { d.thisIsLevelDigit = false; set(d); }).GetComponent<GUITexture>();
	}

	static GameObject Particles<T>(string name) where T : Component
	{
		return Host.Prefab(name).Add<ParticleSystem>().Add<T>();
	}

	/// <summary>
	/// Level N (sceneNg): a flat path where the ball rolls from x 25.8 (no gravity, some drag), the
	/// finish box at x 36..44, the camera with its scripts, the play buttons, the countdown
	/// pieces, the jail with its ball prefab and the result prefabs.
	/// </summary>
	public static void Level(int level)
	{
		Manager();
		// The camera gets cameraFollow, instantiate, GUI_DrawSpeed and finishLevel further down,
		// once the objects those scripts point to exist.
		GameObject camera = Obj("camera_Main", 30, 9, -33).Add<Camera>().Add<SAVE>();
		// With no gravity and drag 0.5, the host scales the velocity by 1 - 0.5 x dt each fixed
		// step, so a pushed ball slows along the flat path.
		GameObject ball = Obj("ball_Main", 25.82071f, 6, 0.028862f).Add<Rigidbody>(r => { r.useGravity = false; r.drag = 0.5f; })
			.Add<pushBall>(p => p.nextLevel = level + 1).Add<BallRestart>();
		Obj("zoomTarget", 60, 30, -80);
		Obj("emptyCameraPrison", 4, 12, -30);
		// Only level 22 names its path PathLvl22 and adds nine materials, pathLvl22 and a
		// finishWhite screen.
		GameObject path = Obj(level == 22 ? "PathLvl22" : "Path", 13.13783f, 3, -0.292505f);
		if (level == 22)
		{
			path.Add<Renderer>(r => r.materials = new Material[9].Select(m => new Material()).ToArray()).Add<pathLvl22>();
			Gui("finishWhite", 0.5f, 0.5f, 800, 480).Add<gui_Show>(w => { w.showX = 0.5f; w.showY = 0.5f; }).Add<finishWhite>();
		}
		GameObject jailBall = Host.Prefab("jailBall").Add<Rigidbody>(r => r.useGravity = false).Add<jailBall>();
		// The Jail gets three materials and the jail ball prefab, whose clones Program counts as
		// jailBall(Clone).
		Obj("Jail", 3.787889f, 8, -0.409347f).Add<Renderer>(r => r.materials = new[] { new Material(), new Material(), new Material() }).Add<jail>(j => j.jailBall = jailBall);
		Obj("wallNEW").Add<ay>();
		Obj("particlesStars");
		FullScreen("GUI_forMouseDown").Add<GUI_forMouseDown>();
		FullScreen("GUI_FirstZoom").Add<guiFirstZoom>();
		GameButton("button_Zoom", 0.9f, 0.9f);
		GameButton("button_Restart", 0.65f, 0.9f);
		GameButton("button_Exit", 0.1f, 0.9f);
		GameButton("button_ExitAllLevels", 0.25f, 0.9f);
		Gui("GUI_count", 0.6f, 0.5f, 200, 200).Add<c>();
		// The progress bar is built at viewport x -0.5, off the left edge, and that spot is also
		// its show position.
		Gui("progress2D", -0.5f, 0.95f, 800, 10).Add<gui_Show>(s => { s.showX = -0.5f; s.showY = 0.95f; }).Add<progressBar2D>();
		Gui("overlayLeft", 0.1f, 0.5f).Add<guiHideAtStart>(s => s.posY = 0.5f);
		Gui("overlayRight", 0.9f, 0.5f).Add<guiHideAtStart>(s => s.posY = 0.5f);
		Obj("arrowFinish", 40, 8).Add<Renderer>().Add<materialColor>();
		Gui("GUI_star", 0.3f, 0.95f, 30, 30).Add<guiStarTexture>(s => { s.starTexGold = Tex("starGold"); s.starTexSilver = Tex("starSilver"); s.starTexBronze = Tex("starBronze"); });
		for (int i = 0; i < 5; i++)
		{
			int digit = i;
			// Digits run right to left in 0.03 steps: GUI_digit0 is at 0.4 and GUI_digit4 at 0.28.
			Gui("GUI_digit" + digit, 0.4f - 0.03f * digit, 0.95f, 20, 30).Add<guiStarsNumbers>(d => d.digitNum = digit);
		}
		camera.Add<cameraFollow>(f =>
		{
			f.myTransform = ball.transform;
			f.thisIsCamera = true;
			f.targetZoom = GameObject.Find("zoomTarget").transform;
			// The mouse-disabling screen is a prefab placed far below the screen, at viewport y
			// -5.
			f.disableMouseTexture = Gui("disableMouse", 0.5f, -5, 800, 480, true).Add<guiForMouseDisable>().GetComponent<GUITexture>();
		}).Add<instantiate>(s =>
		{
			s.particleBallTail = Particles<particlesBallTail>("particleBallTail").GetComponent<ParticleSystem>();
			s.particleBallSpeed = Particles<particlesBallSpeed>("particleBallSpeed").GetComponent<ParticleSystem>();
			s.particleBallSlow = Particles<particlesBallSlow>("particleBallSlow").GetComponent<ParticleSystem>();
			s.particleBallJump = Particles<particlesBallJump>("particleBallJump").GetComponent<ParticleSystem>();
			s.particlesSaveUs = Host.Prefab("particlesSaveUs").Add<ParticleSystem>().GetComponent<ParticleSystem>();
			s.particlesThankYou = Host.Prefab("particlesThankYou").Add<ParticleSystem>().GetComponent<ParticleSystem>();
			s.musicPlayFinish = Host.Prefab("MusicPlayFinish").Add<AudioSource>(a => a.clip = new AudioClip { name = "finish" }).Add<audio_PlayFinish>();
			s.musicPlayOpenJail = Host.Prefab("MusicPlayOpenJail").Add<AudioSource>(a => a.clip = new AudioClip { name = "openJail" }).Add<audio_PlayOpenJail>();
			s.buttonSound = GameButton("button_Sound", 0.8f, 0.9f, true);
			s.freedom = Host.Prefab("freedom");
		}).Add<GUI_DrawSpeed>(d =>
		{
			d.GUI_buttonSpeed = SpeedButton("GUI_buttonSpeed", 0.9f);
			d.GUI_buttonSlow = SpeedButton("GUI_buttonSlow", 0.1f);
		}).Add<finishLevel>(f =>
		{
			f.emptyCameraPrison = GameObject.Find("emptyCameraPrison");
			f.path = path;
			// Each normal and _small field gets the same prefab, so either set shows the same
			// result objects.
			f.finishBG = f.finishBG_small = Gui("finishBG", 0.5f, 0.5f, 400, 300, true).GetComponent<GUITexture>();
			f.finishTitle = f.finishTitle_small = Gui("finishTitle", 0.5f, 0.8f, 300, 60, true)
				.Add<GUI_finishTitle>(t => { t.titleGold = Tex("titleGold"); t.titleSilver = Tex("titleSilver"); t.titleBronze = Tex("titleBronze"); }).GetComponent<GUITexture>();
			f.GUI_digitAttempts0 = f.GUI_digitAttempts0_small = Digit("GUI_digitAttempts0", d => { d.thisIsAttemptsDigit = true; d.digitNum = 0; });
			f.GUI_digitAttempts1 = f.GUI_digitAttempts1_small = Digit("GUI_digitAttempts1", d => { d.thisIsAttemptsDigit = true; d.digitNum = 1; });
			f.GUI_digitAttempts2 = f.GUI_digitAttempts2_small = Digit("GUI_digitAttempts2", d => { d.thisIsAttemptsDigit = true; d.digitNum = 2; });
			f.GUI_digitPoints0 = f.GUI_digitPoints0_small = Digit("GUI_digitPoints0", d => { d.thisIsPointsDigit = true; d.digitNum = 0; });
			f.GUI_digitSaved0 = f.GUI_digitSaved0_small = Digit("GUI_digitSaved0", d => { d.thisIsSavedFriendsDigit = true; d.digitNum = 0; });
			f.GUI_digitSaved1 = f.GUI_digitSaved1_small = Digit("GUI_digitSaved1", d => { d.thisIsSavedFriendsDigit = true; d.digitNum = 1; });
			f.GUI_digitSaved2 = f.GUI_digitSaved2_small = Digit("GUI_digitSaved2", d => { d.thisIsSavedFriendsDigit = true; d.digitNum = 2; });
			f.startContinue = f.startContinue_small = Gui("startContinue", 0.5f, 0.2f, 200, 60, true).Add<inputTouchStartScreen>()
				.Add<onClick_ButtonContinueNextLevel>(n => { n.GUIBG = f.finishBG; n.Loading = f.finishBG; }).GetComponent<GUITexture>();
		});
	}

	static GUITexture SpeedButton(string name, float x)
	{
		// Speed buttons sit low, at viewport y 0.1: the speed one at x 0.9, the slow one at x 0.1.
		return Gui(name, x, 0.1f, 60, 60, true).Add<inputTouchSpeedSlow>(b =>
		{
			b.button_Tx1 = Tex(name + "1");
			b.button_Tx1H = Tex(name + "1H");
			b.button_Tmax = Tex(name + "Max");
		}).GetComponent<GUITexture>();
	}

	/// <summary>The text of a result digit: the name of the texture it shows, or "-".</summary>
	public static string Shown(string name)
	{
		GameObject go = GameObject.Find(name);
		// A missing object or a null texture gives "-".
		return go && go.guiTexture.texture ? go.guiTexture.texture.name : "-";
	}
}
