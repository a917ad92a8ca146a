/*
 * Shows the assigned texture on this renderer's material when the stored POINTS preference is
 * below pointsNum.
 */
using UnityEngine;

[System.Serializable]
public class jumpText : MonoBehaviour
{
	
	public Texture2D texture;
	
	public int pointsNum;
	
	public virtual void Start ()
	{
		if (PlayerPrefs.GetInt("POINTS") < pointsNum)
			renderer.material.mainTexture = texture;

	} //end start
	
} //end class
