/*
 * Picks the finish title texture from the medal string saved for the current level. The key is
 * built as "lvl" + LEVEL + "Status", so LEVEL 3 reads lvl3Status. Any value other than bronze,
 * silver or gold leaves the texture unchanged.
 */
using UnityEngine;

public class GUI_finishTitle : MonoBehaviour {

public Texture2D titleGold;
public Texture2D titleSilver;
public Texture2D titleBronze;

public void Start () {
	if(PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "bronze")
			GetComponent<GUITexture>().texture = titleBronze;
		else{
			if(PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "silver")
				GetComponent<GUITexture>().texture = titleSilver;
			else{
				if(PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "gold")
					GetComponent<GUITexture>().texture = titleGold;
			
			}
		}
}

public void Update () {

}
}
