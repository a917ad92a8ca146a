/*
 * Slides a bar from wherever it is to (0.5, 1, 1) over six seconds with a coroutine, and snaps its
 * x back to -0.5 to reset. The shared flagStartProgress lets flagStopScale end the slide early,
 * since the coroutine checks it before every step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class progressBar2D : MonoBehaviour {

	public  bool flagStartProgress;
	public float curScale;
	private float scaleFactor;

	public virtual void Start () {
		Vector3 position = transform.position;
		position.x = -0.5f;
		transform.position = position;
	}

	public virtual void Update (){
	}

	public virtual void flagStartScale (){
		flagStartProgress = true;
		StartCoroutine_Auto(moveProgress(transform.position,new Vector3(0.5f,1,1),6));
	}

	public virtual void flagStopScale (){
		Vector3 position = transform.position;
		position.x = -0.5f;
		transform.position = position;
	
		flagStartProgress = false;
	}

	public virtual IEnumerator  moveProgress ( Vector3 startPos , Vector3 endPos , float time  ){
		float i = 0;
		// With time 6, i grows by deltaTime / 6 each frame, reaching 1 after about six seconds; an
		// overshoot past 1 is clamped by Vector3.Lerp to endPos.
		float rate = 1/time;
		while (!(i >= 1) && flagStartProgress ){
			i = i+ Time.deltaTime * rate;
			transform.position = Vector3.Lerp(startPos,endPos,i);
			yield return null;
		}
	}

	public virtual void Main (){}
}
