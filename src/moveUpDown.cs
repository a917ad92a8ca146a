/*
 * Moves an object up and down without stopping, between limits set around its starting height,
 * optionally after a delay.
 */
using System;

[Serializable]
public class moveUpDown : UnityEngine.MonoBehaviour
{
	public float myYieldTime;
	public float range;
	public int minus;
	public float scaleFactor;
	
	private float startPosY;
	private bool startAfterYield;
	
	public moveUpDown ()
	{
		minus = -1;
		scaleFactor = 0.1f;
	}

	[System.Diagnostics.DebuggerHiddenAttribute]
	public virtual System.Collections.IEnumerator Start()
	{
		// startAfterYield stops Update from moving the object before startPosY has been recorded.
		if(myYieldTime > 0)
		{
			startAfterYield = true;
			yield return new UnityEngine.WaitForSeconds(myYieldTime);
			startAfterYield = false;
		}
		
		startPosY = transform.position.y;

		UnityEngine.Vector3 position = transform.position;
		// The small nudge below startPosY starts the first movement downward from the recorded
		// height.
		position.y = transform.position.y - 0.01f;
		transform.position = position;
	}

	public virtual void Update()
	{
		if(!startAfterYield)
		{
			// For example, with range 3 the object turns at startPosY - 5 and startPosY + 5,
			// moving scaleFactor units each frame.
			if(transform.position.y < startPosY - (range+2))
				this.minus = 1;

			if(transform.position.y > startPosY + (range+2))
				this.minus = -1;

			this.move();
		}
	}

	public virtual void move()
	{
		UnityEngine.Vector3 position = transform.position;
		position.y = transform.position.y + scaleFactor * minus;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
