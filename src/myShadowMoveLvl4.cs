/*
 * Follows its parent in x and z only, so the shadow keeps its own height.
 */
using System;

[Serializable]
public class myShadowMoveLvl4 : UnityEngine.MonoBehaviour
{ 
	
	public UnityEngine.Transform parent;

	public myShadowMoveLvl4 ()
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
		position.z = parent.position.z;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
