/*
 * Routes a startup scene to its next scene, adding a "_large" or "_small" suffix to the scene
 * name, with the target chosen by inspector flags. Awake initialises ads on the LAGscreen scene
 * and closes the banner on every other scene. Start waits a frame, shows a full-screen ad on
 * LAGscreen, waits another frame, then settles the suffix and loads the target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object=UnityEngine.Object;

[Serializable()]
public class resolution : MonoBehaviour
{
	private GameObject md;

	private mdManager mdScript;

	public bool loadUPGRADE;

	public bool loadUPGRADEinLevel;

	public bool loadBUY;

	public bool loadSTART;

	public bool loadAllLevels;

	public bool dialogPrincess;

	public bool dialogNewGame;

	public bool dialog0Stars;

	public bool LAGscreen;

	public bool ADscreen;

	public bool ADExitscreen;

	private string res;

	public resolution()
	{
		this.res = "_large";
	}

	public virtual void Awake()
	{
		if (this.LAGscreen)
			AdunionUnityIns.Instance.InitAdunionInsCs();
		else
			AdunionUnityIns.Instance.CloseBannerAdCs();
	}

	public virtual IEnumerator Start()
	{
		yield return null;
		if (this.LAGscreen)
			AdunionUnityIns.Instance.ShowFullScreenAdCs("gamestart");
		yield return null;
		// Only LAGscreen checks the width. Below 480 pixels the suffix becomes "_small" and the
		// black texture moves to y -5. At 480 or more, START_large loads at once. All other
		// screens keep "_large".
		if (this.LAGscreen && Screen.width < 480)
		{
			this.res = "_small";
			if (this.LAGscreen)
			{
				Vector3 blackPos = GameObject.Find("BlackGUITexture").guiTexture.transform.position;
				blackPos.y = -5;
				GameObject.Find("BlackGUITexture").guiTexture.transform.position = blackPos;
			}
		}
		else if (this.LAGscreen)
		{
			Application.LoadLevel("START" + this.res);
			yield break;
		}
		// If an mdManager object exists and BOUGHT equals the fixed string, the ad screens are
		// skipped and go straight to the in-level upgrades or the level list.
		if (GameObject.Find("mdManager"))
		{
			this.md = GameObject.Find("mdManager");
			this.mdScript = (mdManager)this.md.GetComponent("mdManager");
			if (this.ADscreen && mdManager.BOUGHT == "bought1OO")
			{
				Application.LoadLevel("UPGRADES_InLevel" + this.res);
				yield break;
			}
			if (this.ADExitscreen && mdManager.BOUGHT == "bought1OO")
			{
				Application.LoadLevel("allLevels" + this.res);
				yield break;
			}
		}
		// The flags are tested in this order and only the first one set loads a scene; with none
		// set, nothing loads.
		if (this.loadUPGRADE)
			Application.LoadLevel("UPGRADES" + this.res);
		else if (this.loadUPGRADEinLevel)
			Application.LoadLevel("UPGRADES_InLevel" + this.res);
		else if (this.loadBUY)
			Application.LoadLevel("BUY" + this.res);
		else if (this.loadSTART)
			Application.LoadLevel("START" + this.res);
		else if (this.loadAllLevels)
			Application.LoadLevel("allLevels" + this.res);
		else if (this.dialogPrincess)
			Application.LoadLevel("dialog22Lvl" + this.res);
		else if (this.dialogNewGame)
			Application.LoadLevel("dialogNewGame" + this.res);
		else if (this.dialog0Stars)
			Application.LoadLevel("0Stars" + this.res);
		else if (this.ADscreen)
			Application.LoadLevel("ad" + this.res);
		else if (this.ADExitscreen)
			Application.LoadLevel("ad_Exit" + this.res);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
