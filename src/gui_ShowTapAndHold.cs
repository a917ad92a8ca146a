/*
 * Hides or shows its object as ball_Main crosses x = 43, and swaps the button texture on touch.
 * The hide and show messages go to components on the same GameObject. setFlagStart must have been
 * called before the object is shown again.
 */
using System;

[System.Serializable]
public class gui_ShowTapAndHold : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject ball;

	private bool flagHiddenOnce;

	private bool flagShownOnce;

	private bool flagStart;

	private UnityEngine.Camera myCamera;

	private bool flagWasPressed;

	public UnityEngine.Texture2D buttonTexture;

	public UnityEngine.Texture2D buttonTexturePressed;

	public virtual void Start()
	{
		ball = UnityEngine.GameObject.Find("ball_Main");
	}

	public virtual void Update()
	{
		// The two once-flags make each crossing send one message rather than one per frame. At
		// exactly x = 43 neither branch runs.
		if (ball.transform.position.x > 43 && !flagHiddenOnce)
		{
			SendMessage("hide");
			flagHiddenOnce = true;
			flagShownOnce = false;
		}
		else
		{
			if (flagStart && !flagShownOnce && ball.transform.position.x < 43)
			{
				SendMessage("show");
				flagHiddenOnce = false;
				flagShownOnce = true;
			}
		}
		// The loop runs at most once and looks only at the first touch. Each break ends touch
		// handling for this frame.
		while (UnityEngine.Input.touchCount > 0)
		{
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began && guiTexture.HitTest(UnityEngine.Input.GetTouch(0).position, myCamera))
			{
				flagWasPressed = true;
				guiTexture.texture = buttonTexturePressed;
				break;
			}
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved && !guiTexture.HitTest(UnityEngine.Input.GetTouch(0).position, myCamera))
			{
				flagWasPressed = false;
				guiTexture.texture = buttonTexture;
				break;
			}
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended && guiTexture.HitTest(UnityEngine.Input.GetTouch(0).position, myCamera))
			{
				flagWasPressed = false;
				guiTexture.texture = buttonTexture;
				break;
			}
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Canceled && guiTexture.HitTest(UnityEngine.Input.GetTouch(0).position, myCamera))
			{
				flagWasPressed = false;
				guiTexture.texture = buttonTexture;
				break;
			}
			break;
		}
	}

	public virtual void setFlagStart()
	{
		flagStart = true;
	}

	public virtual void Main()
	{
	}
}
