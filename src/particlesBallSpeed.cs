using UnityEngine;

[System.Serializable]
public class particlesBallSpeed : MonoBehaviour {

	private ParticleSystem pe;
	private GameObject ball;

	public virtual void Start () {
		ball = GameObject.Find("ball_Main");
		pe =  (ParticleSystem)gameObject.GetComponent(typeof(ParticleSystem));
		// Stopped at start so no particles flow on their own; only Emit adds them.
		pe.Stop();
	}

	public virtual void Update (){
		float tempX = ball.transform.position.x + ball.transform.localScale.x/2;
		Vector3 objScript1795540643 = transform.position;
		float tempObjectField1795532688;
		Vector3 objScript1795540511;
		float tempObjectField1795533151;
		Vector3 objScript1795540452;
		float tempObjectField1795533614;
	
		objScript1795540643.x = tempObjectField1795533614 = tempX;
		transform.position = objScript1795540643;
		tempObjectField1795532688 = ball.transform.position.y - ball.transform.localScale.y/4;
		objScript1795540511 = transform.position;
			objScript1795540511.y = tempObjectField1795533151 = tempObjectField1795532688;
			transform.position = objScript1795540511;
		objScript1795540452 = transform.position;
			objScript1795540452.z = tempObjectField1795533614 = ball.transform.position.z;
			transform.position = objScript1795540452;
	}

	public virtual void setEnableEmission ( bool yesNo  ){
		// The argument is ignored: every call emits a burst of 15 particles.
		pe.Emit(15);
	}

	public virtual void Main (){}

}
