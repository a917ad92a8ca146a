/*
 * Grows a bar along x frame by frame while it tracks the object named "ballEmpt_forShadow", and
 * parks it out of view when stopped. flagStartScale places the bar, zeroes curScale and raises the
 * flag; Update grows it until curScale passes 2; flagStopScale moves it to y -17 and clears the
 * flag.
 */
using UnityEngine;

[System.Serializable]
public class progressBar : MonoBehaviour {

	public  bool flagStartProgress;
	public float curScale;
	public float scaleFactor;

	public progressBar () {
		scaleFactor = 0.0072f;
	}

	public virtual void Update (){
		// Growth is per frame, not per second: from 0 at 0.0072 a step, curScale first exceeds 2
		// after 278 steps (278 × 0.0072 = 2.0016).
		if(flagStartProgress && !(curScale > 2) ) {
			// Rebuilding from curScale forces y and z back to 1 and 0.3 every frame.
			transform.localScale = new Vector3(curScale,1,0.3f);
			transform.localScale = transform.localScale + new Vector3(scaleFactor,0,0);
			curScale = transform.localScale.x;
	
			// Set pos
			Vector3 position = transform.position;
			position.x = GameObject.Find("ballEmpt_forShadow").transform.position.x;
			transform.position = position;
			position = transform.position;
			// Keeps the bar one unit above the tracked object.
			position.y = GameObject.Find("ballEmpt_forShadow").transform.position.y + 1;
			transform.position = position;
	
		}
	}

	public virtual void flagStartScale (){
		Vector3 position = transform.position;
		position.y = 17.59798f;
		transform.position = position;
		position = transform.position;
		position.x = GameObject.Find("ballEmpt_forShadow").transform.position.x;
		transform.position = position;
	
		curScale = 0;		
		flagStartProgress = true;
	}

	public virtual void flagStopScale (){
		Vector3 position = transform.position;
		position.y = -17;
		transform.position = position;
	
		flagStartProgress = false;
	}

	public virtual void Main (){}

}
