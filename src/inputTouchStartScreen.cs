/*
 * Makes a GUITexture act as a start-screen button: it swaps to a pressed texture while touched
 * and, on a completed tap, sends onClick to its own game object, where another component decides
 * what happens. The object named startContinue is dimmed and ignores input unless the PLAYED
 * preference equals 1.
 */
using UnityEngine;

[System.Serializable]
public class inputTouchStartScreen : MonoBehaviour
{
	public Texture2D button_T, button_TH;
	
	private Camera myCamera;
	private bool flagWasPressed;
	
	
	private bool notPlayed;
	
	
	public virtual void Start()
	{
		if ( PlayerPrefs.GetInt("PLAYED") != 1 )//еще не играли - отключить ProceedContinue
		{
			if ( gameObject.name == "startContinue" )
			{
				Color color = guiTexture.color;
				color.a = 0.1f;
				guiTexture.color = color;
				
				notPlayed = true;
			}
		}
		
		myCamera = GameObject.Find("camera_Main").camera;
		
	} //end start
	
	
	
	public virtual void Update()
	{
		// notPlayed is set only in Start, so a dimmed Continue button stays inactive for the life
		// of this object.
		if ( notPlayed )
		{
			if ( gameObject.name == "startContinue" )
			{
				return;
			}
		}
		
		
		if ( Input.touchCount > 0 )
		{
			if ( Input.GetTouch(0).phase == TouchPhase.Began )
			{
				if ( guiTexture.HitTest(Input.GetTouch(0).position, myCamera) )
				{
					flagWasPressed = true;
					
					guiTexture.texture = button_TH;
					return;
				}
			}
			
			if ( Input.GetTouch(0).phase == TouchPhase.Moved )
			{
				if ( !guiTexture.HitTest(Input.GetTouch(0).position, myCamera) )
				{
					flagWasPressed = false;
					
					guiTexture.texture = button_T;
					return;
				}
			}
			
			if ( Input.GetTouch(0).phase == TouchPhase.Ended )
			{
				if ( guiTexture.HitTest(Input.GetTouch(0).position, myCamera) && flagWasPressed )
				{
					flagWasPressed = false;
					
					// SendMessage reaches every component on this game object that has an onClick
					// method.
					SendMessage("onClick");
					
					guiTexture.texture = button_T;
					return;
				}
			}
			
			
			
			
			if ( Input.GetTouch(0).phase == TouchPhase.Canceled )
			{
				flagWasPressed = false;
				
				guiTexture.texture = button_T;
			}
		}
	} //end update
	
	
	
} //end class
