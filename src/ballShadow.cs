/*
 * Each frame, this object's position is set to myTransform's position, one axis at a time, with y
 * lowered by 1.45 units.
 */
using UnityEngine;

[System.Serializable]
public class ballShadow : MonoBehaviour
{
	
	public Transform myTransform;
	
	public virtual void  Update (){
		Vector3 pos = transform.position;
		pos.x = myTransform.position.x;
		transform.position = pos;
		pos = transform.position;
		pos.y = myTransform.position.y-1.45f;
		transform.position = pos;
		pos = transform.position;
		pos.z = myTransform.position.z;
		transform.position = pos;
	}
	
	public virtual void  Main (){
	}
}
