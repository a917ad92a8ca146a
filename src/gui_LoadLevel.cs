using System;

[System.Serializable]
public class gui_LoadLevel : UnityEngine.MonoBehaviour
{
	public int myLevel;

	public gui_LoadLevel()
	{
		myLevel = 2;
	}

	/// <summary>
	/// Opens the level scene of myLevel, e.g. scene2g for the default 2.
	/// </summary>
	public virtual void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("scene" + myLevel + "g");
	}

	public virtual void Main()
	{
	}
}
