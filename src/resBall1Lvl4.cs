/*
 * Attaches to an object but does nothing: every method body is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class resBall1Lvl4 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
