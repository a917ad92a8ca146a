/*
 * Tells the Jail object once after falling to y 5.4 or lower, and moves itself to y -30 below 3.5.
 * jail drives the falling through setFlagFallDown.
 */
using System;
using UnityEngine;

[Serializable]
public class jailBall : MonoBehaviour
{
	private bool flagFallDown;
	private bool flagOnce;

	public jailBall() => flagOnce = true;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!(transform.position.y > 5.4f) && flagFallDown && flagOnce)
		{
			flagOnce = false;
			GameObject.Find("Jail").SendMessage("countJailBall");
		}
		if (!(transform.position.y > 3.5f))
		{
			Vector3 pos = transform.position;
			pos.y = -30;
			transform.position = pos;
		}
	}

	public virtual void setFlagFallDown(bool yesNo)
	{
		if (yesNo)
		{
			flagFallDown = true;
			rigidbody.useGravity = true;
		}
		else if (!(transform.position.y <= 5.4f) && flagFallDown)
		{
			flagFallDown = false;
			rigidbody.isKinematic = true;
			rigidbody.useGravity = false;
		}
	}
}
