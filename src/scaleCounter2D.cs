/*
 * Shows a short message and fades it out. flagStartScale sets the text, font size, position and
 * full alpha, and starts the effect. Update then drifts the text right and lowers its alpha every
 * frame, until flagStopScale moves it to y -30 and stops.
 */
using System;
using UnityEngine;
using Object=UnityEngine.Object;

[Serializable()]
public class scaleCounter2D : MonoBehaviour
{
	public bool flagStartScaleDown;

	public float curScale;

	public float scaleFactor;

	public scaleCounter2D()
	{
		this.curScale = 250;
		this.scaleFactor = 0.006f;
	}

	public virtual void Update()
	{
		// Each frame x grows by 0.006 and alpha drops by 0.012, so starting from alpha 1 the text
		// reaches 0 after about 84 frames; curScale must stay above 0 for this to run.
		if (this.flagStartScaleDown && !(this.curScale <= 0))
		{
			Vector3 pos = this.transform.position;
			pos.x = this.transform.position.x + this.scaleFactor;
			this.transform.position = pos;
			Color color = this.guiText.material.color;
			color.a = this.guiText.material.color.a - this.scaleFactor * 2;
			this.guiText.material.color = color;
		}
	}

	public virtual void flagStartScale(string curText)
	{
		this.guiText.text = curText;
		this.guiText.fontSize = 250;
		Vector3 pos = this.transform.position;
		pos.y = 0.5f;
		this.transform.position = pos;
		pos = this.transform.position;
		pos.x = 0.6f;
		this.transform.position = pos;
		Color color = this.guiText.material.color;
		color.a = 1;
		this.guiText.material.color = color;
		this.flagStartScaleDown = true;
		// This text gets font size 70, x 0.2 and a starting alpha of 2, so at the same rate it
		// fades for about twice as many frames.
		if (curText == "YOU ROCK!")
		{
			this.guiText.fontSize = 70;
			pos = this.transform.position;
			pos.y = 0.5f;
			this.transform.position = pos;
			pos = this.transform.position;
			pos.x = 0.2f;
			this.transform.position = pos;
			color = this.guiText.material.color;
			color.a = 2;
			this.guiText.material.color = color;
		}
	}

	public virtual void flagStopScale()
	{
		Vector3 pos = this.transform.position;
		pos.y = -30;
		this.transform.position = pos;
		this.flagStartScaleDown = false;
	}

	public virtual void Main()
	{
	}
}
