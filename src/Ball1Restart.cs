/*
 * Returns a physics body to where it stood when the scene began: Start records the position, and
 * the respawn coroutine clears motion, rests the body for one frame, then moves it back.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Ball1Restart : MonoBehaviour
{
    private Vector3 startPos;

    public virtual void Start()
    {
        startPos = transform.position;
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator respawn()
    {
        rigidbody.velocity = new Vector3(0, 0, 0);
        rigidbody.angularVelocity = new Vector3(0, 0, 0);
        rigidbody.Sleep();
        yield return null;
        rigidbody.WakeUp();
        transform.position = startPos;
    }
    public virtual void Main()
    {
    }
}
