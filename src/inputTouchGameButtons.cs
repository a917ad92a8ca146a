//
// This script is used by all game buttons in the game, on basis of it names.
//

using System;
using UnityEngine;

[System.Serializable]
public class inputTouchGameButtons : MonoBehaviour {

       	/// <summary>
       	/// These four textures are the button's looks: button_T is normal and button_TH pressed,
       	/// while button_Tx and button_TxH are the alternate state (zoomed in, or sound off) and its
       	/// pressed look. Buttons without an alternate state only use the first two.
       	/// </summary>
       	public Texture2D button_T;
		public Texture2D button_TH;
        public Texture2D button_Tx;
		public Texture2D button_TxH;
		private GameObject ball;
		private GameObject star;
        private Camera myCamera;
		/// <summary>
		/// Set when touch 0 begins on this button and cleared when it slides off, ends or is
		/// canceled. The click action runs only if it is still set when the touch ends.
		/// </summary>
		private bool flagWasPressed = false;
		/// <summary>
		/// True while the camera is zoomed out. It picks between the T and Tx textures and the sign
		/// sent with the zoom message.
		/// </summary>
		private bool zoomOUT = true;
		/// <summary>
		/// Mirrors the SOUND_ON preference, where 1 means the music plays.
		/// </summary>
		private int soundIsON = 1;
		/// <summary>
		/// When set in the inspector, button_Exit goes to allLevels instead of ad_Exit.
		/// </summary>
		public bool thisIsADSdialog;
        private GameObject ball1;
		private GameObject ball1_;
		private GameObject ball2_;
		private GameObject ball3_;
	    private GameObject ball4_;
	    public GUITexture GUIBG;
		public GUITexture Loading;
		private GameObject swing;
		private GameObject pathLvl22;
		private GameObject buttonSlow;
		private GameObject buttonSpeed;
		private GameObject wall;
		private GameObject guiCount;
		private GameObject progress2D;
		private Texture2D blankTexture;

// ============================================================
		public void Start () {
		// Every instance looks these objects up by name. The restart branch messages star, ball,
		// wall, guiCount and progress2D without a null check, so scenes with a restart button need
		// all of them.
		myCamera = GameObject.Find(		"camera_Main").camera;
		ball = GameObject.Find(			"ball_Main");
		star = GameObject.Find(			"GUI_star");
		wall = GameObject.Find(			"wallNEW");
		// GetInt returns 0 for a missing key, so on a first launch sound counts as off.
		soundIsON =	PlayerPrefs.GetInt("SOUND_ON");
		guiCount = GameObject.Find(		"GUI_count");
		progress2D = GameObject.Find(	"progress2D");
		blankTexture = (Texture2D)Resources.Load(	"blank50x50"); 
		
		// These objects exist only in some levels. Each field stays null when its object is
		// absent, and the restart branch then skips it.
		if (GameObject.Find("ball1") )		ball1 = GameObject.Find("ball1");
		if (GameObject.Find("ball2_"))	ball2_ = GameObject.Find("ball2_");
		if (GameObject.Find("ball3_"))	ball3_ = GameObject.Find("ball3_");
		if (GameObject.Find("ball4_"))	ball4_ = GameObject.Find("ball4_");
		if (GameObject.Find("ball1_"))	ball1_ = GameObject.Find("ball1_");
		if (GameObject.Find("Swing"))	swing = GameObject.Find("Swing");
		if (GameObject.Find("PathLvl22"))	pathLvl22 = GameObject.Find("PathLvl22");
		if (GameObject.Find("GUI_buttonSlow(Clone)"))	buttonSlow = GameObject.Find("GUI_buttonSlow(Clone)");
		if (GameObject.Find("GUI_buttonSpeed(Clone)"))	buttonSpeed = GameObject.Find("GUI_buttonSpeed(Clone)");
		
     	// Only the restart button is moved, to x 0.65, because a GUITexture's position is given in
     	// 0..1 screen units.
     	if (this.gameObject.name == "button_Restart")
		{
			Vector3 position = this.gameObject.transform.position;
			position.x = 0.65f;
			this.gameObject.transform.position = position;
		}
       	if (this.gameObject.name == "button_Sound(Clone)")
		{
            // Shows the stored sound state before any tap.
            if (soundIsON != 0) this.guiTexture.texture = button_T;
            	else this.guiTexture.texture = button_Tx;
		}
        }



// ============================================================
		public void Update() {
		
		// Only the first touch is read. Every button instance runs this each frame and reacts only
		// when that touch hits its own texture.
		if (Input.touchCount > 0) {
		
		//button_Zoom down
		if (Input.GetTouch(0).phase == TouchPhase.Began)
			if ( this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera) ) {
			
			// On press, show the pressed look of whichever state the button is in.
			if (this.gameObject.name == "button_Zoom" && zoomOUT == true) { flagWasPressed = true; this.guiTexture.texture = button_TH; }
			else if (this.gameObject.name == "button_Zoom" && zoomOUT != true) { flagWasPressed = true; this.guiTexture.texture = button_TxH; }
			else if (this.gameObject.name == "button_Sound(Clone)" && soundIsON == 1) { flagWasPressed = true; this.guiTexture.texture = button_TH;}
			else if (this.gameObject.name == "button_Sound(Clone)" && soundIsON != 1) { flagWasPressed = true; this.guiTexture.texture = button_TxH;}
			else { flagWasPressed = true;  this.guiTexture.texture = button_TH; }
			}
			
		//button_Zoom Moved
		if (Input.GetTouch(0).phase == TouchPhase.Moved)
			if ( !this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera) ) {
			
			// Sliding off the button drops the press and restores the unpressed look, so lifting
			// the finger elsewhere does nothing.
			if (this.gameObject.name == "button_Zoom" && zoomOUT == true) { flagWasPressed = false; this.guiTexture.texture = button_T; }
			else if (this.gameObject.name == "button_Zoom" && zoomOUT != true) { flagWasPressed = false; this.guiTexture.texture = button_Tx; }
			else if (this.gameObject.name == "button_Sound(Clone)" && soundIsON == 1) { flagWasPressed = false; this.guiTexture.texture = button_T;}
			else if (this.gameObject.name == "button_Sound(Clone)" && soundIsON != 1) { flagWasPressed = false; this.guiTexture.texture = button_Tx;}
			else { flagWasPressed = false;  this.guiTexture.texture = button_T; }
			}
		
