/*
 * Loads a scene when clicked unless setUnavailable(true) has blocked it, first sending "loading"
 * to the Managers object.
 */
using System;
using UnityEngine;

[Serializable]
public class onClick_loadLevel : UnityEngine.MonoBehaviour
{ 
	
	public int lvlNum;
	public string lvlName;
	
	private bool flagUnavailable;

	public onClick_loadLevel ()
	{
		// A single space marks "no name given", which makes onClick load a scene by number
		// instead.
		lvlName = " ";
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void onClick()
	{
		if(flagUnavailable)
			return;
		
		if(lvlName == " ")
		{
			GameObject.Find("Managers").SendMessage("loading");

			// For example, lvlNum 7 loads the scene named "s7".
			UnityEngine.Application.LoadLevel("s"+ lvlNum);
		}
		else
		{
			GameObject.Find("Managers").SendMessage("loading");
			
			UnityEngine.Application.LoadLevel(lvlName);           
		}
	}

	public virtual void setUnavailable(bool yesNo)
	{
		flagUnavailable = yesNo;
	}
	 
	public virtual void Main()
	{
	}
}
