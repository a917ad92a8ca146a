/*
 * Pushes this rigidbody left with a force of 4 on every second physics step, toggling myYield to
 * skip the steps in between.
 */
using UnityEngine;

public class finishBalls : MonoBehaviour {
	private bool myYield = true;

	/*
	 * ###############################################
	 * #	MONOBEHAVIOR
	 * ###############################################
	 */
	
	/*
	 * START // UPDATE
	 */
	public void Start () {
	}
	
	public void FixedUpdate () {
		if (myYield) {
			rigidbody.AddForce(new Vector3(-4, 0, 0));
			myYield = false;
		}
		else myYield = true;
	}
}
