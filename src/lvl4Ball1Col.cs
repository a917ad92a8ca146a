/*
 * On the first collision with an object named ball2, tells camera_Main to change its target to
 * that object's transform. Later collisions send nothing.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class lvl4Ball1Col : MonoBehaviour
{
	public bool flagChangeTargetOnce;

	public lvl4Ball1Col() => flagChangeTargetOnce = true;

	public virtual void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "ball2" && flagChangeTargetOnce)
		{
			flagChangeTargetOnce = false;
			Debug.Log("collision!!");
			GameObject.Find("camera_Main").SendMessage("changeTarget", col.gameObject.transform);
		}
	}
}
