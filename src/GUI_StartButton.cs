/*
 * Inspector-configured menu button. Four textures cover the on and off states, each with a hover
 * variant. Boolean flags mark which menu role the button plays, and GUIBG and Loading hold
 * background and loading textures.
 */
using UnityEngine;

public class GUI_StartButton : MonoBehaviour {

public Texture2D button = null;
public Texture2D buttonHover = null;
public Texture2D buttonOFF = null;
public Texture2D buttonOFFHover = null;

public bool thisIsSoundButton = false;
public bool thisIsStartNewButton = false;
public bool thisIsContinueButton = false;
public bool thisIsUpgradesButton = false;
public bool thisIsContinueLoadNextButton = false;
public bool thisIsContinueToUpgradesButton = false;

public bool thisIsBuyButton = false;
private bool soundIsOn = true;

private bool notPlayed;

public GUITexture GUIBG;
public GUITexture Loading;

public void Start () {

}

public void Update () {

}

public void OnMouseDown(){
}

public void OnMouseEnter(){
}

public void OnMouseExit(){
}
}
