/*
 * Runs a six-second countdown while this object stays inside a finish box, then hands level
 * completion to other scene objects. Update watches only the x coordinate and starts the
 * checkFinish coroutine once the object is between finishX1 and finishX2. The coroutine shows the
 * countdown overlays and re-checks the full box every second. Leaving the box hides the overlays
 * and clears countStarted so that a later entry can start a new countdown.
 */
using System;
using UnityEngine;

[Serializable]
public class lvl4Ball2Finish : UnityEngine.MonoBehaviour
{ 
	
	public bool finishLevel;
	/// <summary>
	/// Keeps Update from starting overlapping countdowns. It is set as soon as checkFinish starts
	/// and is cleared only by the cleanup branch at the end of checkFinish.
	/// </summary>
	public bool countStarted;
	
	/// <summary>
	/// The four bounds form an open box in x and y. The z bound of -3 to 3 is hard-coded in each
	/// check, and finishY1 keeps its default of 0 unless it is set elsewhere.
	/// </summary>
	public float finishX1;
	public float finishX2;
	public float finishY1;
	public float finishY2;

	public int nextLevel;

	/// <summary>
	/// These are only defaults, because public serialized fields take whatever values the Unity
	/// inspector stores.
	/// </summary>
	public lvl4Ball2Finish ()
	{
		finishX1 = 36f;
		finishX2 = 44f;
		finishY2 = 50f;
	}

	public virtual void Update()
	{   
		// Only x is tested here, so entering the x band at any height starts a countdown; y and z
		// are tested only after the first one-second wait.
		if(transform.position.x > finishX1)
		{
			if(transform.position.x < finishX2 && !countStarted)
			{
				StartCoroutine_Auto(checkFinish());
			}
		}

	}

	[System.Diagnostics.DebuggerHiddenAttribute]
	public virtual System.Collections.IEnumerator checkFinish()
	{
		// The zoom state is read from the button's current texture name, so the camera is zoomed
		// out only when that texture is "GUI_ZoomIn".
		if (GameObject.Find("button_Zoom").guiTexture.texture.name == "GUI_ZoomIn")
		{
			GameObject.Find("button_Zoom").SendMessage("setZoomOut", true);
			GameObject.Find("camera_Main").SendMessage("zoom", -1);
		}
		// This is set before the first yield, so it is already true when Update runs on the next
		// frame.
		countStarted = true;
		GameObject.Find("progress2D").SendMessage("flagStartScale");
		GameObject.Find("GUI_count").SendMessage("flagStartScale", 5);
		GameObject.Find("overlayLeft").SendMessage("show");
		GameObject.Find("overlayRight").SendMessage("show");

		if(GameObject.Find("arrowFinish"))
			GameObject.Find("arrowFinish").SendMessage("fade", 1);
		else if(GameObject.Find("finishHereText"))
			GameObject.Find("finishHereText").SendMessage("fade", 1);

		yield return new UnityEngine.WaitForSeconds(1f);

		// For example, if the object stays inside the box, GUI_count receives 5 at 0 s, then 4, 3,
		// 2, 1 and 0 one second apart, and loadMyLevel runs at about 6 s; any failed check drops
		// straight to the cleanup test.
		if (transform.position.x > finishX1 && transform.position.x < finishX2 && transform.position.y > finishY1 && transform.position.y < finishY2 && transform.position.z < 3f && transform.position.z > -3f)
		{
			GameObject.Find("GUI_count").SendMessage("flagStartScale", 4);
			yield return new UnityEngine.WaitForSeconds(1f);

			if (transform.position.x > finishX1 && transform.position.x < finishX2 && transform.position.y > finishY1 && transform.position.y < finishY2 && transform.position.z < 3f && transform.position.z > -3f)
			{
				GameObject.Find("GUI_count").SendMessage("flagStartScale", 3);
				yield return new UnityEngine.WaitForSeconds(1f);

				if (transform.position.x > finishX1 && transform.position.x < finishX2 && transform.position.y > finishY1 && transform.position.y < finishY2 && transform.position.z < 3f && transform.position.z > -3f)
				{
					GameObject.Find("GUI_count").SendMessage("flagStartScale", 2);
					yield return new UnityEngine.WaitForSeconds(1f);

					if (transform.position.x > finishX1 && transform.position.x < finishX2 && transform.position.y > finishY1 && transform.position.y < finishY2 && transform.position.z < 3f && transform.position.z > -3f)
					{
						GameObject.Find("GUI_count").SendMessage("flagStartScale", 1);
						yield return new UnityEngine.WaitForSeconds(1f);

						if (transform.position.x > finishX1 && transform.position.x < finishX2 && transform.position.y > finishY1 && transform.position.y < finishY2 && transform.position.z < 3f && transform.position.z > -3f)
						{
							GameObject.Find("GUI_count").SendMessage("flagStartScale", 0);
							yield return new UnityEngine.WaitForSeconds(1f);

							if (transform.position.x > finishX1 && transform.position.x < finishX2 && transform.position.y > finishY1 && transform.position.y < finishY2 && transform.position.z < 3f && transform.position.z > -3f)
								loadMyLevel();
						}
					}
				}
			}
		}

		// Cleanup runs whenever the ball is outside the box, so a broken countdown clears
		// countStarted and a new one can start.
		if (transform.position.x <= finishX1 || !(transform.position.x < finishX2) || transform.position.y <= finishY1 || transform.position.y >= finishY2 || transform.position.z >= 3f || transform.position.z <= -3f)
		{
			GameObject.Find("progress2D").SendMessage("flagStopScale");
			GameObject.Find("overlayLeft").SendMessage("hide");
			GameObject.Find("overlayRight").SendMessage("hide");

			if(GameObject.Find("arrowFinish"))
				GameObject.Find("arrowFinish").SendMessage("fade", -1);
			else if(GameObject.Find("finishHereText"))
				GameObject.Find("finishHereText").SendMessage("fade", -1);

			// If the level was loaded, the object is still inside the box, so this branch is
			// skipped and countStarted stays true, which stops Update from starting another
			// countdown.
			countStarted = false;
		}
	}

	public virtual void loadMyLevel()
	{
		// Completion is delegated: ball_Main runs its own loadMyLevel, and particlesStars is given
		// this object as the argument to flagMove.
		GameObject.Find("ball_Main").SendMessage("loadMyLevel");
		GameObject.Find("particlesStars").SendMessage("flagMove", gameObject);
	}

	public virtual void Main()
	{
	}
}
