using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class lightFollow : MonoBehaviour
{
	public float myX;
	public float myY;
	public float myZ;
	public Transform myTransform;

	public lightFollow()
	{
		myY = 6;
		myZ = -2;
	}

	/// <summary>
	/// Keeps this object at the target's position plus the fixed offset, by default 6 up and 2 back
	/// in z.
	/// </summary>
	public virtual void Update()
	{
		// Each axis is written back separately because a position's components cannot be assigned
		// in place.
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
	}
}
