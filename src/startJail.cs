/*
 * Moves this object along two straight legs and then removes it, carrying a particle effect and a
 * ground shadow with it. Start creates both clones and makes the shadow transparent, then runs
 * moveTo to point 1 over time1 seconds and, once that ends, to point 2 over time2 seconds, then
 * calls destroy. Update keeps both clones following the object every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object=UnityEngine.Object;

[Serializable()]
public class startJail : MonoBehaviour
{
	public float toX1;

	public float toY1;

	public float toZ1;

	public float toX2;

	public float toY2;

	public float toZ2;

	public float time1;

	public float time2;

	public bool moveToP1;

	public bool moveToP2;

	public GameObject particlesSaveUs;

	private GameObject i_particlesSaveUs;

	public GameObject ball;

	public GameObject shadow;

	private GameObject i_ball1;

	private GameObject i_ball2;

	private GameObject i_ball3;

	private GameObject i_ball4;

	private GameObject i_ball5;

	private GameObject i_ball6;

	private GameObject i_ball7;

	private GameObject i_shadow;

	public startJail()
	{
		this.toX1 = 17;
		this.toY1 = 20.93172f;
		this.toZ1 = -0.337674f;
		this.toX2 = 250;
		this.toY2 = 20.93172f;
		this.toZ2 = -0.337674f;
		this.time1 = 3;
		this.time2 = 20;
		this.moveToP1 = true;
	}

	public virtual IEnumerator Start()
	{
		this.i_particlesSaveUs = (GameObject)Instantiate(this.particlesSaveUs);
		this.i_shadow = (GameObject)Instantiate(this.shadow);
		Color shadowColor = this.i_shadow.renderer.material.color;
		shadowColor.a = 0;
		this.i_shadow.renderer.material.color = shadowColor;
		// Yielding on the inner coroutine makes the second leg start from wherever the first one
		// ended.
		yield return this.StartCoroutine(this.moveTo(this.transform, this.transform.position, new Vector3(this.toX1, this.toY1, this.toZ1), this.time1));
		yield return this.StartCoroutine(this.moveTo(this.transform, this.transform.position, new Vector3(this.toX2, this.toY2, this.toZ2), this.time2));
		this.destroy();
	}

	public virtual void Update()
	{
		// Start runs up to its first yield before any Update, so the clones already exist here.
		// The particles sit 5.5 to the left and 13 below, while the shadow keeps a fixed height
		// and gets an alpha recomputed from this object's y, replacing the zero set in Start.
		this.i_particlesSaveUs.transform.position = new Vector3(this.transform.position.x - 5.5f, this.transform.position.y - 13, this.transform.position.z);
		this.i_shadow.transform.position = new Vector3(this.transform.position.x, 1.657104f, this.transform.position.z);
		float shadowAlpha = 1 - (this.transform.position.y + 21) / 6 + 7;
		Color shadowColor = this.i_shadow.renderer.material.color;
		shadowColor.a = shadowAlpha;
		this.i_shadow.renderer.material.color = shadowColor;
	}

	public virtual IEnumerator moveTo(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0f;
		// With time 3, i gains deltaTime/3 per frame and reaches 1 after about 3 seconds; Lerp
		// clamps, so the last step lands exactly on endPos.
		float rate = 1f / time;
		while (i < 1.0)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}

	/// <summary>
	/// The clones are destroyed together with this object, so neither is left in the scene.
	/// </summary>
	public virtual void destroy()
	{
		Destroy(this.gameObject);
		Destroy(this.i_shadow);
		Destroy(this.i_particlesSaveUs);
	}

	public virtual void Main()
	{
	}
}
