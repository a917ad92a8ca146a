/*
 * Places a particle emitter at the ball's right side, a little below its center. The emitter is
 * stopped at Start and emits only in bursts of 15 when setEnableEmission is called.
 */
using System;
using UnityEngine;

[Serializable]
public class particlesBallSlow : UnityEngine.MonoBehaviour
{ 
	
	private UnityEngine.ParticleSystem pe;
	
	private UnityEngine.GameObject ball;

	public particlesBallSlow ()
	{
	}

	public virtual void Start()
	{ 
		ball = GameObject.Find("ball_Main");
		
		pe = (UnityEngine.ParticleSystem) gameObject.GetComponent(typeof(UnityEngine.ParticleSystem));
		
		pe.Stop();
	}

	public virtual void Update()
	{ 
		UnityEngine.Vector3 position = transform.position;
		// For example, a ball at x 10 with scale 1 places the emitter at x 10.5 and 0.25 below the
		// ball's center.
		position.x = ball.transform.position.x + (ball.transform.localScale.x/2);
		transform.position = position;
		
		position = transform.position;
		position.y = ball.transform.position.y - (ball.transform.localScale.y/4);
		transform.position = position;
		
		position = transform.position;
		position.z = ball.transform.position.z;
		transform.position = position;
	}

	public virtual void setEnableEmission(bool yesNo)
	{
		pe.Emit(15);
	}
 
	public virtual void Main()
	{
	}
}
