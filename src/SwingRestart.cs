/*
 * Puts a physics object back in its starting pose: Start saves position and rotation, and respawn,
 * run as a coroutine, zeroes both velocities, keeps the body asleep for one frame, then restores
 * both.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SwingRestart : MonoBehaviour
{
    private Vector3 startPos;

    private Quaternion startRot;

    public virtual void Start()
    {
        startPos = transform.position;
        startRot = transform.rotation;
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
        transform.rotation = startRot;
    }
    public virtual void Main()
    {
    }
}
