/*
 * Clicking this object's collider sends destroy to the object named b22.
 */
using UnityEngine;

public class BGOnClick : MonoBehaviour {

public void Start () {

}

public void Update () {

}

public void OnMouseDown(){
	GameObject.Find("b22").SendMessage("destroy");
}
}
