/*
 * Drifts this object right by a fixed amount per frame, not scaled by frame time, and snaps it
 * back to its start position once it passes a cutoff x.
 */
using UnityEngine;

public class fishNEW : MonoBehaviour {
	public float speed = 0.05f;
	public float speedSmall = 0.03f;
	public bool thisIsFish = true;
	public bool thisIsFishSmall = false;
	private Vector3 startPos;
	
	
	public void Start () {
		startPos = transform.position;
	}
	
	
	public void Update () {
		if (thisIsFish) {
			transform.position = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
		}
		else if (thisIsFishSmall) {
			// Small fish also rise at a third of their sideways speed, e.g. speedSmall 0.03 adds
			// 0.01 to y each frame.
			transform.position = new Vector3(transform.position.x + speedSmall,
			                                 transform.position.y + speedSmall/3, 
			                                 transform.position.z);
		}
		if (thisIsFish && transform.position.x > 650) {
			transform.position = startPos;
			return;
		}
		if (thisIsFishSmall && transform.position.x > 350) {
			transform.position = startPos;
		}
	}
}
