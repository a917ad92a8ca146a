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
		// Follows the target with the same per-axis offset as lightFollow.
		float temp = myTransform.position.x + myX;
		Vector3 temp_Yanker = this.transform.position;
		temp_Yanker.x = temp;
		this.transform.position = temp_Yanker;
		temp = myTransform.position.y + myY;
		temp_Yanker = this.transform.position;
		temp_Yanker.y = temp;
		this.transform.position = temp_Yanker;
		temp = myTransform.position.z + myZ;
		temp_Yanker = this.transform.position;
		temp_Yanker.z = temp;
		this.transform.position = temp_Yanker;
		// Once the target drops below x 190 the light switches to emperor for good.
		if (!(myTransform.position.x >= 190) && !changedObjOnce)
		{
			myTransform = emperor.transform;
			changedObjOnce = true;
		}
	}
}
