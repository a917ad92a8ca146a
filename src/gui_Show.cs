/*
 * Moves its object on and off screen. show places it at showX, showY and keeps z. hide drops it to
 * y = -5 and keeps x and z.
 */
using System;

[System.Serializable]
public class gui_Show : UnityEngine.MonoBehaviour
{
	public float showX;

	public float showY;

	public float colorA;

	public gui_Show()
	{
		colorA = 1f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void show()
	{
		UnityEngine.Vector3 position = transform.position;
		position.x = showX;
		transform.position = position;
		position = transform.position;
		position.y = showY;
		transform.position = position;
	}

	public virtual void hide()
	{
		UnityEngine.Vector3 position = transform.position;
		position.y = -5;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
