/*
 * Sets up the saved game on first launch and then keeps spawning jailStart copies.
 */
using System;

[Serializable]
public class onStart : UnityEngine.MonoBehaviour
{ 
	
	public UnityEngine.GameObject jailStart;
	public UnityEngine.GameObject wallBG;
	public UnityEngine.GameObject cinema;
	
	public UnityEngine.GameObject particlesShine;
	public UnityEngine.GameObject particlesFish;

	public onStart ()
	{
	}

	public virtual void Start()
	{    
		// An absent key reads as 0, so this block runs on first launch and never again once the
		// key is set.
		if(UnityEngine.PlayerPrefs.GetInt("NOTVERYFIRSTLOAD") != 1)
		{
			UnityEngine.PlayerPrefs.SetInt("NOTVERYFIRSTLOAD", 1);

			UnityEngine.PlayerPrefs.SetInt("PLAYED", 0);


			// All 22 levels start unavailable and marked as not yet loaded; lvl1 is then made
			// available just below.
			for(int i = 1; i <= 22; i += 1)
				UnityEngine.PlayerPrefs.SetString("lvl"+i +"Status", "unavailable");

			for(int i = 1; i <= 22; i += 1)
				UnityEngine.PlayerPrefs.SetInt("lvl"+i +"FirstLoad", 1);

			UnityEngine.PlayerPrefs.SetString("lvl1Status", "available");

			UnityEngine.PlayerPrefs.SetInt("POINTS", 0);
			UnityEngine.PlayerPrefs.SetInt("STARS", 0);
			UnityEngine.PlayerPrefs.SetInt("ATTEMPTS", 1);
			 
			// The three upgrade values start at -3.
			UnityEngine.PlayerPrefs.SetInt("UPGRADE_Jump", -3); 
			UnityEngine.PlayerPrefs.SetInt("UPGRADE_Speed", -3); 
			UnityEngine.PlayerPrefs.SetInt("UPGRADE_Slow", -3);

			UnityEngine.PlayerPrefs.SetInt("GOLD", -1);


			UnityEngine.PlayerPrefs.SetInt("TotallySaved", 0);
			
			UnityEngine.PlayerPrefs.SetInt("SOUND_ON", 1);

			UnityEngine.PlayerPrefs.SetInt("GOLD", 0); 
		}	 
		 
		
		StartCoroutine_Auto(this.instantiate());
	}

	[System.Diagnostics.DebuggerHiddenAttribute]
	public virtual System.Collections.IEnumerator instantiate()
	{
		// Spawns jailStart 20 times, every 6 seconds.
		int i = 20;
		 
		while(i > 0)
		{
			UnityEngine.Object.Instantiate(jailStart);
			i--;

			// Because the wait follows each spawn, the 20th copy appears about 114 s after the
			// first, and the coroutine ends 6 s after that.
			yield return new UnityEngine.WaitForSeconds(6f);
		}
	} 

	public virtual void Main()
	{
	}
}
