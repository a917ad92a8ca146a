/*
 * A click button that toggles the zoom of camera_Main and shows zoom-out or zoom-in textures, with
 * hover variants while the pointer is over it.
 */
using System;

[System.Serializable]
public class gui_Zoom : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D butTexZO;

	public UnityEngine.Texture2D butTexZOHover;

	public UnityEngine.Texture2D butTexZI;

	public UnityEngine.Texture2D butTexZIHover;

	/// <summary>
	/// While true, the next click sends zoom 1. While false, it sends -1.
	/// </summary>
	private bool zoomOut;

	public gui_Zoom()
	{
		zoomOut = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if (zoomOut)
		{
			UnityEngine.GameObject.Find("camera_Main").SendMessage("zoom", 1);
			zoomOut = false;
			// The hover texture is used because the pointer is still over the button after the
			// click.
			guiTexture.texture = butTexZIHover;
		}
		else
		{
			UnityEngine.GameObject.Find("camera_Main").SendMessage("zoom", -1);
			zoomOut = true;
			guiTexture.texture = butTexZOHover;
		}
	}

	public virtual void OnMouseEnter()
	{
		if (zoomOut)
		{
			guiTexture.texture = butTexZOHover;
		}
		else
		{
			guiTexture.texture = butTexZIHover;
		}
	}

	public virtual void OnMouseExit()
	{
		if (zoomOut)
		{
			guiTexture.texture = butTexZO;
		}
		else
		{
			guiTexture.texture = butTexZI;
		}
	}

	/// <summary>
	/// Sets the state and its plain texture without sending a zoom message, so the button can be
	/// brought in line with the camera without changing it.
	/// </summary>
	public virtual void setZoomOut(bool yesNo)
	{
		if (yesNo)
		{
			zoomOut = true;
			guiTexture.texture = butTexZO;
		}
		else
		{
			zoomOut = false;
			guiTexture.texture = butTexZI;
		}
	}

	public virtual void Main()
	{
	}
}
