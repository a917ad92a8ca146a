/*
 * Keeps a particle system beside the object named "ball_Main" and emits a fixed burst of 15
 * particles on request. Start stops automatic emission, so particles appear only through
 * setEnableEmission, which ignores its argument.
 */
using UnityEngine;

[System.Serializable]
public class particlesBallSpeed : MonoBehaviour {

	private ParticleSystem pe;
	private GameObject ball;

	public virtual void Start () {
		ball = GameObject.Find("ball_Main");
		pe =  (ParticleSystem)gameObject.GetComponent(typeof(ParticleSystem));
		pe.Stop();
	}

	public virtual void Update (){
		Vector3 position = transform.position;
		// Half the ball's x scale sets the emitter at the ball's +x edge, and the quarter y scale
		// below puts it under the centre.
		position.x = ball.transform.position.x + ball.transform.localScale.x/2;
		transform.position = position;
		position = transform.position;
		position.y = ball.transform.position.y - ball.transform.localScale.y/4;
		transform.position = position;
		position = transform.position;
		position.z = ball.transform.position.z;
		transform.position = position;
	}

	public virtual void setEnableEmission ( bool yesNo  ){
		pe.Emit(15);
	}

	public virtual void Main (){}

}
