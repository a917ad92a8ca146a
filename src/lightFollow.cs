/*
 * Each frame sets this object's position to myTransform's position plus the offset myX, myY, myZ,
 * one axis at a time. The defaults give 0, 6 and -2.
 */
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
	}
}
