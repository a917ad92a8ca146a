/*
 * Sprite that appears beside a ball and fades out while drifting right. Start hides it at alpha 0
 * and parks it at y -5. flagStartScale takes the ball, places the sprite 7 units right of it and
 * 4.5 units above, makes it opaque and starts the fade. flagStopScale moves it to y -30 and stops
 * the fade.
 */
using UnityEngine;

public class b : MonoBehaviour {

public bool flagStartScaleDown;
public float curScale = 250;
public float scaleFactor = 0.006f;

private float incr;

public void Start() {
	Color color = GetComponent<Renderer>().material.color;
	color.a = 0;
	GetComponent<Renderer>().material.color = color;
	
	Vector3 position = transform.position;
	position.z = 5;
	transform.position = position;
	// Screens narrower than 640 pixels are tagged "_small", and flagStartScale then sets the local
	// scale to 2.
	if(Screen.width < 640)
		res = "_small";
		
	position = transform.position;
	position.y = -5;
	transform.position = position;
}

public void Update(){

	if(flagStartScaleDown){
		
		// The sprite re-anchors to the ball every frame, so the flag must not be set before
		// flagStartScale has assigned ball.
		Vector3 position = transform.position;
		position.x = ball.transform.position.x + 7 + incr;
		transform.position = position;
		position = transform.position;
		position.y = ball.transform.position.y + 4.5f;
		transform.position = position;
		
		Color color = GetComponent<Renderer>().material.color;
		// With the default scaleFactor of 0.006, alpha drops 0.018 per frame, reaching 0 from 1
		// after about 56 frames, while incr grows by 0.096 per frame.
		color.a = GetComponent<Renderer>().material.color.a - scaleFactor*3;
		GetComponent<Renderer>().material.color = color;
	
		incr += 16*scaleFactor;
	}
}

private GameObject ball;
private string res = "";

public void flagStartScale(GameObject ballArg){
	ball = ballArg;
	Vector3 position = transform.position;
	position.y = ball.transform.position.y + 4.5f;
	transform.position = position;
	position = transform.position;
	position.z = 30;
	transform.position = position;
	
	position = transform.position;
	position.x = ball.transform.position.x + 7;
	transform.position = position;
	Color color = GetComponent<Renderer>().material.color;
	color.a = 1;
	GetComponent<Renderer>().material.color = color;
	
	flagStartScaleDown = true;
	incr = 0;
	
	if(res == "_small")
		transform.localScale = new Vector3(2,2,2);
		
	Debug.Log("resolution: " + res);
}

public void flagStopScale(){
	Vector3 position = transform.position;
	position.y = -30;
	transform.position = position;
	flagStartScaleDown = false;
}
}
