/*
 * Each frame places this object at the parent transform's position, shifted 1 along x and 1.5
 * along z.
 */
using UnityEngine;

public class heartsMove : MonoBehaviour {
	public Transform parent;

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
	
	public void Update () {
		// SetPosition
		transform.position = new Vector3(parent.position.x + 1, parent.position.y, parent.position.z + 1.5f);
	}
}
