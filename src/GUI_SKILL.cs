/*
 * Switches this GUITexture to text2 once saved POINTS reaches pointsNum.
 */
using UnityEngine;

public class GUI_SKILL : MonoBehaviour {

public Texture2D text2;
public int pointsNum;

public void Start () {
	if(PlayerPrefs.GetInt("POINTS") >= pointsNum)
		GetComponent<GUITexture>().texture = text2;
}
}
