using UnityEngine;

/// <summary>
/// Hidden at Start by moving y to -30; show moves y to posY, which defaults to 1.
/// </summary>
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
        int tmpVal = -30;
        Vector3 _tmpVar = transform.position; _tmpVar.y = tmpVal; transform.position = _tmpVar;
    }

    public void  show () {
        float tmpVal = posY;
        Vector3 _tmpVar = transform.position; _tmpVar.y = tmpVal; transform.position = _tmpVar;
    }
}
