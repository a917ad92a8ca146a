/*
 * Drives a player ball in a Unity level. A press pushes it forward from a start zone, a tap can
 * spend one of a limited number of jumps, and a finish box runs a countdown that ends the level.
 * Input arrives as flags through setFlagMouseDown, setFlagTapBegan and setFlagCanPlay. FixedUpdate
 * acts on those flags through moveBall, starts checkFinish when the ball enters the finish box,
 * and on listed levels swaps wall and path layers inside an x range. Start finds the scene objects
 * by name and drives them with SendMessage, and the restart methods reset jumps, layers and zone
 * bounds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pushBall : MonoBehaviour
{
	/// <summary>
	/// Set in Awake from the "SCREEN" preference and read in Start; Unity runs Awake before Start,
	/// so the value is ready.
	/// </summary>
	bool smallRes = false;
	public GameObject myParticles;
	
	/// <summary>
	/// power is the x force added once for each accepted press in moveBall; powerJump is the upward
	/// force in jumpBall.
	/// </summary>
	public float power = 300.0f;
	public float powerJump = 300.0f;
	public int counter = 1;
	
	string curCount;
	
	bool flagMouseDown = false;
	bool flagMouseHit = false;
	bool flagCanPlay = false;
	bool flagChangeLayerOnce = false;
	bool flagTapBegan = false;
	
	public bool finishLevel = false;
	public bool countStarted = false;
	/// <summary>
	/// The ball counts as inside the finish box when finishX1 &lt; x &lt; finishX2, finishY1 &lt; y
	/// &lt; finishY2 and -3 &lt; z &lt; 3, with every bound exclusive.
	/// </summary>
	public float finishX1 = 36;
	public float finishX2 = 44;
	/// <summary>
	/// A press is accepted strictly inside either start range. Taps are ignored inside each range
	/// widened by 10 on the right, and those bounds are inclusive.
	/// </summary>
	public float startX1 = 23;
	public float startX2 = 43;
	public float startX3 = 23;
	public float startX4 = 43;
	/// <summary>
	/// Awake stores nextLevel - 1 as "LEVEL". For example, nextLevel 5 stores 4, and loadMyLevel
	/// later clears the key "attempts4".
	/// </summary>
	public int nextLevel = 0;
	
	public bool flagChangeLayer = false;
	public float changeLayerX1 = 0;
	public float changeLayerX2 = 0;
	
	/// <summary>
	/// A press only pushes while the ball's y is below this value.
	/// </summary>
	public float YforRestart = 40;
	public float finishY1 = 0;
	public float finishY2 = 50;
	public float jumpY1 = 0;
	public float jumpY2 = 3.2f;

	public bool flagUPGRADE_Jump = false;
	/// <summary>
	/// Remaining jumps for this run, loaded from "UPGRADE_Jump" and reduced by one per jump.
	/// </summary>
	public int numOfJumps;

	GameObject wall;
	GameObject pathLvl10;
	GameObject pathLvl10_2;
	GameObject pathLvl15;
	GameObject particleBallTail;
	GameObject guiCount;
	GameObject finishHereText;
	GameObject arrowFinish;
	GameObject progress2D;
	GameObject overlayLeft;
	GameObject overlayRight;
	GameObject button_Zoom;
	GameObject myCamera;
	GameObject particleBallJump;
	
	/// <summary>
	/// Counts the intermediate finishes cleared on level 23, from 0 to 3.
	/// </summary>
	int lvl22CountFinish = 0;
	
	public int ii = 0;

	bool flagChangeTargetOnce = true;
	
	/// <summary>
	/// These record which path layout was last sent, so changeLayerLvl11 sends messages only when
	/// the ball changes band, not on every physics step.
	/// </summary>
	bool layerBottom = false;
	bool layerTop = false;
	bool layerMiddle = false;


	
	//***********************************************************************************************************
	//***********************************************************************************************************
	//***********************************************************************************************************
	public virtual void Awake () 
	{	
		if (Application.loadedLevelName!="START_small" && Application.loadedLevelName!="START_large" && Application.loadedLevelName!="tutorial")
			AdunionUnityIns.Instance.ShowBannerAdCs(1);
		
		PlayerPrefs.SetInt("LEVEL", nextLevel-1);
	
		if(PlayerPrefs.GetString("SCREEN")== "small")
        {
            smallRes = true;
        }
	}

	
	public virtual void Start () 
	{
		if(smallRes == true)
		{
			Vector3 pos = transform.position;
			pos.y = 4;
			transform.position = pos;
		}
		else
		{
			Vector3 pos = transform.position;
			pos.y = 6;
			transform.position = pos;
			// setRigidBodyConstraints replaces this with None after five seconds, which also
			// clears any other constraint set meanwhile.
			this.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ; //for the standard res do it to avoid ball falling in lower pathway
			StartCoroutine(setRigidBodyConstraints());
		}
		
		numOfJumps = PlayerPrefs.GetInt("UPGRADE_Jump");

		wall = GameObject.Find("wallNEW");
		// Find returns null when no object has this name, and moveBall would then throw when it
		// calls SendMessage on it.
		particleBallTail = GameObject.Find("particleBallTail(Clone)");
		guiCount = GameObject.Find("GUI_count");
		// The guarded lookups leave the field null in levels without that object; checkFinish and
		// changePathToLayer0OnRestart test for this.
		if(GameObject.Find("finishHereText")) finishHereText = GameObject.Find("finishHereText");
		arrowFinish = GameObject.Find("arrowFinish");
		progress2D = GameObject.Find("progress2D");
		overlayLeft = GameObject.Find("overlayLeft");
		overlayRight = GameObject.Find("overlayRight");
		button_Zoom = GameObject.Find("button_Zoom");
		myCamera = GameObject.Find("camera_Main");
		particleBallJump = GameObject.Find("particleBallJump(Clone)");

		if(GameObject.Find("PathLvl10")) pathLvl10 = GameObject.Find("PathLvl10");
		if(GameObject.Find("pathLvl10_2")) pathLvl10_2 = GameObject.Find("pathLvl10_2");
		if(GameObject.Find("pathLvl5")) pathLvl15 = GameObject.Find("pathLvl5");
	}




	public virtual void FixedUpdate () 
	{
		// moveBall runs only after setFlagCanPlay(1).
		if(flagCanPlay)
			moveBall();		


		//check if player in Finishing collider and not in counting mode		
		if( transform.position.x > finishX1 && transform.position.x < finishX2 && 
			countStarted==false && 
			transform.position.y > finishY1 && transform.position.y < finishY2&& 
			transform.position.z <3 && transform.position.z >-3)
		{
			// The countStarted test stops a new countdown from starting on every step; checkFinish
			// sets it before its first wait.
			StartCoroutine(checkFinish());
		}
		
		//change Layer
		if(flagChangeLayer ==true)
		{
			if(transform.position.x > changeLayerX1 && transform.position.x < changeLayerX2)
			{
				// On levels 13 and 15 the three paths are switched by height band, and the wall is
				// sent layer 0 on every physics step inside the x range.
				if(flagChangeLayerOnce == false && (nextLevel==13 || nextLevel==15)) //CORE OUTER PATHWAY Layer swap
				{
					changeLayerLvl11();
					
					wall.SendMessage("changeLayer", 0);
				}
				
				else if(flagChangeLayerOnce == false && (nextLevel==4 || nextLevel==9 || nextLevel==16 || nextLevel==19 || nextLevel==21 || nextLevel==22)) //FASTBIKE, MOON, LHC, SPACEDUCK, SOLITAIRE, BALLONS
				{
					// On these levels the wall layer changes only while the ball is below y 18.
					if(transform.position.y < 18) wall.SendMessage("changeLayer", 0);
				}
				else if(flagChangeLayerOnce == false && (nextLevel==20)) //FIREWORKS
				{
					if(transform.position.y < 5) wall.SendMessage("changeLayer", 0);
				}

			}
		}

	}
	//***********************************************************************************************************
	//***********************************************************************************************************
	//***********************************************************************************************************



	

	public virtual void moveBall () 
	{
		if(flagMouseDown==true)
		{
			if(   (transform.position.x > startX1 && transform.position.x < startX2) || (transform.position.x > startX3 && transform.position.x < startX4)   )
			{
				if(transform.position.y < YforRestart)
				{
	            	rigidbody.AddForce(new Vector3(power, 0, 0));
					// A press made outside a start zone or above YforRestart stays pending until
					// the ball meets both tests or setFlagMouseDown(false) clears it.
					flagMouseDown = false;
					particleBallTail.SendMessage("setEnableEmission", true);
				}
			}
		}
		
		if(flagTapBegan)
		{
			// For example, with startX1 23 and startX2 43, taps are held back for 23 <= x <= 53.
			// The flag stays set, so the jump can still fire later.
			if(   (transform.position.x >= startX1 && transform.position.x <= (startX2+10)) || (transform.position.x >= startX3 && transform.position.x <= (startX4+10))  )
				return;
				
			// A jump needs the upgrade flag, no countdown running, jumps left and y strictly
			// between jumpY1 and jumpY2.
			if( flagUPGRADE_Jump && countStarted==false && numOfJumps>0) if(transform.position.y > jumpY1 && transform.position.y < jumpY2) 
	        {
	            jumpBall();
	            flagMouseDown = false;
				flagTapBegan = false;
				
				numOfJumps--;
				
				particleBallJump.SendMessage("setEnableEmission", true);
	        }
		}
	}
	
	public virtual void jumpBall ()
	{
		// The -50 in x gives a slight backward push along with the lift.
		rigidbody.AddForce(new Vector3(-50, powerJump, 0)); 
	}



	/// <summary>
	/// Counts down from 5 to 0 at one-second steps and rechecks the box after each wait. Only a
	/// ball that stays inside for all six seconds reaches loadMyLevel; leaving skips to the reset
	/// block below.
	/// </summary>
	public virtual IEnumerator checkFinish () 
	{
		countStarted = true;
		progress2D.SendMessage("flagStartScale");
		
		guiCount.SendMessage("flagStartScale", 5);	
		overlayLeft.SendMessage("show");
		overlayRight.SendMessage("show");
		
		if(arrowFinish) arrowFinish.SendMessage("fade", 1);
		else if(finishHereText) finishHereText.SendMessage("fade", 1);
		
		yield return new WaitForSeconds (1);
		if(transform.position.x > finishX1 && transform.position.x < finishX2 &&
		transform.position.y > finishY1 && transform.position.y < finishY2&&
		 transform.position.z <3 && transform.position.z >-3) 
		{
			guiCount.SendMessage("flagStartScale", 4);
			yield return new WaitForSeconds (1);
			
			if(transform.position.x > finishX1 && transform.position.x < finishX2 &&
			transform.position.y > finishY1 && transform.position.y < finishY2&&
			 transform.position.z <3 && transform.position.z >-3) 
			{
				guiCount.SendMessage("flagStartScale", 3);
				yield return new WaitForSeconds (1);
				
				if(transform.position.x > finishX1 && transform.position.x < finishX2 &&
				transform.position.y > finishY1 && transform.position.y < finishY2&&
				 transform.position.z <3 && transform.position.z >-3) 
				{
					guiCount.SendMessage("flagStartScale", 2);
					yield return new WaitForSeconds (1);
					
					if(transform.position.x > finishX1 && transform.position.x < finishX2 &&
					transform.position.y > finishY1 && transform.position.y < finishY2&&
					 transform.position.z <3 && transform.position.z >-3) 
					{
						guiCount.SendMessage("flagStartScale", 1);
						yield return new WaitForSeconds (1);
						
						if(transform.position.x > finishX1 && transform.position.x < finishX2 &&
						transform.position.y > finishY1 && transform.position.y < finishY2&&
						 transform.position.z <3 && transform.position.z >-3) 
						{
							guiCount.SendMessage("flagStartScale", 0);
							yield return new WaitForSeconds (1);
							
							if(transform.position.x > finishX1 && transform.position.x < finishX2 &&
							transform.position.y > finishY1 && transform.position.y < finishY2&&
							 transform.position.z <3 && transform.position.z >-3) 
							{
								loadMyLevel();
							}
						}							
					}
				}
			}
		}
		
		
		// This holds whenever the ball is outside the current box. After a level-23 stage, finishX
		// has moved ahead of the ball, so countStarted is cleared and the next stage can count.
		// After a final finish the ball is still inside, so countStarted stays true.
		if((transform.position.x < finishX1 || transform.position.x >finishX2 || transform.position.z >3 || transform.position.z <-3) ||
		(transform.position.x < finishX1 || transform.position.x >finishX2 || transform.position.y <finishY1 || transform.position.y >finishY2)) 
		{
			progress2D.SendMessage("flagStopScale");
			
			if(arrowFinish) arrowFinish.SendMessage("fade", -1);
			else if(finishHereText) finishHereText.SendMessage("fade", -1);
			countStarted = false;
		}
		
	}
	
	public virtual void loadMyLevel () 
	{
		// Level 23 needs four full countdowns: the first three raise the count to 1, 2 and 3 and
		// move the box, and the fourth takes the else branch.
		if(nextLevel == 23 && lvl22CountFinish != 3)
		{
			lvl22CountFinish ++;
			GameObject.Find("PathLvl22").SendMessage("drawStart", lvl22CountFinish);
			
			// The cleared finish range becomes the start range, so a press can push the ball from
			// where it stopped; startX3 and startX4 are not changed.
			startX1 = finishX1; //change startX and FinishX respectively
			startX2 = finishX2;
			if(lvl22CountFinish == 1)
			{
				finishX1 = 219;
				finishX2 = 230;
			}
			else if(lvl22CountFinish == 2)
			{
				finishX1 = 289;
				finishX2 = 299.5f;
			}
			else if(lvl22CountFinish == 3)
			{
				finishX1 = 309.3f;
				finishX2 = 319.3f;
			}
		}
		
		
		else
		{
			GameObject.Find("particlesStars").SendMessage("flagMove", gameObject);
			
			// Attempt count to medal: 0 to 2 gives gold, 3 to 5 gives silver, and more than 5
			// gives bronze.
			int attempts = PlayerPrefs.GetInt("ATTEMPTS");
		
			if(attempts <= 2)  myCamera.SendMessage("setLvlStatus", "gold");
			else if(attempts > 2 && attempts <= 5)  myCamera.SendMessage("setLvlStatus", "silver");
			else if(attempts > 5)  myCamera.SendMessage("setLvlStatus", "bronze");
			
	        // This clears the per-level key built from "LEVEL", which is not the "ATTEMPTS" key
	        // read above.
	        PlayerPrefs.SetInt("attempts" + PlayerPrefs.GetInt("LEVEL"), 0);
			myCamera.SendMessage("setFlagStart");
		}
	}


		
	//********************************************
	//this behaves True only once and set it to False
	public virtual void OnCollisionEnter (Collision col) 
	{
		// Only contact with an object named ball1 retargets the camera, and only once until
		// change_FlagChangeTargetOnce_OnRespawn rearms it.
		if(col.gameObject.name == "ball1" && flagChangeTargetOnce == true)
		{
			flagChangeTargetOnce = false;//change to False so changeTarget is not called in every collision
			
			myCamera.SendMessage("changeTarget", col.gameObject.transform);
		}
	}



	public virtual void change_FlagChangeTargetOnce_OnRespawn () 
	{
		flagChangeTargetOnce = true;
	}



	public virtual void changeLayerLvl11 () 
	{
		// Up to x 214.5 there are three bands: bottom below y 11.5, top above y 23.5 when x is
		// past 165, and middle for the rest. The active path gets layer 0 and the others get 8.
		// For example, x 170 and y 30 is top, while x 150 and y 30 is middle.
		if(transform.position.x <=214.5f)
		{
			if(transform.position.y < 11.5f && layerBottom == false) //bottom layer
			{
				layerBottom = true;
				layerTop = false;
				layerMiddle = false;
				
				pathLvl15.SendMessage("changeLayer", 0);
				pathLvl10.SendMessage("changeLayer", 8);
				pathLvl10_2.SendMessage("changeLayer", 8);
				Debug.Log("Layer Bottom!");
			}
			
			else if(transform.position.y > 23.5f  && transform.position.x >165 && layerTop == false) //top layer
			{
				layerBottom = false;
				layerTop = true;
				layerMiddle = false;
				
				pathLvl15.SendMessage("changeLayer", 8);
				pathLvl10.SendMessage("changeLayer", 8);
				pathLvl10_2.SendMessage("changeLayer", 0);
				Debug.Log("Layer Top!");
			}
			
			else if(transform.position.y >= 11.5f && (transform.position.y > 23.5f  && transform.position.x >165)==false && layerMiddle == false) //middle layer
			{
				layerBottom = false;
				layerTop = false;
				layerMiddle = true;	
				
				pathLvl15.SendMessage("changeLayer", 8);
				pathLvl10.SendMessage("changeLayer", 0);
				pathLvl10_2.SendMessage("changeLayer", 8);
				Debug.Log("Layer Middle!");
			}
		}
		
		// Past x 214.5 paths are only moved to layer 0 and the band flags are left unchanged.
		if(transform.position.x > 214.5f)
		{
			if(transform.position.x > 233 )
				pathLvl10.SendMessage("changeLayer", 0);
			if(transform.position.x > 253 )
				pathLvl15.SendMessage("changeLayer", 0);
		}

	}


	
	public virtual void setFlagCanPlay (int yesNo) 
	{
		// Any value other than 1 stops play.
		if(yesNo == 1)
			flagCanPlay = true;
		else
			flagCanPlay = false;
	}

	public virtual void setFlagMouseDown (bool yesNo) 
	{
		if(yesNo == true)
			flagMouseDown = true;
		else
			flagMouseDown = false;
	}

	public virtual void setFlagTapBegan (bool yesNo) 
	{
		if(yesNo == true)
			flagTapBegan = true;
		else
			flagTapBegan = false;
	}



	/// <summary>
	/// Waits one frame before sending the layer reset. Each path object is checked first, because
	/// most levels do not have them. The layer flags are cleared so the next switch is sent again.
	/// </summary>
	public virtual IEnumerator changePathToLayer0OnRestart ()
	{
		// As an IEnumerator this runs only when started with StartCoroutine; a plain call returns
		// without running the body.
		yield return null;
		
		layerBottom = false;
		layerTop = false;
		layerMiddle = false;
		if(pathLvl15)
			pathLvl15.SendMessage("changeLayer", 0);
		if(pathLvl10)
			pathLvl10.SendMessage("changeLayer", 0);
		if(pathLvl10_2)
			pathLvl10_2.SendMessage("changeLayer", 0);
	}



	public virtual void setNumOfJumpsOnRestart () 
	{
		numOfJumps = PlayerPrefs.GetInt("UPGRADE_Jump");
	}



	/// <summary>
	/// These fixed bounds replace the inspector values; resetting the counter makes level 23 start
	/// again from its first stage.
	/// </summary>
	public virtual void respawnStartXFinishX ()
	{
		startX1 = 23;
		startX2 = 34;
		startX3 = 23;
		startX4 = 34;
		finishX1 = 120;
		finishX2 = 131;
		
		lvl22CountFinish = 0;
	}



	public virtual IEnumerator setRigidBodyConstraints()
	{
		// The ball stays locked in z for five seconds after Start.
		yield return new WaitForSeconds(5);
		rigidbody.constraints = RigidbodyConstraints.None;
	}
}
