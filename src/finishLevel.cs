/*
 * Runs the end-of-level sequence once setFlagStart is called: after 2 seconds the path object
 * slides to a fixed point, after 2.5 seconds the camera's follow script is turned off and this
 * object eases toward emptyCameraPrison, while sounds and the results GUI start at once. The GUI
 * step hides play buttons, shows an ad and the thank-you view, builds score textures sized by
 * screen width, and then tells the Jail object to let balls fall. Level 22's path ends with a
 * white fade instead.
 */
using UnityEngine;
using System.Collections;

public class finishLevel : MonoBehaviour {
	public GameObject emptyCameraPrison;
	public GameObject path;
	public GUITexture finishBG;
	public GUITexture finishTitle;
	public GUITexture GUI_digitAttempts0;
	public GUITexture GUI_digitAttempts1;
	public GUITexture GUI_digitAttempts2;
	public GUITexture GUI_digitPoints0;
	public GUITexture GUI_digitSaved0;
	public GUITexture GUI_digitSaved1;
	public GUITexture GUI_digitSaved2;
	public GUITexture startContinue;
	public GUITexture finishBG_small;
	public GUITexture finishTitle_small;
	public GUITexture GUI_digitAttempts0_small;
	public GUITexture GUI_digitAttempts1_small;
	public GUITexture GUI_digitAttempts2_small;
	public GUITexture GUI_digitPoints0_small;
	public GUITexture GUI_digitSaved0_small;
	public GUITexture GUI_digitSaved1_small;
	public GUITexture GUI_digitSaved2_small;
	public GUITexture startContinue_small;
	private bool flagStart;
	private bool flagRunOnce = true;
	private bool flagCameraMoveToPrison;
	private bool flagPathMoveDown;
	private bool flagMedalHasNotChanged;
	private bool flagMovePathOnce = true;
	private string res = string.Empty;

	/*
	 * ###############################################
	 * #	MONOBEHAVIOR
	 * ###############################################
	 */
	
	/*
	 * START // UPDATE
	 */
	public void Start () {
		// Screens narrower than 640 pixels get the _small texture set in forGUI.
		if( Screen.width < 640) res = "_small";
	}
	
	public void Update () {
		if ( flagStart ) {
			// forPath and forCamera are started again every frame while flagStart is set; each
			// only sets its flag after its delay, so the first one to finish fixes the timing.
			StartCoroutine( forPath() );
			if( flagPathMoveDown && flagMovePathOnce) {
				flagMovePathOnce = false;
				StartCoroutine(movePath(path.transform, path.transform.position,
				                        new Vector3(13.13783f, 1.38f, -0.292505f), 1.0f));
			}
			StartCoroutine( forCamera() );
			if( flagCameraMoveToPrison) {
				// Lerp with Time.deltaTime as t covers a fraction of the remaining distance each
				// frame, e.g. 2% at 0.02 s per frame, so the approach slows down and never quite
				// arrives.
				transform.position = Vector3.Lerp(transform.position, emptyCameraPrison.transform.position,
				                               Time.deltaTime * 1); 
			}
			if( flagRunOnce) {
				flagRunOnce = false;
				StartCoroutine( forGUI() );
				StartCoroutine(playSounds());
			}
		}		
	}
	
	/*
	 * ###############################################
	 * #	CLASS METHODS
	 * ###############################################
	 */
	
	/*
	 * EVENTS FIRED ON TRIGGER
	 */

	public void setFlagStart () {
		flagStart = true;
	}
	public IEnumerator forPath () {
		yield return new WaitForSeconds(2);
		flagPathMoveDown = true;
	}

	/// <summary>
	/// Disabling cameraFollow stops it from rewriting this object's position, which Update then
	/// eases toward the prison.
	/// </summary>
	public IEnumerator forCamera () {
		yield return new WaitForSeconds(2.5f);
		((cameraFollow) GetComponent(typeof(cameraFollow))).enabled = false;
		
		flagCameraMoveToPrison = true;
	}
	
