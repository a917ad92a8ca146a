/*
 * Keeps one background-music object alive across scene loads and handles the back key. Awake
 * deactivates a new "Music" object when a "BGMusic" object already exists. The first object
 * renames itself "BGMusic" and persists. Pressing Escape once shows a dialog; pressing it again
 * within three seconds shows a full-screen ad and then quits.
 */
using System;
using UnityEngine;

[Serializable]
public class music : UnityEngine.MonoBehaviour
{ 	
	/// <summary>
	/// Counts Escape presses: 0 means none pending, and 1 means the dialog is showing and the next
	/// press quits.
	/// </summary>
	private int quit;
	
	public UnityEngine.GameObject dialog;
	private UnityEngine.GameObject i_dialog;

	public virtual void Awake()
	{
		if(GameObject.Find("BGMusic") && gameObject.name == "Music")
		{
			// A deactivated object does not run Start, so the duplicate never creates a dialog or
			// changes the music.
			gameObject.active = false;
			UnityEngine.Debug.Log("stopped Music");
		}
	}

	public virtual void Start()
	{
		i_dialog = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(dialog);
		UnityEngine.Object.DontDestroyOnLoad(i_dialog);
		 	
		// A missing SOUND_ON key reads as 0, so the music stays stopped until the setting is
		// saved.
		if(UnityEngine.PlayerPrefs.GetInt("SOUND_ON") == 0)
			gameObject.audio.Stop();
		else
			gameObject.audio.Play();
		 
		if(!GameObject.Find("BGMusic"))
		{  
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
			gameObject.name = "BGMusic";
		} 
	}

	public virtual void Update()
	{    
		if(UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			if(quit == 1)
			{
				StartCoroutine_Auto(quitWithAds());
			}
			else if(quit == 0)
			{
				i_dialog.SendMessage("fadeOut");
				
				quit += 1;
				
				StartCoroutine_Auto(quitReset());
			}
			else
				quit = 0;
		}
	}

	[System.Diagnostics.DebuggerHiddenAttribute]
	public virtual System.Collections.IEnumerator quitReset()
	{
		yield return new UnityEngine.WaitForSeconds(3f);
		
		quit = 0;
	}
	 
	[System.Diagnostics.DebuggerHiddenAttribute]
	public virtual System.Collections.IEnumerator quitWithAds()
	{
		// The half-second wait before Application.Quit gives the ad call a moment to run.
		AdunionUnityIns.Instance.ShowFullScreenAdCs("gameexit");
		
		yield return new UnityEngine.WaitForSeconds(0.5f);

		UnityEngine.Application.Quit();
	} 

	public virtual void Main()
	{
	}
}
