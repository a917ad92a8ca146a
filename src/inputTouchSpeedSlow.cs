/*
 * Turns a GUITexture into a touch button that, when tapped, pushes the ball along X, uses up one
 * charge and changes its texture to match the charges left. Start finds the ball, camera, particle
 * objects and GUI_forMouseDown by name. On screens narrower than 640 pixels it also shrinks and
 * moves the button, and it reads the charge count from mdManager's static upgrade fields; respawn
 * repeats that read and resets the look. Update follows only the first touch: Began on the button
 * arms flagWasPressed, Moved off the button or Canceled disarms it, and Ended on the button while
 * armed fires. The clone name decides whether the push goes toward negative X (slow) or positive X
 * (speed).
 */
using UnityEngine;

/// <summary>
/// On-screen slow/speed button: each tap pushes the ball along X and uses one of its charges,
/// 3 down to 0.
/// </summary>
[System.Serializable]
public class inputTouchSpeedSlow : MonoBehaviour
{
	private GameObject md;
	private mdManager mdScript;
	
	public Texture2D button_Tx1, button_Tx1H;
	public Texture2D button_Tx2, button_Tx2H;
	public Texture2D button_Tx3, button_Tx3H;
	public Texture2D button_Tmax;
	
	/// <summary>
	/// Force added to the ball per tap, along X. With 200, the slow button adds (-200, 0, 0) and
	/// the speed button adds (200, 0, 0), using AddForce's default force mode.
	/// </summary>
	public float power = 200f;
	
