/*
 * Runs one shop button that buys levels of an upgrade with gold held in mdManager's static fields.
 * Start picks the upgrade by object name (20attempts, speed or slow), reads its current level and
 * shows the matching texture. Update uses the same touch-0 press, drag-off and release pattern as
 * the other buttons. A completed tap below level 3 either buys the next level, or, when the gold
 * check fails, removes the banner object if one is found and loads the BUY scene. After each
 * purchase, reDrawGOLD refreshes the four gold digits and dialogDone is told to show and then fade
 * out.
 */
using UnityEngine;

[System.Serializable]
public class inputTouchUpgrades : MonoBehaviour
{
	private GameObject md;
	private mdManager mdScript;
	
	public Texture2D button_Tx1, button_Tx1H;
	public Texture2D button_Tx2, button_Tx2H;
	public Texture2D button_Tx3, button_Tx3H;
	public Texture2D button_Tmax;
	
	private Camera myCamera;
	
	private GameObject dialogDone;
	private bool flagWasPressed;
	
	public Texture2D blankTexture;
	
	
	/// <summary>
	/// The purchased level, unlike the in-game buttons where the field counts charges; texture
	/// Tx1 shows level 0 and Tmax level 3.
	/// </summary>
	private int upgradeLevel;//0,1,2,3(max)
	private int gold;
	
