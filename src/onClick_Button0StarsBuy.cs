using UnityEngine;

/// <summary>
/// Sent onClick by a touch script; opens the store scene.
/// </summary>
[System.Serializable]
public class onClick_Button0StarsBuy : MonoBehaviour
{
	public virtual void Start()
	{
		
	} //end start
	
	
	public virtual void onClick()
	{
		Application.LoadLevel("BUY");
	} //end onClick
	
	
} //end class
