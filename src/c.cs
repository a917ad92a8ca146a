/*
 * GUITexture overlay that shows a numbered image and fades it out. flagStartScale loads texture
 * "cd" + num from Resources, places it at viewport (0.6, 0.5), sets alpha to 0.7 and starts the
 * fade. Each frame while the fade runs, Update moves it 0.005 to the right and lowers alpha.
 * flagStopScale moves it off screen to x -2 and stops the fade.
 */
using System; // Type
using UnityEngine;

[Serializable]
public class c : MonoBehaviour
{
public bool flagStartScaleDown;
public float scaleFactor;

public c()
{
	this.scaleFactor = 0.006F;
	this.res = string.Empty;
}

private string res;

private bool scaledOnce;

public void Start()
{
	Color color = this.guiTexture.color;
	color.a = 0;
	this.guiTexture.color = color;
	// Screens narrower than 640 pixels are tagged "_small", which makes flagStartScale shrink the
	// inset.
	if (Screen.width < 640)
	{
		this.res = "_small";
	}
}

public void Update()
{
	if (this.flagStartScaleDown)
	{
	Vector3 position = this.transform.position;
	position.x = this.transform.position.x + 0.005F;
	this.transform.position = position;
	Color color = this.guiTexture.color;
	// With scaleFactor 0.006, alpha falls by 0.009 per frame, so 0.7 fades to 0 in about 78
	// frames, while x moves from 0.6 to about 0.99.
	color.a = this.guiTexture.color.a - this.scaleFactor * 1.5F;
	this.guiTexture.color = color;
	}
}

public void flagStartScale(int num)
{
	// num selects the resource, for example 3 loads cd3; a missing resource leaves the texture
	// null.
	this.guiTexture.texture = (Texture) Resources.Load("cd" + num);
	Vector3 position = this.transform.position;
	position.y = 0.5F;
	this.transform.position = position;
	position = this.transform.position;
	position.z = 5;
	this.transform.position = position;
	position = this.transform.position;
	position.x = 0.6F;
	this.transform.position = position;
	Color color = this.guiTexture.color;
	color.a = 0.7F;
	this.guiTexture.color = color;
	this.flagStartScaleDown = true;
	if (this.res == "_small")
	{
		// scaledOnce stops the 0.66 shrink from compounding on later calls: a 100-pixel-wide inset
		// becomes 66 on the first call and stays 66 after that.
		if (!this.scaledOnce)
		{
		Rect pixelInset = this.guiTexture.pixelInset;
		pixelInset.width = this.guiTexture.pixelInset.width * 0.66F;
		this.guiTexture.pixelInset = pixelInset;
		pixelInset = this.guiTexture.pixelInset;
		pixelInset.height = this.guiTexture.pixelInset.height * 0.66F;
		this.guiTexture.pixelInset = pixelInset;
		pixelInset = this.guiTexture.pixelInset;
		pixelInset.x = this.guiTexture.pixelInset.x * 0.66F;
		this.guiTexture.pixelInset = pixelInset;
		pixelInset = this.guiTexture.pixelInset;
		pixelInset.y = this.guiTexture.pixelInset.y * 0.66F;
		this.guiTexture.pixelInset = pixelInset;
		this.scaledOnce = true;
		}
	}
}

public void flagStopScale()
{
	Vector3 position = this.transform.position;
	position.x = -2;
	this.transform.position = position;
	this.flagStartScaleDown = false;
}
}
