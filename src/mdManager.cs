using UnityEngine;

/// <summary>
/// Game state shared by every scene, in static fields: whether the ad screen shows (AD), the
/// purchase state (BOUGHT), gold and the bought upgrade levels. Each scene holds one on a
/// GameObject named "mdManager". Start values are those START.INITIATENEWGAME gives.
/// </summary>
[System.Serializable]
public class mdManager : MonoBehaviour
{
	public static int AD = 1;
	public static string BOUGHT = "";
	public static int GOLD = 0;
	public static int UPGRADE_20attempts = 0;
	public static int UPGRADE_Speed = 0;
	public static int UPGRADE_Slow = 0;
}
