/*
 * Shows or hides its object by moving it vertically: hide parks it at y -30 and show returns it to
 * posY, leaving x and z unchanged.
 */
using System;
using UnityEngine;
using Object=UnityEngine.Object;

[Serializable()]
public class scaleCounter : MonoBehaviour
{
	public bool flagStartScaleDown;

	public float curScale;

	public float scaleFactor;

	public float textMustStopHereX;

	public float posY;

	public scaleCounter()
	{
		this.curScale = 0.3f;
		this.scaleFactor = 0.004f;
		this.textMustStopHereX = 90;
	}

	public virtual void hide()
	{
		Vector3 pos = this.transform.position;
		pos.y = -30;
		this.transform.position = pos;
	}

	public virtual void show()
	{
		Vector3 pos = this.transform.position;
		pos.y = this.posY;
		this.transform.position = pos;
	}

	public virtual void Main()
	{
	}
}
