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
		// Each call raises the marker 0.005 units; callers set the speed by how often they call.
		float tempObjectField4133500258 = transform.position.y + scale;
		Vector3 objScript4133508090 = transform.position;
		float tempObjectField4133502219;
	
		objScript4133508090.y = tempObjectField4133502219 = tempObjectField4133500258;
			transform.position = objScript4133508090;
	}

	public virtual void fadeOut (){
		// Half transparent, while fadeIn restores full alpha of 1; colour channels are kept.
		float tempObjectField4133852560 = 0.5f;
		Color objScript4133860385 = guiTexture.color;
		float tempObjectField4133855956;
	
		objScript4133860385.a = tempObjectField4133855956 = tempObjectField4133852560;
			guiTexture.color = objScript4133860385;
	}

	public virtual void fadeIn (){
		int tempObjectField4133852558 = 1;
		Color objScript4133860383 = guiTexture.color;
		float tempObjectField4133854483;
	
		objScript4133860383.a = tempObjectField4133854483 = tempObjectField4133852558;
			guiTexture.color = objScript4133860383;
	}

	public virtual void Main (){}
}