		//button is up last	
		if (Input.GetTouch(0).phase == TouchPhase.Ended)
			if ( this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera)== true && flagWasPressed == true ) {
			
			flagWasPressed = false;
			// Resets to the normal look first; the zoom and sound branches below overwrite it with
			// the texture of their new state.
			this.guiTexture.texture = button_T;
			
			//CLICK COMMAND for restartLvl button.
			if (this.gameObject.name == "button_Restart") {
							// Each restart costs one star. For example, STARS 1 becomes 0, which
							// is below 1, so the level is left through the lock path.
							PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") - 1);
						    
							if (PlayerPrefs.GetInt("STARS") < 1) 
							{
							// Clears this level's attempt counter before relocking and leaving to
							// the 0Stars scene.
							PlayerPrefs.SetInt("attempts" + PlayerPrefs.GetInt("LEVEL"), 0);
							lockLastLevel();
							Application.LoadLevel("0Stars");
							}
							else {
							PlayerPrefs.SetInt("ATTEMPTS", PlayerPrefs.GetInt("ATTEMPTS") + 1);
							// Raises the total and the per-level counter; with LEVEL 5 the key is
							// "attempts5".
							PlayerPrefs.SetInt("attempts" + PlayerPrefs.GetInt("LEVEL"), PlayerPrefs.GetInt("attempts" + PlayerPrefs.GetInt("LEVEL")) + 1);
							
							    reDrawSTARS();
								// The level restarts without reloading the scene, so each object
								// resets itself through its own method. SendMessage reports an
								// error if a receiver lacks that method.
								star.SendMessage("redrawStar");
								ball.SendMessage( "respawn");
								ball.SendMessage( "changePathToLayer0OnRestart" );
								ball.SendMessage( "setNumOfJumpsOnRestart" );
								wall.SendMessage( "changeLayerOnRespawn" );
								guiCount.SendMessage( "flagStopScale" );
								progress2D.SendMessage( "flagStopScale" );
								
								if (ball1) {
								ball1.SendMessage( "respawn");	
								// In levels with ball1, the camera is pointed back at the main
								// ball before it respawns.
								myCamera.SendMessage( "changeTargetRespawn", ball.transform);
								myCamera.SendMessage( "respawn" );
								}//if ball1
								
								if (ball1_) ball1_.SendMessage("respawn");
								if (ball2_) ball2_.SendMessage("respawn");
								if (ball3_) ball3_.SendMessage("respawn");
								if (ball4_) ball4_.SendMessage("respawn");
								if (swing) swing.SendMessage("respawn");
								if (pathLvl22) pathLvl22.SendMessage("respawn");
								if (buttonSpeed) buttonSpeed.SendMessage("respawn");
								if (buttonSlow) buttonSlow.SendMessage("respawn");
							}
						} //if name =="button_restart"
						
			//CLICK COMMAND for zoom button.
			else if (this.gameObject.name == "button_Zoom" && zoomOUT == true) {
						// Sends 1 to zoom in; the next tap sends -1 to undo it.
						myCamera.SendMessage("zoom", 1);
						zoomOUT =false;
						this.guiTexture.texture = button_Tx;
						}
						
			else if (this.gameObject.name == "button_Zoom" && zoomOUT != true) {
						myCamera.SendMessage("zoom", -1);
						zoomOUT =true;
						this.guiTexture.texture = button_T;
						}
						
			//CLICK COMMAND for music button.
			else if (this.gameObject.name == "button_Sound(Clone)" && soundIsON == 1) {
						// Stored in PlayerPrefs, so the choice carries over to later scenes and
						// launches.
						PlayerPrefs.SetInt("SOUND_ON", 0);
						GameObject.Find("BGMusic").audio.Stop();
						soundIsON =0;
						this.guiTexture.texture = button_Tx;
						}

			else if (this.gameObject.name == "button_Sound(Clone)" && soundIsON != 1) {
						PlayerPrefs.SetInt("SOUND_ON", 1);
						GameObject.Find("BGMusic").audio.Play();
						soundIsON = 1;
						this.guiTexture.texture = button_T;
						}
						
			//CLICK COMMAND for lvlMenu button.
			else if (this.gameObject.name == "button_ExitAllLevels")
			{
						// The background copy gets z 10, which sets its GUITexture draw order,
						// before the loading overlay is spawned and START is loaded.
						GUITexture spawnedLoading = (GUITexture)Instantiate(GUIBG);
						Vector3 spawnedPosition = spawnedLoading.transform.position;
						spawnedPosition.z = 10;
						spawnedLoading.transform.position = spawnedPosition;
						
						Instantiate(Loading);


						Application.LoadLevel("START");
			}
			
			//CLICK COMMAND for Exit from levels button, level menu
			else if (this.gameObject.name == "button_Exit" && thisIsADSdialog == true) {
						// Only if the banner object is present is it told to remove itself before
						// the scene changes.
						if (GameObject.Find("MobclixAndroidBanner"))
							GameObject.Find("MobclixAndroidBanner").SendMessage("destroyBannerOnExit");
						Application.LoadLevel("allLevels");
			}
						
			//CLICK COMMAND for Exit button on default reklama dialog window.
			else if (this.gameObject.name == "button_Exit") 
						Application.LoadLevel("ad_Exit");
			}

		//button is up, but... d-d-d-don't turn off! (too much code..)
		if (Input.GetTouch(0).phase == TouchPhase.Canceled) {
			// A canceled touch ends the press and restores the unpressed look of the current
			// state.
			flagWasPressed = false;
				if (this.gameObject.name == "button_Zoom" && zoomOUT == true) this.guiTexture.texture = button_T;
				else if (this.gameObject.name == "button_Zoom" && zoomOUT != true) this.guiTexture.texture = button_Tx;
				else if (this.gameObject.name == "button_Sound(Clone)" && soundIsON == 1) this.guiTexture.texture = button_T;
				else if (this.gameObject.name == "button_Sound(Clone)" && soundIsON != 1) this.guiTexture.texture = button_Tx;
				else this.guiTexture.texture = button_T;
			}

		} //if Input>0
		} //function_end




