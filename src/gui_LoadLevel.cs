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
	/// Always opens scene2g, whatever myLevel holds.
	/// </summary>
	public virtual void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("scene2g");
	}

	public virtual void Main()
	{
	}
}
