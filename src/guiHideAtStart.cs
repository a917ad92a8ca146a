/*
 * Moves the object to y -30, out of view, on Start and whenever hide is sent; show puts it back at
 * posY, which defaults to 1.
 */
using UnityEngine;

public class guiHideAtStart: MonoBehaviour {

    public float posY;

    public guiHideAtStart()
    {
        posY = 1;
    }

    public void  Start () {
        hide();
    }

    public void  hide () {
        Vector3 position = transform.position; position.y = -30; transform.position = position;
    }

    public void  show () {
        Vector3 position = transform.position; position.y = posY; transform.position = position;
    }
}