// ============================================================
public void reDrawSTARS() {
      // All five digits are blanked first and then each is told to redraw, so a digit that draws
      // nothing stays blank.
      GameObject.Find("GUI_digit0").guiTexture.texture = blankTexture;
      GameObject.Find("GUI_digit1").guiTexture.texture = blankTexture;
      GameObject.Find("GUI_digit2").guiTexture.texture = blankTexture;
      GameObject.Find("GUI_digit3").guiTexture.texture = blankTexture;
      GameObject.Find("GUI_digit4").guiTexture.texture = blankTexture;
      GameObject.Find("GUI_digit0").SendMessage("reDrawSTARS");
      GameObject.Find("GUI_digit1").SendMessage("reDrawSTARS");
      GameObject.Find("GUI_digit2").SendMessage("reDrawSTARS");
      GameObject.Find("GUI_digit3").SendMessage("reDrawSTARS");
      GameObject.Find("GUI_digit4").SendMessage("reDrawSTARS");
}

public void changeZoomTexture() {
      // Resets the look and state to zoomed out without messaging the camera, so the next tap
      // sends zoom 1 again.
      this.guiTexture.texture = button_T;
      zoomOUT = true;
}



// ============================================================
public void lockLastLevel() {	
       // Finds the last opened level as one before the first of levels 1 to 21 marked unavailable.
       // For example, if lvl5 is the first unavailable one, openedMap is 4, so lvl4 is locked and
       // lvl3 is made available, with both attempt counters cleared.
       int openedMap = 0;
	   for (int i = 1; i <= 21; i++)
	       if (PlayerPrefs.GetString("lvl" + i + "Status") == "unavailable")
	       		if (openedMap == 0)
	           		openedMap = i - 1;
		
		// No level is unavailable, so all 21 are open: level 22 is locked too and level 21 becomes
		// the one relocked.
		if (openedMap == 0) {
			openedMap = 21;
			PlayerPrefs.SetString("lvl22Status", "unavailable");
			PlayerPrefs.SetInt("attempts22", 0);
		}
			
		// Level 1 is never locked; a result of 1 locks level 2 and keeps level 1 open.
		if (openedMap == 1) openedMap = 2;

		PlayerPrefs.SetString("lvl" + openedMap + "Status", "unavailable");
	    PlayerPrefs.SetInt("attempts" + openedMap, 0);

		PlayerPrefs.SetString("lvl" + (openedMap - 1) + "Status", "available");
	    PlayerPrefs.SetInt("attempts" + (openedMap - 1), 0);
}

} //class
