/*
 * Menu button behaviour: hovering swaps between two textures, and a click loads a scene chosen by
 * whichever role flag is set, tested in order. Restarting costs one star, stored under STARS in
 * PlayerPrefs.
 */
using System;
using UnityEngine;
using Object=UnityEngine.Object;

[Serializable()]
public class sceneLevels : MonoBehaviour
{
	public Texture2D butTex;

	public Texture2D butTexHover;

	public bool thisIsRestartButton;

	public bool thisIsStartButton;

	public bool thisIsContinueButton;

	public bool thisIsExitButton;

	public bool thisIsExitFromAllLevelsButton;

	public bool thisIsExitFromBuyButton;

	private bool canRestartClickingR;

	public sceneLevels()
	{
		this.canRestartClickingR = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The Restart input triggers the same restart as a click, but only on the restart button
		// and only until setCanRestartClickingR turns it off.
		if (Input.GetButtonUp("Restart") && this.thisIsRestartButton && this.canRestartClickingR)
			this.restartClickingR();
	}

	public virtual void OnMouseEnter()
	{
		this.guiTexture.texture = this.butTexHover;
	}

	public virtual void OnMouseExit()
	{
		this.guiTexture.texture = this.butTex;
	}

	/// <summary>
	/// Continue loads the level after LEVEL, so LEVEL 4 gives scene5g; the start button first sends
	/// INITIATENEWGAME to camera_Main.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (this.thisIsStartButton)
		{
			GameObject.Find("camera_Main").SendMessage("INITIATENEWGAME");
			Application.LoadLevel("allLevels");
		}
		else if (this.thisIsRestartButton)
		{
			// With STARS 3 and LEVEL 4, this stores 2 and loads scene4g; with STARS 1, it stores 0
			// and loads 0Stars instead.
			PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") - 1);
			if (PlayerPrefs.GetInt("STARS") < 1)
				Application.LoadLevel("0Stars");
			else
				Application.LoadLevel("scene" + PlayerPrefs.GetInt("LEVEL") + "g");
		}
		else if (this.thisIsContinueButton)
			Application.LoadLevel("scene" + (PlayerPrefs.GetInt("LEVEL") + 1) + "g");
		else if (this.thisIsExitButton)
			Application.LoadLevel("allLevels");
		else if (this.thisIsExitFromAllLevelsButton)
			Application.LoadLevel("START");
		else if (this.thisIsExitFromBuyButton)
			Application.LoadLevel("UPGRADES");
	}

	public virtual void restartClickingR()
	{
		PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") - 1);
		if (PlayerPrefs.GetInt("STARS") < 1)
			Application.LoadLevel("0Stars");
		else
			Application.LoadLevel("scene" + PlayerPrefs.GetInt("LEVEL") + "g");
	}

	/// <summary>
	/// Once this is called, the keyboard restart stays disabled for the rest of this component's
	/// life.
	/// </summary>
	public virtual void setCanRestartClickingR()
	{
		this.canRestartClickingR = false;
	}

	public virtual void Main()
	{
	}
}
