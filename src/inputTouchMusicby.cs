/*
 * Opens an external web page when the music credit is tapped. Touch 0 must begin on this texture
 * and end on it, without sliding off, before Application.OpenURL runs.
 */
using UnityEngine;

[System.Serializable]
public class inputTouchMusicby : MonoBehaviour {

		private Camera myCamera;
		private bool flagWasPressed = false;
		
		public void Start () {
		myCamera = GameObject.Find("camera_Main").camera;
		}

		public void Update () {

		if (Input.touchCount > 0) {
		if (Input.GetTouch(0).phase == TouchPhase.Began)
			if ( this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera) ) {
			flagWasPressed = true;
			}
			
		if (Input.GetTouch(0).phase == TouchPhase.Moved)
			if ( !this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera) ) {
			flagWasPressed = false;
			}
			
		// The link opens only when the press began on this texture and never slid off it.
		if (Input.GetTouch(0).phase == TouchPhase.Ended)
			if ( this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera) == true && flagWasPressed == true) {
			flagWasPressed = false;
			Application.OpenURL("http://musician.example");
			}
			
		
		//softlock protection	
		if (Input.GetTouch(0).phase == TouchPhase.Canceled) {
			flagWasPressed = false;
			}
			
		}
		}
}
