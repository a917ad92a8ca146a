/*
 * Sets a material's starting color or alpha from inspector values and fades that alpha when
 * another object calls fade. Start applies the color once. fade only sets a direction flag, and
 * Update then changes the alpha a little each frame until it crosses 0 or 1.
 */
using System;

[Serializable]
public class materialColor : UnityEngine.MonoBehaviour
{ 
	
	public float red;
	public float green;
	public float blue;
	public float alpha;
	
	public bool changeColor;
	public bool changeAlphaOnly;
	
	private float scaleFactor;
	private bool flagFadeOut;
	private bool flagFadeIn;

	public materialColor ()
	{
		red = 1f;
		green = 1f;
		blue = 1f;
		alpha = 1f;
		// Each frame's alpha step is twice this value, 0.018, so a full fade from 1 to 0 takes
		// about 56 frames.
		scaleFactor = 0.009f;
	}

	public virtual void Start()
	{  
		// changeColor takes priority; changeAlphaOnly is used only when changeColor is off or
		// neither a renderer nor a guiText is present.
		if(changeColor && renderer)
		{
			renderer.material.color = new UnityEngine.Color(red, green, blue, alpha);
			UnityEngine.Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
		}
		else if (changeColor && guiText)
		{
			guiText.material.color = new UnityEngine.Color(red, green, blue, alpha);
		}
		else if(changeAlphaOnly)
		{
			UnityEngine.Color color = renderer.material.color;
			color.a = alpha;
			renderer.material.color = color;
		}
	}

	public virtual void Update()
	{ 
		// Both flags stay set after the fade finishes, so any later alpha change made elsewhere is
		// pushed back toward the limit.
		if(flagFadeOut)
			if(renderer.material.color.a > 0)
			{
				UnityEngine.Color color = renderer.material.color;
				color.a = renderer.material.color.a - scaleFactor*2;
				renderer.material.color = color;
			}
		
		if(flagFadeIn)
			if(renderer.material.color.a < 1)
			{
				UnityEngine.Color color = renderer.material.color;
				color.a = renderer.material.color.a + scaleFactor*2;
				renderer.material.color = color;
			}
	}

	/// <summary>
	/// Passing 1 lowers alpha and -1 raises it; any other value leaves both flags as they are.
	/// </summary>
	public virtual void fade(int flag)
	{
		if(flag == 1)
		{
			flagFadeOut = true;
			flagFadeIn = false;
		}
		else if (flag == -1)
		{
			flagFadeIn = true;
			flagFadeOut = false;
		}
	}

	public virtual void Main()
	{
	}
}
