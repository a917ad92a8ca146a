/*
 * A level-select button for level num. Start reads lvl{num}Status and builds overlays from the
 * butNum template: the level number, faded when the level is unavailable, and a gold, silver or
 * bronze medal. Update tracks the first touch and shows the held texture while the button is
 * pressed. When the touch is released on the button, Update marks the level's first load and loads
 * the level scene. Level 1 goes to the tutorial instead, and level 22 shows a dialog until levels
 * 1 to 21 all have gold.
 */
using System;

[System.Serializable]
public class inputTouchAllLevels : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D button_T;

	public UnityEngine.Texture2D button_TU;

	public UnityEngine.Texture2D button_TH;

	private UnityEngine.Camera myCamera;

	private bool flagWasPressed;

	private bool notPlayed;

	public int num;

	public UnityEngine.GUITexture butNum;

	private string status;

	public UnityEngine.GUITexture GUIBG;

	public UnityEngine.GUITexture Loading;

	public virtual void Start()
	{
		UnityEngine.GameObject cameraObject = UnityEngine.GameObject.Find("camera_Main");
		myCamera = cameraObject.camera;
		status = UnityEngine.PlayerPrefs.GetString("lvl" + num + "Status");
		if (status == "unavailable")
		{
			// Each overlay is a copy of butNum at this button's position with the same pixelInset,
			// so it covers the button. Setting z = 2 sets its draw order among the GUI textures.
			UnityEngine.GUITexture numberTexture = (UnityEngine.GUITexture)UnityEngine.Object.Instantiate(butNum, transform.position, UnityEngine.Quaternion.identity);
			numberTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load("" + num);
			numberTexture.guiTexture.pixelInset = guiTexture.pixelInset;
			UnityEngine.Vector3 position = numberTexture.transform.position;
			position.z = 2;
			numberTexture.transform.position = position;
			UnityEngine.Color color = numberTexture.color;
			// Alpha 0.1 leaves the number of a locked level barely visible.
			color.a = 0.1f;
			numberTexture.color = color;
			guiTexture.texture = button_TU;
		}
		else
		{
			UnityEngine.GUITexture numberTexture = (UnityEngine.GUITexture)UnityEngine.Object.Instantiate(butNum, transform.position, UnityEngine.Quaternion.identity);
			numberTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load("" + num);
			UnityEngine.Vector3 position = numberTexture.transform.position;
			position.z = 2;
			numberTexture.transform.position = position;
			numberTexture.guiTexture.pixelInset = guiTexture.pixelInset;
			guiTexture.texture = button_T;
			// Level 22 never gets a medal overlay.
			if (num == 22)
			{
				return;
			}
			if (status == "gold")
			{
				UnityEngine.GUITexture medalTexture = (UnityEngine.GUITexture)UnityEngine.Object.Instantiate(butNum, transform.position, UnityEngine.Quaternion.identity);
				medalTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load("gold");
				UnityEngine.Vector3 medalPosition = medalTexture.transform.position;
				medalPosition.z = 2;
				medalTexture.transform.position = medalPosition;
				medalTexture.guiTexture.pixelInset = guiTexture.pixelInset;
			}
			if (status == "silver")
			{
				UnityEngine.GUITexture medalTexture = (UnityEngine.GUITexture)UnityEngine.Object.Instantiate(butNum, transform.position, UnityEngine.Quaternion.identity);
				medalTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load("silver");
				UnityEngine.Vector3 medalPosition = medalTexture.transform.position;
				medalPosition.z = 2;
				medalTexture.transform.position = medalPosition;
				medalTexture.guiTexture.pixelInset = guiTexture.pixelInset;
			}
			if (status == "bronze")
			{
				UnityEngine.GUITexture medalTexture = (UnityEngine.GUITexture)UnityEngine.Object.Instantiate(butNum, transform.position, UnityEngine.Quaternion.identity);
				medalTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load("bronze");
				UnityEngine.Vector3 medalPosition = medalTexture.transform.position;
				medalPosition.z = 2;
				medalTexture.transform.position = medalPosition;
				medalTexture.guiTexture.pixelInset = guiTexture.pixelInset;
			}
		}
	}

	public virtual void Update()
	{
		// Locked levels ignore all touches.
		if (status == "unavailable")
		{
			return;
		}
		while (UnityEngine.Input.touchCount > 0)
		{
			UnityEngine.GUITexture background = null;
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(UnityEngine.Input.GetTouch(0).position, myCamera))
			{
				flagWasPressed = true;
				guiTexture.texture = button_TH;
				break;
			}
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved && !guiTexture.HitTest(UnityEngine.Input.GetTouch(0).position, myCamera))
			{
				flagWasPressed = false;
				guiTexture.texture = button_T;
				break;
			}
			// A launch needs both the press and the release on the button, and sliding off clears
			// flagWasPressed. A touch that ends outside the button changes nothing here.
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended && guiTexture.HitTest(UnityEngine.Input.GetTouch(0).position, myCamera) && flagWasPressed)
			{
				flagWasPressed = false;
				if (num == 22)
				{
					totallySaved();
					// 210 is 21 levels times the gold weight of 10, so any level from 1 to 21
					// without gold leads to the dialog scene instead.
					if (UnityEngine.PlayerPrefs.GetInt("TotallySaved") != 210)
					{
						UnityEngine.Application.LoadLevel("dialog22Lvl");
						break;
					}
					UnityEngine.PlayerPrefs.SetInt("lvl" + num + "FirstLoad", 1);
					background = (UnityEngine.GUITexture)UnityEngine.Object.Instantiate(GUIBG);
					UnityEngine.Vector3 loadingPosition = background.transform.position;
					// z = 10 orders the copied background against the button and its overlays at z
					// = 2 while the scene loads.
					loadingPosition.z = 10;
					background.transform.position = loadingPosition;
					UnityEngine.Object.Instantiate(Loading);
					UnityEngine.Application.LoadLevel("scene" + num + "g");
					break;
				}
				// Level 1 opens the tutorial scene and, unlike the other paths, creates no Loading
				// copy.
				if (num == 1)
				{
					UnityEngine.PlayerPrefs.SetInt("lvl" + num + "FirstLoad", 1);
					background = (UnityEngine.GUITexture)UnityEngine.Object.Instantiate(GUIBG);
					UnityEngine.Vector3 tutorialPosition = background.transform.position;
					tutorialPosition.z = 10;
					background.transform.position = tutorialPosition;
					UnityEngine.Application.LoadLevel("tutorial");
					break;
				}
				UnityEngine.PlayerPrefs.SetInt("lvl" + num + "FirstLoad", 1);
				background = (UnityEngine.GUITexture)UnityEngine.Object.Instantiate(GUIBG);
				UnityEngine.Vector3 levelPosition = background.transform.position;
				levelPosition.z = 10;
				background.transform.position = levelPosition;
				UnityEngine.Object.Instantiate(Loading);
				UnityEngine.Application.LoadLevel("scene" + num + "g");
				break;
			}
			// A cancelled touch resets the button wherever the finger is.
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Canceled)
			{
				flagWasPressed = false;
				guiTexture.texture = button_T;
				break;
			}
			break;
		}
	}

	/// <summary>
	/// Uses the same weights as guiStarsNumbers: bronze 5, silver 8 and gold 10 over levels 1 to
	/// 21. The result is stored as TotallySaved, and Update reads it back right after the call.
	/// </summary>
	public virtual void totallySaved()
	{
		int value = 0;
		int total = 0;
		for (int level = 1; level <= 21; level++)
		{
			if (UnityEngine.PlayerPrefs.GetString("lvl" + level + "Status") == "bronze")
			{
				value = 5;
			}
			else
			{
				if (UnityEngine.PlayerPrefs.GetString("lvl" + level + "Status") == "silver")
				{
					value = 8;
				}
				else
				{
					if (UnityEngine.PlayerPrefs.GetString("lvl" + level + "Status") == "gold")
					{
						value = 10;
					}
				}
			}
			total += value;
			value = 0;
		}
		UnityEngine.PlayerPrefs.SetInt("TotallySaved", total);
	}

	public virtual void Main()
	{
	}
}
