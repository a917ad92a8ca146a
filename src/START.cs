/*
 * Resets saved progress for a new game. Start finds the object named "mdManager" and caches its
 * component. INITIATENEWGAME writes PlayerPrefs defaults for levels 1 to 22 and resets static
 * fields on mdManager.
 */
using UnityEngine;

[System.Serializable]
public class START : MonoBehaviour
{
	
	private GameObject md;
	private mdManager mdScript;
	
	public virtual void  Start (){
		md = GameObject.Find("mdManager");
		mdScript = (mdManager)md.GetComponent("mdManager");
	}
	
	public virtual void  INITIATENEWGAME (){
		// Each of these loops runs from 1 to 22, so the keys go from "lvl1Status" to
		// "lvl22Status".
		for(int i = 1; i<23; i++)
		{
			PlayerPrefs.SetString("lvl"+i+"Status", "unavailable");
		}
		for(int h = 1; h<23; h++)
		{
			PlayerPrefs.SetInt("lvl"+h+"FirstLoad", 1);
		}
		
		for(int j = 1; j<23; j++)
		{
			PlayerPrefs.SetInt("attempts"+j, 0);
		}
		// Set after the loop, so level 1 is the only level left available.
		PlayerPrefs.SetString("lvl1Status", "available");
		
		PlayerPrefs.SetInt("POINTS", 0);
		PlayerPrefs.SetInt("ATTEMPTS", 1);
		PlayerPrefs.SetInt("PLAYED", 1);
		PlayerPrefs.SetInt("UPGRADE_Jump", -3);
		PlayerPrefs.SetInt("UPGRADE_Speed", -3);
		PlayerPrefs.SetInt("UPGRADE_Slow", -3);
		PlayerPrefs.SetInt("GOLD", -1);
		mdManager.UPGRADE_20attempts = 0;
		mdManager.UPGRADE_Speed = 0;
		mdManager.UPGRADE_Slow = 0;
		mdManager.AD = 1;
		PlayerPrefs.SetInt("TotallySaved", 0);
		PlayerPrefs.SetInt("SOUND_ON", 1);
		mdManager.GOLD = 0;
		
		// "SCREEN" is written only below 640 pixels wide; otherwise any earlier value stays.
		if(Screen.width < 640)
		{
			PlayerPrefs.SetString("SCREEN", "small");
		}
		
		Debug.Log("BOUGHT is: "+mdManager.BOUGHT);
	}
	
	public virtual void  Main (){
	}
}