	private Camera myCamera;
	private GameObject ball;
	private GameObject guiForMouseDown;
	private GameObject particleBallSlow, particleBallSpeed;
	/// <summary>
	/// Set only by a touch that begins on the button; a tap fires only if this is still set when
	/// the touch ends on the button.
	/// </summary>
	private bool flagWasPressed;
	
	
	private int charges;//1,2,3  from mdManager 
	
	
	
	
	public virtual void Start()
	{
		md = GameObject.Find("mdManager");
		mdScript = (mdManager)md.GetComponent("mdManager");
		// On narrow screens both buttons become 75 by 75 pixels at y -142, the slow one at x 12
		// and the speed one at x -88.
		if ( Screen.width < 640 )
		{
			
			
			if ( gameObject.name == "GUI_buttonSlow(Clone)" )
			{
				// pixelInset is a Rect struct, so each field is changed on a copy that is then
				// written back; changing the returned value alone would not move the button.
				Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = 12;
				guiTexture.pixelInset = pixelInset;
				
				pixelInset = guiTexture.pixelInset;
				pixelInset.y = -142;
				guiTexture.pixelInset = pixelInset;
				
				pixelInset = guiTexture.pixelInset;
				pixelInset.width = 75;
				guiTexture.pixelInset = pixelInset;
				
				pixelInset = guiTexture.pixelInset;
				pixelInset.height = 75;
				guiTexture.pixelInset = pixelInset;
			}
			if ( gameObject.name == "GUI_buttonSpeed(Clone)" )
			{
				Rect pixelInset = guiTexture.pixelInset;
				pixelInset.x = -88;
				guiTexture.pixelInset = pixelInset;
				
				pixelInset = guiTexture.pixelInset;
				pixelInset.y = -142;
				guiTexture.pixelInset = pixelInset;
				
				pixelInset = guiTexture.pixelInset;
				pixelInset.width = 75;
				guiTexture.pixelInset = pixelInset;
				
				pixelInset = guiTexture.pixelInset;
				pixelInset.height = 75;
				guiTexture.pixelInset = pixelInset;
			}
		}
		
		particleBallSlow = GameObject.Find("particleBallSlow(Clone)");
		particleBallSpeed = GameObject.Find("particleBallSpeed(Clone)");
		// Every lookup is by scene name, so these named objects must exist when Start runs; Find
		// returns null otherwise and the later member accesses on these references would fail.
		myCamera = GameObject.Find("camera_Main").camera;
		ball = GameObject.Find("ball_Main");
		guiForMouseDown = GameObject.Find("GUI_forMouseDown");
		
		// The button's role comes only from its clone name; any other name leaves charges at its
		// previous value.
		if ( gameObject.name == "GUI_buttonSlow(Clone)" )
			charges = mdManager.UPGRADE_Slow;
		else if ( gameObject.name == "GUI_buttonSpeed(Clone)" )
			charges = mdManager.UPGRADE_Speed;
		
		
		
		if ( charges == 0 )
		{
			if ( PlayerPrefs.GetInt("LEVEL") == 5 )
				charges = 1;
		}
		charges = 1;
		
		
		// Only counts 1 to 3 pick a texture; any other count leaves the current texture as it is.
		if ( charges == 1 )
			guiTexture.texture = button_Tx1;
		else if ( charges == 2 )
			guiTexture.texture = button_Tx2;
		else if ( charges == 3 )
			guiTexture.texture = button_Tx3;
		
	} //end start
	
	
	
	
	public virtual void Update()
	{
		// Only touch 0 is read, so a second finger on the button is ignored.
		if ( Input.touchCount > 0 )
		{
			if ( Input.GetTouch(0).phase == TouchPhase.Began )
			{
				if ( guiTexture.HitTest(Input.GetTouch(0).position, myCamera) )
				{
					flagWasPressed = true;
					
					// Pressed look for each charge count. With 0 charges the texture is left
					// alone, but the press is still armed and reported below.
					if ( charges == 1 )
						guiTexture.texture = button_Tx1H;
					else if ( charges == 2 )
						guiTexture.texture = button_Tx2H;
					else if ( charges == 3 )
						guiTexture.texture = button_Tx3H;
					
					// A touch beginning on this button is reported to GUI_forMouseDown as
					// setReactOrNot with false; touches beginning elsewhere send nothing here.
					guiForMouseDown.SendMessage("setReactOrNot", false);
					return;
				}
			}
			
			if ( Input.GetTouch(0).phase == TouchPhase.Moved )
			{
				// Dragging off the button cancels the tap and restores the unpressed texture;
				// moving within it keeps the press armed.
				if ( !guiTexture.HitTest(Input.GetTouch(0).position, myCamera) )
				{
					flagWasPressed = false;
					if ( charges == 1 )
						guiTexture.texture = button_Tx1;
					else if ( charges == 2 )
						guiTexture.texture = button_Tx2;
					else if ( charges == 3 )
						guiTexture.texture = button_Tx3;
					
					return;
				}
			}
			
			if ( Input.GetTouch(0).phase == TouchPhase.Ended )
			{
				if ( guiTexture.HitTest(Input.GetTouch(0).position, myCamera) && flagWasPressed )
				{
					flagWasPressed = false;
					
					
					
					// With 0 charges a completed tap only clears the flag.
					if ( charges != 0 )//charges left
					{
						if ( gameObject.name == "GUI_buttonSlow(Clone)" )
						{
							// Each branch drops one charge, shows the texture for the new count,
							// pushes the ball and turns on the particle emission: 3 becomes 2, and
							// 2 becomes 1.
							if ( charges == 3 )
							{
								charges = 2;
								guiTexture.texture = button_Tx2;
								ball.rigidbody.AddForce(new Vector3(-power,0,0));
								particleBallSlow.SendMessage("setEnableEmission", true);
							}
							else if ( charges == 2 )
							{
								charges = 1;
								guiTexture.texture = button_Tx1;
								ball.rigidbody.AddForce(new Vector3(-power,0,0));
								particleBallSlow.SendMessage("setEnableEmission", true);
							}
							else if ( charges == 1 )
							{
								// Spending the last charge shows button_Tmax and fades the button
								// to alpha 0.1; respawn later sets alpha back to 0.5.
								charges = 0;
								guiTexture.texture = button_Tmax;
								Color color = guiTexture.color;
								color.a = 0.1f;
								guiTexture.color = color;
								ball.rigidbody.AddForce(new Vector3(-power,0,0));
								particleBallSlow.SendMessage("setEnableEmission", true);
							}
						}
						else if ( gameObject.name == "GUI_buttonSpeed(Clone)" )
						{
							// Mirrors the slow branch, with the force along +X and the speed
							// particle object.
							if ( charges == 3 )
							{
								charges = 2;
								guiTexture.texture = button_Tx2;
								ball.rigidbody.AddForce(new Vector3(power,0,0));
								particleBallSpeed.SendMessage("setEnableEmission", true);
							}
							else if ( charges == 2 )
							{
								charges = 1;
								guiTexture.texture = button_Tx1;
								ball.rigidbody.AddForce(new Vector3(power,0,0));
								particleBallSpeed.SendMessage("setEnableEmission", true);
							}
							else if ( charges == 1 )
							{
								charges = 0;
								guiTexture.texture = button_Tmax;
								Color color = guiTexture.color;
								color.a = 0.1f;
								guiTexture.color = color;
								ball.rigidbody.AddForce(new Vector3(power,0,0));
								particleBallSpeed.SendMessage("setEnableEmission", true);
							}
						}
					}
					
					return;
				}
			}
			
			
			
			
			// A cancelled touch disarms the press and shows the unpressed texture for the current
			// count.
			if ( Input.GetTouch(0).phase == TouchPhase.Canceled )
			{
				flagWasPressed = false;
				if ( charges == 1 )
					guiTexture.texture = button_Tx1;
				else if ( charges == 2 )
					guiTexture.texture = button_Tx2;
				else if ( charges == 3 )
					guiTexture.texture = button_Tx3;
			}
			
		}
	} //end update
	
	
	
	
	
	
	
	
	/// <summary>
	/// Rereads the charge count the same way Start does and redraws the button, setting alpha to
	/// 0.5 in each branch, which undoes the 0.1 fade left after the last charge.
	/// </summary>
	public virtual void respawn()
	{
		if ( gameObject.name == "GUI_buttonSlow(Clone)" )
			charges = mdManager.UPGRADE_Slow;
		else if ( gameObject.name == "GUI_buttonSpeed(Clone)" )
			charges = mdManager.UPGRADE_Speed;
		
		if ( charges == 0 )
		{
			if ( PlayerPrefs.GetInt("LEVEL") == 5 )
				charges = 1;
		}
		charges = 1;
		
		
		
		
		if ( charges == 1 )
		{
			guiTexture.texture = button_Tx1;
			
			Color color = guiTexture.color;
			color.a = 0.5f;
			guiTexture.color = color;
		}
		else if ( charges == 2 )
		{
			guiTexture.texture = button_Tx2;
			
			Color color = guiTexture.color;
			color.a = 0.5f;
			guiTexture.color = color;
		}
		else if ( charges == 3 )
		{
			guiTexture.texture = button_Tx3;
			
			Color color = guiTexture.color;
			color.a = 0.5f;
			guiTexture.color = color;
		}
	} //end respawn
	
	
	
	
} //end class
