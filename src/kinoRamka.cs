/*
 * Moves the GUI texture inset to y -90 or back to -60, keeping its size at 10 by 120.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class kinoRamka : MonoBehaviour
{
	public kinoRamka()
	{
	}

	public virtual void moveDown() => this.guiTexture.pixelInset = new Rect(0, -90, 10, 120);

	public virtual void moveBack() => this.guiTexture.pixelInset = new Rect(0, -60, 10, 120);
}
