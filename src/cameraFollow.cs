/*
 * Keeps this object at fixed offsets from a followed transform, and suspends that tracking while a
 * zoom-out to targetZoom, a zoom back in, or a 3-second glide to a new target controls the
 * position. Update reads the shared flags to choose which one runs, and the coroutines clear them
 * when done. With targetZoom set, Start also counts attempts and zooms out automatically on a
 * level's first load.
 */
using UnityEngine;
using System.Collections;

public class cameraFollow : MonoBehaviour {
	public Transform myTransform;
	public float myX = 5.0f;
	public float myY = 3.0f;
	public float myZ;
	public bool moveZ;
	private bool flagZoomOut;
	private bool flagZoomIn;
	private bool flagChangeTarget;
	public float myY_ToReturnTo;
	public Transform targetZoom;
	private Vector3 tempVector3;
	private float smoothZoom = 1f;
	private bool zoomOutOnce = true;
	private bool zoomInOnce = true;
	private bool flagIsRespawning;
	public bool thisIsCamera;
	public GUITexture disableMouseTexture;
	private GUITexture i_disableMouseTexture;

	
	public IEnumerator Start () {
		if( targetZoom)
			i_disableMouseTexture = (GUITexture) Object.Instantiate(disableMouseTexture);
		// GUITexture positions are in viewport units, so y -5 keeps the disableMouseTexture copy
		// off screen until zoom(1) moves it to 0.5.
		if( targetZoom) i_disableMouseTexture.transform.position = new Vector3(i_disableMouseTexture.transform.position.x,  -5, i_disableMouseTexture.transform.position.z);
		// The per-level key goes from 1 to -1, so the automatic zoom-out, one second after start,
		// runs only on first load and ATTEMPTS restarts at 1; later loads add 1 instead.
		if (targetZoom && PlayerPrefs.GetInt("lvl" + PlayerPrefs.GetInt("LEVEL") + "FirstLoad") == 1) {
			PlayerPrefs.SetInt("lvl" + PlayerPrefs.GetInt("LEVEL") + "FirstLoad", -1);
			PlayerPrefs.SetInt("ATTEMPTS", 1);
			((inputTouchGameButtons) GameObject.Find("button_Zoom").GetComponent(typeof(inputTouchGameButtons))).enabled = false;
			yield return new WaitForSeconds(1.0f);
			flagZoomOut = true;
		}
		else if (targetZoom) {
			GameObject.Find("GUI_FirstZoom").SendMessage("hide");
			GameObject.Find("ball_Main").SendMessage("setFlagCanPlay", 1);
			PlayerPrefs.SetInt("ATTEMPTS", PlayerPrefs.GetInt("ATTEMPTS") + 1);
		}
		myY_ToReturnTo = myY;
	}
	

