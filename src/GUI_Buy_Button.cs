/*
 * Texture button that swaps to its hover texture on mouse enter and back on exit. When it is the
 * third buy button and marked bought, Start fades it to 10% alpha and both handlers return early.
 * reDrawPTS and reDrawSTARS forward a redraw to four and five digit objects looked up by name.
 */
using UnityEngine;

public class GUI_Buy_Button : MonoBehaviour {

public Texture2D buttonX1 = null;
public Texture2D buttonX1Hover = null;

private bool buy3Bought = false;

public bool thisIsBuy1Button = false;
public bool thisIsBuy2Button = false;
public bool thisIsBuy3Button = false;

private int pts = 0;
private int stars = 0;

public void Start() {
	if(thisIsBuy3Button && buy3Bought){
		Color color = GetComponent<GUITexture>().color;
		color.a = 0.1f;
		GetComponent<GUITexture>().color = color;
	}
}

public void Update () {
}

public void OnMouseDown() {
}

public void OnMouseEnter() {
	if(thisIsBuy3Button && buy3Bought)
		return;

	GetComponent<GUITexture>().texture = buttonX1Hover;
}

public void OnMouseExit() {
	if(thisIsBuy3Button && buy3Bought)
		return;
		
	GetComponent<GUITexture>().texture = buttonX1;
}
 
/// <summary>
/// Each named digit object must exist in the scene, because Find returns null and the SendMessage
/// call then throws.
/// </summary>
public void reDrawPTS (){
	GameObject.Find("GUI_digit0_pts").SendMessage("reDrawPTS");
	GameObject.Find("GUI_digit1_pts").SendMessage("reDrawPTS");
	GameObject.Find("GUI_digit2_pts").SendMessage("reDrawPTS");
	GameObject.Find("GUI_digit3_pts").SendMessage("reDrawPTS");
}

public void reDrawSTARS (){
	GameObject.Find("GUI_digit0").SendMessage("reDrawSTARS");
	GameObject.Find("GUI_digit1").SendMessage("reDrawSTARS");
	GameObject.Find("GUI_digit2").SendMessage("reDrawSTARS");
	GameObject.Find("GUI_digit3").SendMessage("reDrawSTARS");
	GameObject.Find("GUI_digit4").SendMessage("reDrawSTARS");
}
}
