using UnityEngine;

[System.Serializable]
public class progressBar : MonoBehaviour {

	public  bool flagStartProgress;
	/// <summary>
	/// Bar width in x, grown from 0 up to just over 2 while running.
	/// </summary>
	public float curScale;
	public float scaleFactor;

	public progressBar () {
		// At 0.0072 per frame the bar passes 2 after about 278 frames, so growth is tied to frame
		// rate, not time.
		scaleFactor = 0.0072f;
	}

	public virtual void Update (){
		// Growth stops once curScale is above 2; the last step may overshoot by up to one
		// scaleFactor.
		if(flagStartProgress && !(curScale > 2) ) {
			// Width is rebuilt from curScale each frame, so y and z are forced to 1 and 0.3 before
			// the step is added.
			transform.localScale = new Vector3(curScale,1,0.3f);
			transform.localScale = transform.localScale + new Vector3(scaleFactor,0,0);
			curScale = transform.localScale.x;
	
			// Set pos
			float posX = GameObject.Find("ballEmpt_forShadow").transform.position.x;
			Vector3 objScript1795525550 = transform.position;
			float tempObjectField1795519363;
			Vector3 objScript1795525441;
			float tempObjectField1795526566;
		
			objScript1795525550.x = tempObjectField1795519363 = posX;
			transform.position = objScript1795525550;
			tempObjectField1795526566 = GameObject.Find("ballEmpt_forShadow").transform.position.y + 1;
			objScript1795525441 = transform.position;
				objScript1795525441.y = tempObjectField1795526566;
				transform.position = objScript1795525441;
	
		}
	}

	public virtual void flagStartScale (){
		float tempObjectField4133492208 = 17.59798f;
		Vector3 objScript4133500224 = transform.position;
		float tempObjectField4133494337;
		Vector3 objScript4133500592;
		float tempObjectField4133495800;
	
		objScript4133500224.y = tempObjectField4133495800 = tempObjectField4133492208;
		transform.position = objScript4133500224;
		tempObjectField4133494337 = GameObject.Find("ballEmpt_forShadow").transform.position.x;
		objScript4133500592 = transform.position;
			objScript4133500592.x = tempObjectField4133495800 = tempObjectField4133494337;
			transform.position = objScript4133500592;
	
		// Reset so each run grows from zero width, not from where the last run stopped.
		curScale = 0;		
		flagStartProgress = true;
	}

	public virtual void flagStopScale (){
		int tempObjectField4133492207 = -17;
		Vector3 objScript4133500222 = transform.position;
		float tempObjectField4133495798;
	
		// Moving to y -17 hides the bar without resetting curScale; flagStartScale resets it
		// instead.
		objScript4133500222.y = tempObjectField4133495798 = tempObjectField4133492207;
		transform.position = objScript4133500222;
	
		flagStartProgress = false;
	}

	public virtual void Main (){}

}
