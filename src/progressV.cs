/*
 * Moves this object up by a fixed step per call and switches its GUI texture between half and full
 * opacity.
 */
using UnityEngine;

[System.Serializable]
public class progressV : MonoBehaviour {

	public float scale;

	public progressV () {
		scale = 0.005f;
	}

	public virtual void Start (){
	}

	public virtual void move (){
		Vector3 position = transform.position;
		// With scale 0.005, twenty calls raise the object by 0.1.
		position.y = transform.position.y + scale;
		transform.position = position;
	}

	public virtual void fadeOut (){
		Color color = guiTexture.color;
		color.a = 0.5f;
		guiTexture.color = color;
	}

	public virtual void fadeIn (){
		Color color = guiTexture.color;
		color.a = 1;
		guiTexture.color = color;
	}

	public virtual void Main (){}
}
