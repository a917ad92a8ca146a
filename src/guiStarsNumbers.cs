/*
 * Shows one decimal digit of a saved counter as a GUI texture. Start finds mdManager and waits one
 * frame. It then rebuilds POINTS from the per-level medal statuses and picks a counter by the
 * first set flag among thisIsPTS, thisIsAttempts, thisIsPoints, thisIsSaved and thisIsGold,
 * falling back to STARS. digitNum selects which digit to show, so several instances can spell out
 * a number together. The reDraw methods repeat the lookup for POINTS, STARS and GOLD when called
 * later.
 */
using System;
using System.Collections;

[System.Serializable]
public class guiStarsNumbers : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject md;

	private mdManager mdScript;

	/// <summary>
	/// Digit position counted from the right, starting at 0 for the ones digit. For 47 and digitNum
	/// 1, Substring(0, 1) gives "4" and the texture "4p" is loaded.
	/// </summary>
	public int digitNum;

	private UnityEngine.Texture2D digitTex;

	private string myString = string.Empty;

	public bool thisIsPTS;

	public bool thisIsAttempts;

	public bool thisIsPoints;

	public bool thisIsSaved;

	public bool thisIsGold;

	public virtual IEnumerator Start()
	{
		md = UnityEngine.GameObject.Find("mdManager");
		mdScript = (mdManager)md.GetComponent("mdManager");
		// Resumes one frame later, so the Start methods of the other objects in the scene have run
		// before the counters are read.
		yield return null;
		// POINTS is recomputed from the medals before any branch reads it.
		countPTS();
		if (thisIsPTS)
		{
			myString = "" + UnityEngine.PlayerPrefs.GetInt("POINTS");
			// A number with fewer than digitNum + 1 digits leaves the texture as it was, which
			// keeps the start index Length - (digitNum + 1) from going negative.
			if (myString.Length > digitNum)
			{
				guiTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load(myString.Substring(myString.Length - (digitNum + 1), 1) + "p");
			}
		}
		else
		{
			if (thisIsAttempts)
			{
				myString = "" + UnityEngine.PlayerPrefs.GetInt("ATTEMPTS");
				if (myString.Length > digitNum)
				{
					guiTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load(myString.Substring(myString.Length - (digitNum + 1), 1) + "p");
				}
			}
			else
			{
				if (thisIsPoints)
				{
					// Shows the medal of the current LEVEL as 1, 2 or 3. For any other status
					// myString stays empty and the texture is left unchanged.
					if (UnityEngine.PlayerPrefs.GetString("lvl" + UnityEngine.PlayerPrefs.GetInt("LEVEL") + "Status") == "bronze")
					{
						myString = "1";
					}
					else
					{
						if (UnityEngine.PlayerPrefs.GetString("lvl" + UnityEngine.PlayerPrefs.GetInt("LEVEL") + "Status") == "silver")
						{
							myString = "2";
						}
						else
						{
							if (UnityEngine.PlayerPrefs.GetString("lvl" + UnityEngine.PlayerPrefs.GetInt("LEVEL") + "Status") == "gold")
							{
								myString = "3";
							}
						}
					}
					// The medal string has one character, so only an instance with digitNum 0
					// shows it.
					if (myString.Length > digitNum)
					{
						guiTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load(myString.Substring(myString.Length - (digitNum + 1), 1) + "p");
					}
				}
				else
				{
					if (thisIsSaved)
					{
						totallySaved();
						myString = "" + UnityEngine.PlayerPrefs.GetInt("TotallySaved");
						if (myString.Length > digitNum)
						{
							guiTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load(myString.Substring(myString.Length - (digitNum + 1), 1) + "p");
						}
					}
					else
					{
						if (thisIsGold)
						{
							totallySaved();
							myString = "" + mdManager.GOLD;
							if (myString.Length > digitNum)
							{
								guiTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load(myString.Substring(myString.Length - (digitNum + 1), 1) + "p");
							}
						}
						else
						{
							myString = "" + UnityEngine.PlayerPrefs.GetInt("STARS");
							if (myString.Length > digitNum)
							{
								// Stars use textures named "digits" followed by the digit, rather
								// than the digit followed by "p".
								guiTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load("digits" + myString.Substring(myString.Length - (digitNum + 1), 1));
							}
						}
					}
				}
			}
		}
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Unlike Start, this does not recompute POINTS from the medals first.
	/// </summary>
	public virtual void reDrawPTS()
	{
		myString = "" + UnityEngine.PlayerPrefs.GetInt("POINTS");
		if (myString.Length > digitNum)
		{
			guiTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load(myString.Substring(myString.Length - (digitNum + 1), 1) + "p");
		}
	}

	public virtual void reDrawSTARS()
	{
		myString = "" + UnityEngine.PlayerPrefs.GetInt("STARS");
		if (myString.Length > digitNum)
		{
			guiTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load("digits" + myString.Substring(myString.Length - (digitNum + 1), 1));
		}
	}

	public virtual void reDrawGOLD()
	{
		myString = "" + mdManager.GOLD;
		if (myString.Length > digitNum)
		{
			guiTexture.texture = (UnityEngine.Texture)UnityEngine.Resources.Load(myString.Substring(myString.Length - (digitNum + 1), 1) + "p");
		}
	}

	/// <summary>
	/// Sums medal weights over levels 1 to 21: bronze 5, silver 8, gold 10 and any other status 0,
	/// so the total lies between 0 and 210. Two gold levels and one bronze give 25.
	/// </summary>
	public virtual void totallySaved()
	{
		int value = 0;
		int total = 0;
		for (int level = 1; level <= 21; level++)
		{
			if (UnityEngine.PlayerPrefs.GetString("lvl" + level + "Status") == "bronze")
			{
				value = 5;
			}
			else
			{
				if (UnityEngine.PlayerPrefs.GetString("lvl" + level + "Status") == "silver")
				{
					value = 8;
				}
				else
				{
					if (UnityEngine.PlayerPrefs.GetString("lvl" + level + "Status") == "gold")
					{
						value = 10;
					}
				}
			}
			total += value;
			// Resetting value makes a level without a medal add 0 instead of the previous level's
			// weight.
			value = 0;
		}
		UnityEngine.PlayerPrefs.SetInt("TotallySaved", total);
	}

	/// <summary>
	/// Same loop with weights 1, 2 and 3, so POINTS lies between 0 and 63. For example, all 21
	/// levels at silver give 42.
	/// </summary>
	public virtual void countPTS()
	{
		int value = 0;
		int total = 0;
		for (int level = 1; level <= 21; level++)
		{
			if (UnityEngine.PlayerPrefs.GetString("lvl" + level + "Status") == "bronze")
			{
				value = 1;
			}
			else
			{
				if (UnityEngine.PlayerPrefs.GetString("lvl" + level + "Status") == "silver")
				{
					value = 2;
				}
				else
				{
					if (UnityEngine.PlayerPrefs.GetString("lvl" + level + "Status") == "gold")
					{
						value = 3;
					}
				}
			}
			total += value;
			value = 0;
		}
		UnityEngine.PlayerPrefs.SetInt("POINTS", total);
	}

	public virtual void Main()
	{
	}
}
