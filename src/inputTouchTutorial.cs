/*
 * Treats its GUITexture as a button. A touch that begins and ends on it, without being dragged off
 * or cancelled, puts a background and a loading element on screen and loads the scene1g scene.
 */
using UnityEngine;

[System.Serializable]
public class inputTouchTutorial : MonoBehaviour
{
	private Camera myCamera;
	private bool flagWasPressed;
	
	
	
	public GUITexture GUIBG;
	public GUITexture Loading;
	
	public virtual void Start()
	{
		
		myCamera = GameObject.Find("camera_Main").camera;
	}
	
	
	
	public virtual void Update()
	{
		if ( Input.touchCount > 0 )
		{
			if ( Input.GetTouch(0).phase == TouchPhase.Began )
			{
				if ( guiTexture.HitTest(Input.GetTouch(0).position, myCamera) )
				{
					flagWasPressed = true;
					return;
				}
			}
			
			if ( Input.GetTouch(0).phase == TouchPhase.Moved )
			{
				if ( !guiTexture.HitTest(Input.GetTouch(0).position, myCamera) )
				{
					flagWasPressed = false;
					return;
				}
			}
			
			if ( Input.GetTouch(0).phase == TouchPhase.Ended )
			{
				if ( guiTexture.HitTest(Input.GetTouch(0).position, myCamera) && flagWasPressed )
				{
					flagWasPressed = false;
					
					
					// The background copy is moved to z 10 so it draws over GUITextures with lower
					// z while scene1g loads.
					GUITexture guiBG = (GUITexture)Instantiate(GUIBG);
					Vector3 v = guiBG.transform.position;
					v.z = 10;
					guiBG.transform.position = v;
					
					Instantiate(Loading);
					
					Application.LoadLevel("scene1g");
					
				
					
					return;
				}
			}
			
			
			
			
			if ( Input.GetTouch(0).phase == TouchPhase.Canceled )
			{
				flagWasPressed = false;
			}
		}
	} //end update
	
	
	
} //end class