	public virtual void Start()
	{
		
		
		
		
		md = GameObject.Find("mdManager");
		mdScript = (mdManager)md.GetComponent("mdManager");
		
		myCamera = GameObject.Find("camera_Main").camera;
		
		dialogDone = GameObject.Find("dialogDone");
		
		
		
		// The upgrade kind comes from the object name; any other name leaves upgradeLevel at 0.
		if ( gameObject.name == "20attempts" )
			upgradeLevel = mdManager.UPGRADE_20attempts;
		if ( gameObject.name == "speed" )
			upgradeLevel = mdManager.UPGRADE_Speed;
		if ( gameObject.name == "slow" )
			upgradeLevel = mdManager.UPGRADE_Slow;
		
		
		
		
		// Levels map to textures as 0 to Tx1, 1 to Tx2, 2 to Tx3 and 3 to Tmax; any other value
		// leaves the texture unchanged.
		if ( upgradeLevel == 0 )
			guiTexture.texture = button_Tx1;
		else if ( upgradeLevel == 1 )
			guiTexture.texture = button_Tx2;
		else if ( upgradeLevel == 2 )
			guiTexture.texture = button_Tx3;
		else if ( upgradeLevel == 3 )
			guiTexture.texture = button_Tmax;
		
	} //end start
	
	
	
	
	public virtual void Update()
	{
		if ( Input.touchCount > 0 )
		{
			if ( Input.GetTouch(0).phase == TouchPhase.Began )
			{
				if ( guiTexture.HitTest(Input.GetTouch(0).position, myCamera) )
				{
					flagWasPressed = true;
					
					// At level 3 no pressed texture is shown, yet the press is still armed; the
					// release is then ignored by the level check.
					if ( upgradeLevel == 0 )
						guiTexture.texture = button_Tx1H;
					else if ( upgradeLevel == 1 )
						guiTexture.texture = button_Tx2H;
					else if ( upgradeLevel == 2 )
						guiTexture.texture = button_Tx3H;
					return;
				}
			}
			
			if ( Input.GetTouch(0).phase == TouchPhase.Moved )
			{
				if ( !guiTexture.HitTest(Input.GetTouch(0).position, myCamera) )
				{
					flagWasPressed = false;
					
					if ( upgradeLevel == 0 )
						guiTexture.texture = button_Tx1;
					else if ( upgradeLevel == 1 )
						guiTexture.texture = button_Tx2;
					else if ( upgradeLevel == 2 )
						guiTexture.texture = button_Tx3;
					return;
				}
			}
			
			if ( Input.GetTouch(0).phase == TouchPhase.Ended )
			{
				if ( guiTexture.HitTest(Input.GetTouch(0).position, myCamera) && flagWasPressed )
				{
					flagWasPressed = false;
					
					if ( upgradeLevel != 3 )//not max level
					{
						// Gold is read once per tap. The price test uses this copy, while each
						// purchase subtracts from mdManager.GOLD directly.
						gold = mdManager.GOLD;
						
						// The attempts upgrade has one level at 100 gold; once bought (upgradeLevel 1)
						// later taps with 100 gold or more do nothing.
						if ( gameObject.name == "20attempts" && gold >= 100 )
						{
							if ( upgradeLevel == 0 )
							{
								upgradeLevel = 1;
								guiTexture.texture = button_Tx2;
								mdManager.UPGRADE_20attempts = 1;
								mdManager.GOLD -= 100;
								reDrawGOLD();
								dialogDone.SendMessage("show");
								dialogDone.SendMessage("fadeOut");
							}
						}
						else if ( gameObject.name == "speed" && gold >= 200 )
						{
							// Speed and slow cost 200 per level. For example, with 450 gold at
							// level 1, one tap gives level 2 and 250 gold, the next gives level 3
							// and 50 gold, and later taps are ignored.
							if ( upgradeLevel == 0 )
							{
								upgradeLevel = 1;
								guiTexture.texture = button_Tx2;
								mdManager.UPGRADE_Speed = 1;
								mdManager.GOLD -= 200;
								reDrawGOLD();
								dialogDone.SendMessage("show");
								dialogDone.SendMessage("fadeOut");
							}
							else if ( upgradeLevel == 1 )
							{
								upgradeLevel = 2;
								guiTexture.texture = button_Tx3;
								mdManager.UPGRADE_Speed = 2;
								mdManager.GOLD -= 200;
								reDrawGOLD();
								dialogDone.SendMessage("show");
								dialogDone.SendMessage("fadeOut");
							}
							else if ( upgradeLevel == 2 )
							{
								upgradeLevel = 3;
								guiTexture.texture = button_Tmax;
								mdManager.UPGRADE_Speed = 3;
								mdManager.GOLD -= 200;
								reDrawGOLD();
								dialogDone.SendMessage("show");
								dialogDone.SendMessage("fadeOut");
							}
						}
						else if ( gameObject.name == "slow" && gold >= 200 )
						{
							if ( upgradeLevel == 0 )
							{
								upgradeLevel = 1;
								guiTexture.texture = button_Tx2;
								mdManager.UPGRADE_Slow = 1;
								mdManager.GOLD -= 200;
								reDrawGOLD();
								dialogDone.SendMessage("show");
								dialogDone.SendMessage("fadeOut");
							}
							else if ( upgradeLevel == 1 )
							{
								upgradeLevel = 2;
								guiTexture.texture = button_Tx3;
								mdManager.UPGRADE_Slow = 2;
								mdManager.GOLD -= 200;
								reDrawGOLD();
								dialogDone.SendMessage("show");
								dialogDone.SendMessage("fadeOut");
							}
							else if ( upgradeLevel == 2 )
							{
								upgradeLevel = 3;
								guiTexture.texture = button_Tmax;
								mdManager.UPGRADE_Slow = 3;
								mdManager.GOLD -= 200;
								reDrawGOLD();
								dialogDone.SendMessage("show");
								dialogDone.SendMessage("fadeOut");
							}
						}
						else
						{
							// Reached when the gold check fails, for example slow with 150 gold,
							// or when the name matches no upgrade; destroyBannerOnExit is sent
							// only if the banner object is found.
							if ( GameObject.Find("MobclixAndroidBanner") )
								GameObject.Find("MobclixAndroidBanner").SendMessage("destroyBannerOnExit");
							Application.LoadLevel("BUY");
						}
					}
					
					return;
				}
			}
			
			
			
			
			// Cancel disarms the press and restores the unpressed texture; at level 3 the texture
			// already shown stays.
			if ( Input.GetTouch(0).phase == TouchPhase.Canceled )
			{
				flagWasPressed = false;
				
				if ( upgradeLevel == 0 )
					guiTexture.texture = button_Tx1;
				else if ( upgradeLevel == 1 )
					guiTexture.texture = button_Tx2;
				else if ( upgradeLevel == 2 )
					guiTexture.texture = button_Tx3;
			}
			
			
			
		}
	} //end update
	
	
	
	
	
	/// <summary>
	/// Sets all four gold digit textures to blankTexture first, then sends reDrawGOLD to each digit
	/// object, so a digit whose own redraw assigns no texture shows blank rather than its old
	/// value.
	/// </summary>
	public virtual void reDrawGOLD()
	{
		GameObject.Find("GUI_digit0_gld").guiTexture.texture = blankTexture;
		GameObject.Find("GUI_digit1_gld").guiTexture.texture = blankTexture;
		GameObject.Find("GUI_digit2_gld").guiTexture.texture = blankTexture;
		GameObject.Find("GUI_digit3_gld").guiTexture.texture = blankTexture;
		
		GameObject.Find("GUI_digit0_gld").SendMessage("reDrawGOLD");
		GameObject.Find("GUI_digit1_gld").SendMessage("reDrawGOLD");
		GameObject.Find("GUI_digit2_gld").SendMessage("reDrawGOLD");
		GameObject.Find("GUI_digit3_gld").SendMessage("reDrawGOLD");
	} //end reDrawGold
	
	
	
} //end class
