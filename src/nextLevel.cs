/*
 * Shows the saved LEVEL value as completion text, for example "LEVEL 3 COMPLETE".
 */
using System;

[Serializable]
public class nextLevel : UnityEngine.MonoBehaviour
{ 
	
	public nextLevel ()
	{
	}

	public virtual void Start()
	{ 
		guiText.text = "LEVEL " + UnityEngine.PlayerPrefs.GetInt("LEVEL") + " COMPLETE";
	}

	public virtual void Main()
	{
	}
}
