/*
 * Plays a looping tutorial demo on this ball's rigidbody. Start waits one second and launches
 * timeLine, which shows a restart hint, then an attempts hint, then an on-screen button pressed by
 * an animated hand while moveBall pushes the ball along x. After that it shows a tap prompt, fades
 * the screen, returns the ball to its starting x, and repeats. Every other object is driven by
 * SendMessage, so each needs receivers with the names used, such as show and hide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object=UnityEngine.Object;

[Serializable()]
public class pushBalltutorial : MonoBehaviour
{
	private float power;

	private bool flagStartRoll;

	private bool flagCalledRollOnce;

	private float ballStartPosX;

	public GameObject restart;

	public GameObject attempts;

	public GameObject button;

	public GameObject hand;

	public GameObject guiTextureForMouseDown;

	public GameObject tapToContinue;

	public Texture2D buttonTexture;

	public Texture2D buttonTexturePressed;

	public GameObject fadeOut;

	public pushBalltutorial()
	{
		this.power = 300f;
	}

	public virtual IEnumerator Start()
	{
		// Only x is recorded; the reset later restores x and leaves y and z where the ball ended
		// up.
		this.ballStartPosX = this.transform.position.x;
		yield return new WaitForSeconds(1);
		this.StartCoroutine(this.timeLine());
	}

	public virtual void FixedUpdate()
	{
	}

	/// <summary>
	/// One cycle waits 2 + 2 + 0.7 + 9 + 2 + 2 + 3 = 20.7 seconds plus one frame; the helper
	/// coroutines started here run alongside it and are not awaited.
	/// </summary>
	public virtual IEnumerator timeLine()
	{
		while (true)
		{
			this.StartCoroutine(this.showRestart());
			yield return new WaitForSeconds(2);
			this.StartCoroutine(this.showAttempts());
			yield return new WaitForSeconds(2);
			this.showButton();
			this.StartCoroutine(this.showHand());
			yield return new WaitForSeconds(0.7f);
			this.StartCoroutine(this.moveBall());
			yield return new WaitForSeconds(9);
			this.tapToContinue.SendMessage("show");
			this.guiTextureForMouseDown.SendMessage("setReactOrNot", true);
			yield return new WaitForSeconds(2);
			this.fadeOut.SendMessage("show");
			this.fadeOut.SendMessage("fadeInTutorial");
			yield return new WaitForSeconds(2);
			// Velocities are zeroed and the body sleeps for one frame before waking, so the ball
			// is at rest when it is moved back.
			this.rigidbody.velocity = new Vector3(0, 0, 0);
			this.rigidbody.angularVelocity = new Vector3(0, 0, 0);
			this.rigidbody.Sleep();
			yield return null;
			this.rigidbody.WakeUp();
			Vector3 ballPos = this.transform.position;
			ballPos.x = this.ballStartPosX;
			this.transform.position = ballPos;
			yield return new WaitForSeconds(3);
			this.fadeOut.SendMessage("hide");
		}
	}

	public virtual IEnumerator moveBall()
	{
		// Adds 300 units of force along x on each physics step until the x velocity reaches 23,
		// then ends.
		while (this.rigidbody.velocity.x < 23)
		{
			this.rigidbody.AddForce(new Vector3(this.power, 0, 0));
			yield return new WaitForFixedUpdate();
		}
	}

	public virtual IEnumerator showRestart()
	{
		this.restart.SendMessage("show");
		yield return new WaitForSeconds(1.8f);
		this.restart.SendMessage("hide");
	}

	public virtual IEnumerator showAttempts()
	{
		this.attempts.SendMessage("show");
		yield return new WaitForSeconds(1.8f);
		this.attempts.SendMessage("hide");
	}

	public virtual void showButton()
	{
		this.button.guiTexture.texture = this.buttonTexture;
		this.button.SendMessage("show");
	}

	/// <summary>
	/// Each phase adds deltaTime times rate to t, so rate 2 takes about 0.5 s and rate 10 about 0.1
	/// s; Lerp clamps t, so an overshoot still lands exactly on endPos. The sequence is press down,
	/// pressed texture, a 1 s hold, release, normal texture, then the hand and button hide after
	/// about 2.2 s in all.
	/// </summary>
	public virtual IEnumerator showHand()
	{
		this.hand.SendMessage("show");
		float i = 0f;
		float rate = 2f;
		Vector3 startPos = this.hand.transform.position;
		Vector3 endPos = new Vector3(0.6f, 0.3f, 3);
		while (i < 1.0)
		{
			i += Time.deltaTime * rate;
			this.hand.transform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
		i = 0f;
		rate = 10f;
		startPos = this.hand.transform.position;
		endPos = new Vector3(0.6f, 0.25f, 3);
		while (i < 1.0)
		{
			i += Time.deltaTime * rate;
			this.hand.transform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
		this.button.guiTexture.texture = this.buttonTexturePressed;
		yield return new WaitForSeconds(1);
		i = 0f;
		rate = 10f;
		startPos = this.hand.transform.position;
		endPos = new Vector3(0.6f, 0.3f, 3);
		while (i < 1.0)
		{
			i += Time.deltaTime * rate;
			this.hand.transform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
		this.button.guiTexture.texture = this.buttonTexture;
		yield return new WaitForSeconds(0.5f);
		this.hand.SendMessage("hide");
		this.button.SendMessage("hide");
	}

	public virtual void Main()
	{
	}
}
