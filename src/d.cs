/*
 * Shows and removes a warning built from a background, a title and three saved-digit textures.
 * drawWarning instantiates copies of all five and stores the references, and destroy removes those
 * stored copies. destroy must therefore run after drawWarning, and calling drawWarning again
 * replaces the stored references.
 */
using UnityEngine;

public class d : MonoBehaviour {

public GUITexture BG;
public GUITexture Title;
public GUITexture GUI_digitSaved0;
public GUITexture GUI_digitSaved1;
public GUITexture GUI_digitSaved2;

private GUITexture f_BG;
private GUITexture f_Title;
private GUITexture f_digitSaved0;
private GUITexture f_digitSaved1;
private GUITexture f_digitSaved2;

public void Start () {
}

public void drawWarning () {
	f_BG = (GUITexture) Instantiate(BG);
	f_Title = (GUITexture) Instantiate(Title);
	f_digitSaved0 = (GUITexture) Instantiate(GUI_digitSaved0);
	f_digitSaved1 = (GUITexture) Instantiate(GUI_digitSaved1);
	f_digitSaved2 = (GUITexture) Instantiate(GUI_digitSaved2);
}

/// <summary>
/// Destroying each copy's GameObject removes the whole object, not just its GUITexture.
/// </summary>
public void destroy() {
	Destroy(f_BG.gameObject);
	Destroy(f_Title.gameObject);
	Destroy(f_digitSaved0.gameObject);
	Destroy(f_digitSaved1.gameObject);
	Destroy(f_digitSaved2.gameObject);
}
}
