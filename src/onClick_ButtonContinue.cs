/*
 * Click handler that loads the allLevels scene whenever it receives onClick.
 */
using UnityEngine;

[System.Serializable]
public class onClick_ButtonContinue : MonoBehaviour
{
	public virtual void Start()
	{
		
	} //end start
	
	
	public virtual void onClick()
	{
		Application.LoadLevel("allLevels");
	}
} //end class
