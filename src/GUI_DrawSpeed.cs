/*
 * Spawns the speed and slow skill buttons at scene start from saved progress. Each button appears
 * once POINTS reaches its threshold, 50 or 59, or below that threshold when LEVEL is 5. A missing
 * PlayerPrefs key reads as 0.
 */
using UnityEngine;

public class GUI_DrawSpeed : MonoBehaviour {


public GUIElement GUI_buttonSpeed;
public GUIElement GUI_buttonSlow;

private GameObject md;
private mdManager mdScript;

public void Start () {
	md = GameObject.Find("mdManager");
	mdScript = (mdManager) md.GetComponent("mdManager");

	if(PlayerPrefs.GetInt("POINTS") >= 50)
		Instantiate(GUI_buttonSpeed);
	
	if(PlayerPrefs.GetInt("POINTS") >= 59)
		Instantiate(GUI_buttonSlow);
		
	if(PlayerPrefs.GetInt("POINTS") < 50 && PlayerPrefs.GetInt("LEVEL") == 5)
		Instantiate(GUI_buttonSpeed);
		
	if(PlayerPrefs.GetInt("POINTS") < 59 && PlayerPrefs.GetInt("LEVEL") == 5)
		Instantiate(GUI_buttonSlow);
		
}

public void Update () {

}
}
