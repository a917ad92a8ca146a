/*
 * Blocks a start-screen or exit button for one second before it can be used. Start runs as a
 * coroutine: it dims the texture to 20% alpha, waits one second, restores full alpha, then enables
 * the input component chosen by the object's name. Objects with any other name are left as they
 * are.
 */
using System.Collections; // IEnumerator
using UnityEngine;

[System.Serializable]
public class adButtonWait : MonoBehaviour
{

public adButtonWait()
{
}

public IEnumerator Start()
{
	if (this.gameObject.name == "startContinue")
	{
	Color color = this.guiTexture.color;
	color.a = 0.2F;
	this.guiTexture.color = color;
	yield return new WaitForSeconds(1);
	color = this.guiTexture.color;
	color.a = 1;
	this.guiTexture.color = color;
	((inputTouchStartScreen) this.gameObject.GetComponent(typeof(inputTouchStartScreen))).enabled = true;
	}
	else if (this.gameObject.name == "button_Exit")
	{
		Color color = this.guiTexture.color;
		color.a = 0.2F;
		this.guiTexture.color = color;
		yield return new WaitForSeconds(1);
		color = this.guiTexture.color;
		color.a = 1;
		this.guiTexture.color = color;
		((inputTouchGameButtons) this.gameObject.GetComponent(typeof(inputTouchGameButtons))).enabled = true;
	}
}

public void Update()
{
}
}
