/*
 * Places a particle emitter under ball_Main every frame and emits a burst when asked. The emitter
 * is stopped at Start, so particles appear only when setEnableEmission emits them.
 */
using System;
using UnityEngine;

[Serializable]
public class particlesBallJump : UnityEngine.MonoBehaviour
{ 
	
	private UnityEngine.ParticleSystem pe;
	
	private UnityEngine.GameObject ball;

	public particlesBallJump ()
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
		position.x = ball.transform.position.x;
		transform.position = position;
		
		position = transform.position;
		// The emitter sits a quarter of the ball's y scale below its center.
		position.y = ball.transform.position.y - (ball.transform.localScale.y/4);
		transform.position = position;
		
		position = transform.position;
		position.z = ball.transform.position.z;
		transform.position = position;
	}

	public virtual void setEnableEmission(bool yesNo)
	{
		// Every call emits 15 particles at once.
		pe.Emit(15);
	}
 
	public virtual void Main()
	{
	}
}