	public IEnumerator forGUI () {
		GameObject.Find ("button_Zoom").SendMessage("hide");
		GameObject.Find ("button_Restart").SendMessage("hide");
		GameObject.Find ("progress2D").SendMessage("hide");
		if( GameObject.Find("GUI_buttonSlow(Clone)")) GameObject.Find("GUI_buttonSlow(Clone)").SendMessage("hide");
		if( GameObject.Find("GUI_buttonSpeed(Clone)")) GameObject.Find("GUI_buttonSpeed(Clone)").SendMessage("hide");
		
		// Level 22 skips the Jail, the ad and the score screens entirely.
		if( path.name == "PathLvl22") {
			GameObject.Find("finishWhite").SendMessage("show");
			GameObject.Find("finishWhite").SendMessage("fadeIn");
			yield break;
		}
		
		GameObject.Find("Jail").SendMessage("setNumOfBallsToFall");
		yield return new WaitForSeconds(1.5f);
		
		
		// The ad and the camera switch come before the score textures are created.
		AdunionUnityIns.Instance.ShowFullScreenAdCs("gamegift");
		GameObject.Find("camera_Main").SendMessage("changeToThankYou");
		
		GUITexture f_BG = null;
		GUITexture f_Title = null;
		GUITexture f_digitAttempts0 = null;
		GUITexture f_digitAttempts1 = null;
		GUITexture f_digitAttempts2 = null;
		GUITexture f_digitPoints0 = null;
		GUITexture f_digitSaved0 = null;
		GUITexture f_digitSaved1 = null;
		GUITexture f_digitSaved2 = null;
		GUITexture f_startContinue = null;
		
		if( res == "_small") {
			f_BG = (GUITexture) Object.Instantiate(finishBG_small);
			f_Title = (GUITexture) Object.Instantiate(finishTitle_small);
			f_digitAttempts0 = (GUITexture) Object.Instantiate(GUI_digitAttempts0_small);
			f_digitAttempts1 = (GUITexture) Object.Instantiate(GUI_digitAttempts1_small);
			f_digitAttempts2 = (GUITexture) Object.Instantiate(GUI_digitAttempts2_small);
			f_digitPoints0 = (GUITexture) Object.Instantiate(GUI_digitPoints0_small);
			f_digitSaved0 = (GUITexture) Object.Instantiate(GUI_digitSaved0_small);
			f_digitSaved1 = (GUITexture) Object.Instantiate(GUI_digitSaved1_small);
			f_digitSaved2 = (GUITexture) Object.Instantiate(GUI_digitSaved2_small);
			f_startContinue = (GUITexture) Object.Instantiate(startContinue_small);
		}
		else {
			f_BG = (GUITexture) Object.Instantiate(finishBG);
			f_Title = (GUITexture) Object.Instantiate(finishTitle);
			f_digitAttempts0 = (GUITexture) Object.Instantiate(GUI_digitAttempts0);
			f_digitAttempts1 = (GUITexture) Object.Instantiate(GUI_digitAttempts1);
			f_digitAttempts2 = (GUITexture) Object.Instantiate(GUI_digitAttempts2);
			f_digitPoints0 = (GUITexture) Object.Instantiate(GUI_digitPoints0);
			f_digitSaved0 = (GUITexture) Object.Instantiate(GUI_digitSaved0);
			f_digitSaved1 = (GUITexture) Object.Instantiate(GUI_digitSaved1);
			f_digitSaved2 = (GUITexture) Object.Instantiate(GUI_digitSaved2);
			f_startContinue = (GUITexture) Object.Instantiate(startContinue);
		}
		// flagMedalHasNotChanged is read here, about 1.5 seconds after the sequence starts, so
		// setFlagMedalHasNotChanged must be called before then to reach the digits.
		foreach (GUITexture digit in new GUITexture[] { f_digitAttempts0, f_digitAttempts1, f_digitAttempts2, f_digitPoints0, f_digitSaved0, f_digitSaved1, f_digitSaved2 })
			digit.SendMessage("setFlagSetGUIValues", flagMedalHasNotChanged);
		
		// The Jail is told to drop its balls 2.5 seconds after the score textures appear.
		yield return new WaitForSeconds(2.5f);
		
		GameObject.Find("Jail").SendMessage("sendFlagFallDown", true);
	}
	
	public void setFlagMedalHasNotChanged () {
		flagMedalHasNotChanged = true;
	}
	/// <summary>
	/// Lerp clamps i at 1, so the last frame lands exactly on endPos; with time 1 the move takes
	/// about one second.
	/// </summary>
	public IEnumerator movePath (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0.0f;
		float rate = 1.0f / time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	/// <summary>
	/// The finish music plays at once and the jail-opening sound two seconds later; both player
	/// objects are looked up by their clone names.
	/// </summary>
	public IEnumerator playSounds() {
		GameObject.Find("MusicPlayFinish(Clone)").SendMessage("playFinish");
		yield return new WaitForSeconds(2.0f);
		GameObject.Find("MusicPlayOpenJail(Clone)").SendMessage("playFinish");
	}
}
