/*
 * Keeps a shadow under its parent: it matches the parent's x and z and sits just above the
 * parent's lower edge.
 */
using System;

[Serializable]
public class myShadowMove : UnityEngine.MonoBehaviour
{ 
	
	public UnityEngine.Transform parent;

	public myShadowMove ()
	{
	}

	public virtual void Start()
	{ 
	}

	public virtual void Update()
	{   
		UnityEngine.Vector3 position = transform.position;
		position.x = parent.position.x;
		transform.position = position;

		position = transform.position;
		// For example, a parent at y 5 with a y scale of 2 puts the shadow at 4 + 0.1 = 4.1.
		position.y = (parent.position.y - parent.localScale.y/2) + 0.1f;
		transform.position = position;

		position = transform.position;
		position.z = parent.position.z;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
