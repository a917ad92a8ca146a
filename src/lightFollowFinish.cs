/*
 * Follows myTransform at a fixed offset, the same way lightFollow does. The first time the
 * target's x drops below 190, it switches to following emperor.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class lightFollowFinish : MonoBehaviour
{
	public float myX;
	public float myY;
	public float myZ;
	public Transform myTransform;
	public GameObject emperor;
	private bool changedObjOnce;

	public lightFollowFinish()
	{
		myY = 6;
		myZ = -2;
	}

	public virtual void Update()
	{
		Vector3 position = this.transform.position;
		position.x = myTransform.position.x + myX;
		this.transform.position = position;
		position = this.transform.position;
		position.y = myTransform.position.y + myY;
		this.transform.position = position;
		position = this.transform.position;
		position.z = myTransform.position.z + myZ;
		this.transform.position = position;
		// The new target is used from the next frame on. changedObjOnce stops the switch from
		// happening again.
		if (!(myTransform.position.x >= 190) && !changedObjOnce)
		{
			myTransform = emperor.transform;
			changedObjOnce = true;
		}
	}
}
