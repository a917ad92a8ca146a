/*
 * Loads scene1g when the first touch begins inside this GUITexture. reactOrNot starts false, so
 * touches are ignored until setReactOrNot(true) is called.
 */
using UnityEngine;

public class GUI_forMouseDownTutorial : MonoBehaviour {

private Camera myCamera;

public void Start () {
	myCamera = GameObject.Find("camera_Main").camera;
}

public void Update () {
if(reactOrNot){
	if(Input.touchCount > 0){
		if(Input.GetTouch(0).phase == TouchPhase.Began){
			if(GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position, myCamera)){
				Application.LoadLevel("scene1g");
			}
		}
	}
}
}

private bool reactOrNot;

public void setReactOrNot(bool yesNo){
	reactOrNot = yesNo;
}
}
