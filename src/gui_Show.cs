using System;
using Boo.Lang.Runtime;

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

	/// <summary>
	/// Places the element at showX and showY and keeps its z.
	/// </summary>
	public virtual void show()
	{
		float x = showX;
		UnityEngine.Vector3 position = ((UnityEngine.Component)this).transform.position;
		position.x = x;
		((UnityEngine.Component)this).transform.position = position;
		float y = showY;
		UnityEngine.Vector3 shownPosition = ((UnityEngine.Component)this).transform.position;
		shownPosition.y = y;
		((UnityEngine.Component)this).transform.position = shownPosition;
	}

	/// <summary>
	/// Moves the element to y -5. show() puts it back.
	/// </summary>
	public virtual void hide()
	{
		int hiddenY = -5;
		UnityEngine.Vector3 position = ((UnityEngine.Component)this).transform.position;
		position.y = hiddenY;
		((UnityEngine.Component)this).transform.position = position;
	}

	public virtual void Main()
	{
	}
}
