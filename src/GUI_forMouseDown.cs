using UnityEngine;

/// <summary>
/// Touch zone that holds the ball's press flags while the first touch stays on this texture.
/// </summary>
public class GUI_forMouseDown : MonoBehaviour {

private Camera myCamera;
private bool flagWasPressed;

private GameObject ball;

private float screenHeight = 480;
private bool reactOrNot = true;

/// <summary>
/// Height of the top strip, in pixels, where touches are ignored; 120 on screens under 640 wide.
/// </summary>
private int border = 170;

public void Start () {
	myCamera = GameObject.Find("camera_Main").camera;
	ball = GameObject.Find("ball_Main");
	
	screenHeight = Screen.height;
	
	if(Screen.width < 640)
		border = 120;
}

public void Update () {
if(Input.touchCount > 0){
	// Touches that begin in the bottom 70 pixels or the top border strip are ignored so on-screen
	// buttons there do not steer the ball.
	if (Input.GetTouch(0).position.y <= 70 && Input.GetTouch(0).phase == TouchPhase.Began) {
		return;
	}
	if(Input.GetTouch(0).position.y >= screenHeight - border && Input.GetTouch(0).phase == TouchPhase.Began){
		return;
	}
	// Began on the zone sets both flags; Ended and Canceled clear both wherever the touch lifts, so
	// a touch that slid off the zone does not leave the ball pressed.
	if(Input.GetTouch(0).phase == TouchPhase.Began){
		if(GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position, myCamera)){
			ball.SendMessage("setFlagMouseDown", true);
			ball.SendMessage("setFlagTapBegan", true);
		}
	}
	
	if(Input.GetTouch(0).phase == TouchPhase.Ended){
		ball.SendMessage("setFlagMouseDown", false);
		ball.SendMessage("setFlagTapBegan", false);
	}
	
	if(Input.GetTouch(0).phase == TouchPhase.Canceled){
		ball.SendMessage("setFlagMouseDown", false);
		ball.SendMessage("setFlagTapBegan", false);
	}
}
}

public void FixedUpdate () {
if(Input.touchCount > 0){
	if (Input.GetTouch(0).position.y <= 70) {
		return;
	}
	if(Input.GetTouch(0).position.y >= screenHeight - border){
		return;
	}
	// Moved and Stationary only reassert the press, keeping it on if the finger slides back onto
	// the zone.
	if(Input.GetTouch(0).phase == TouchPhase.Stationary){
		if(GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position, myCamera)){
			ball.SendMessage("setFlagMouseDown", true);
		}
	}

	if(Input.GetTouch(0).phase == TouchPhase.Moved){
		if(GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position, myCamera))
			ball.SendMessage("setFlagMouseDown", true);
	}
}
}

/// <summary>
/// reactOrNot is stored but not read by this class.
/// </summary>
public void setReactOrNot(bool yesNo){
	reactOrNot = yesNo;
}
}
