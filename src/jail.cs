/*
 * Fills the jail with a column of jail balls whose number depends on the level's saved status.
 * Once as many balls as numOfBallsToFall have dropped past the counting line, it tells every
 * spawned ball to stop falling. Each jailBall reports its drop through countJailBall.
 * numOfBallsToFall stays at -1, which the counter never equals, until setNumOfBallsToFall runs. A
 * ball named ball_Princess is spawned once and skips all counting.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class jail : MonoBehaviour
{
	public GameObject jailBall;
	private int numOfBallsInJail;
	private int numOfBallsToFall;
	private int countBall;
	private UnityScript.Lang.Array arr;
	private bool flagOnce;
	private int statusNum;
	private bool flagChangeTablo;

	public jail()
	{
		numOfBallsToFall = -1;
		arr = new UnityScript.Lang.Array();
		flagOnce = true;
	}

	public virtual void Start()
	{
		renderer.materials[2].mainTextureOffset = new Vector2(0, -0.5f);
		if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "available")
		{
			numOfBallsInJail = 10;
			statusNum = 0;
		}
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "bronze")
		{
			numOfBallsInJail = 5;
			statusNum = 5;
		}
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "silver")
		{
			numOfBallsInJail = 2;
			statusNum = 8;
		}
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "gold")
		{
			numOfBallsInJail = 0;
			statusNum = 10;
		}
		instantiateJailBall();
	}

	public virtual void Update()
	{
		if (jailBall.name == "ball_Princess")
			return;
		if (countBall == numOfBallsToFall && flagOnce)
		{
			flagOnce = false;
			sendFlagFallDown(false);
		}
	}

	public virtual void instantiateJailBall()
	{
		if (jailBall.name == "ball_Princess")
			Instantiate(jailBall, new Vector3(3.787889f, 8.5f, -0.409347f), Quaternion.identity);
		else
		{
			for (int i = 1; i <= numOfBallsInJail; i++)
			{
				// The balls stack upward 3.1 units apart. i = 1 gives y 8.5 and i = 2 gives 11.6.
				GameObject go = (GameObject)Instantiate(jailBall, new Vector3(3.787889f, 5.4f + i * 3.1f, -0.409347f), Quaternion.identity);
				arr.Push(go);
			}
		}
	}

	public virtual void sendFlagFallDown(bool yesNo)
	{
		if (numOfBallsToFall != 0)
		{
			foreach (GameObject go1 in arr)
				go1.SendMessage("setFlagFallDown", yesNo);
		}
	}

	public virtual void countJailBall() => countBall++;

	/// <summary>
	/// Works out how many balls to drop from the current status minus the starting statusNum. For
	/// example, a bronze start that is now silver gives 8 - 5 = 3. An available status leaves the
	/// value unchanged.
	/// </summary>
	public virtual void setNumOfBallsToFall()
	{
		if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "gold")
			numOfBallsToFall = 10 - statusNum;
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "silver")
			numOfBallsToFall = 8 - statusNum;
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "bronze")
			numOfBallsToFall = 5 - statusNum;
	}
}
