/*
 * Respawns the ball at a fixed point held in three fields rather than at a recorded start, then
 * sends messages to the components on the same object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BallRestart : MonoBehaviour
{
    private float startX = 25.82071f;

    private float startY = 6;

    private float startZ = 0.028862f;

    public virtual void Start()
    {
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
        transform.position = new Vector3(startX, startY, startZ);
        // Both messages go out only after the body has been moved; the second is sent only while a
        // scene object named finishWhite exists.
        SendMessage("change_FlagChangeTargetOnce_OnRespawn");
        if (GameObject.Find("finishWhite"))
            SendMessage("respawnStartXFinishX");
    }
    public virtual void Main()
    {
    }
}