	public void Update () {
		if( flagZoomOut) {
			if( zoomOutOnce) {
				// zoomOutErich resets zoomOutOnce when it ends, so if flagZoomOut is still set, a
				// new run restarts from the reached point and holds the camera there.
				StartCoroutine( zoomOutErich(this.gameObject.transform, transform.position, targetZoom.position,
				                                                      1.0f));
				zoomOutOnce = false;
			}
		}
		else if( flagZoomIn) {
			if( zoomInOnce) {
				StartCoroutine( zoomInErich(this.gameObject.transform, transform.position, myTransform, 1.0f));
				zoomInOnce = false;
			}
		}
		else {
			if( !flagChangeTarget) {
				//FOLLOW TARGET
				
				if( myTransform.position.x < 380) {
					tempVector3 = transform.position;
					tempVector3.x = myTransform.position.x + myX;
					transform.position = tempVector3;
				}
				else if( !thisIsCamera) {
					tempVector3 = transform.position;
					tempVector3.x = myTransform.position.x + myX;
					transform.position = tempVector3;	
				}
				
				if (myTransform.position.y > 0) {
					tempVector3 = transform.position;
					tempVector3.y = myTransform.position.y + myY;
					transform.position = tempVector3;
				}
				else if( !thisIsCamera) {
					tempVector3 = transform.position;
					tempVector3.y = myTransform.position.y + myY;
					transform.position = tempVector3;
				}
				
				if( moveZ) {
					tempVector3 = transform.position;
					tempVector3.z = myTransform.position.z + myZ;
					transform.position = tempVector3;
				}
			}
		}
		
	}
	
	
	/// <summary>
	/// The lerp end is taken from obj's current position each frame, and rate 1/3 brings i to 1
	/// after about 3 seconds. myY is raised to 4 and saved for respawn to restore; a
	/// changeTargetRespawn call during the glide ends it without adopting obj.
	/// </summary>
	public IEnumerator changeTarget (Transform obj) {
		flagIsRespawning = false;
		flagChangeTarget = true;
		float i = 0.0f;
		float time = 3.0f; //время перемещения
		float rate = 1.0f / time;
		Vector3 startPos = transform.position;
		
		
		myY_ToReturnTo = myY;
		myY = 4;
		
		while (i < 1.0f) {
			if( flagIsRespawning) break;
			i += Time.deltaTime * rate;
			transform.position = Vector3.Lerp(startPos, new Vector3(obj.transform.position.x + myX, obj.transform.position.y + myY, transform.position.z), i);
			yield return null;
		}
		if (!flagIsRespawning) 
			myTransform = obj;
		flagChangeTarget = false;
	}
	
	public void changeTargetRespawn ( Transform obj ) {
		myTransform = obj;
		flagIsRespawning = true;
	}
	
	
	/// <summary>
	/// Only 1 and -1 act: 1 blocks play, starts the zoom-out, raises the texture to mid-screen and
	/// disables the zoom button; -1 starts the zoom-in and half a second later reverses those
	/// steps.
	/// </summary>
	public IEnumerator zoom (int statArg) {
		if ( statArg == 1 ) {
			GameObject.Find("ball_Main").SendMessage("setFlagCanPlay", -1);
			flagZoomOut = true;
			flagZoomIn = false;
			i_disableMouseTexture.transform.position = new Vector3(i_disableMouseTexture.transform.position.x, 0.5f, i_disableMouseTexture.transform.position.z);
			((inputTouchGameButtons) GameObject.Find("button_Zoom").GetComponent(typeof(inputTouchGameButtons))).enabled = false;
		}
		if ( statArg == -1 ) {
			flagZoomOut = false;
			flagZoomIn = true;
			yield return new WaitForSeconds(0.5f);

			GameObject.Find("ball_Main").SendMessage("setFlagCanPlay", 1);
			i_disableMouseTexture.transform.position = new Vector3(i_disableMouseTexture.transform.position.x, -5, i_disableMouseTexture.transform.position.z);
			((inputTouchGameButtons) GameObject.Find("button_Zoom").GetComponent(typeof(inputTouchGameButtons))).enabled = true;
		}
	}
	
	public IEnumerator zoomOutErich (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
		float i = 0.0f;
		float rate = 1.0f / time;
		while (i < 1.0f) {
			if( !flagZoomOut) break;
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
		zoomOutOnce = true;
	}
	
	public IEnumerator zoomInErich (Transform thisTransform, Vector3 startPos, Transform endPos, float time) {
		float i = 0.0f;
		float rate = 1.0f / time;
		while (i < 1.0f) {
			if( !flagZoomIn) break;
			i += Time.deltaTime * rate;
			// The end point follows myTransform each frame at a fixed z, so the camera lands on
			// the target even if it moved; clearing flagZoomIn afterwards returns control to the
			// follow code.
			thisTransform.position = Vector3.Lerp(startPos, new Vector3(myTransform.position.x + myX, myTransform.position.y + myY, -33.11214f), i);
			
			yield return null;
		}
		flagZoomIn = false;
		zoomInOnce = true;
	}
	
	public void respawn() {
		myY = myY_ToReturnTo;
	}
}
