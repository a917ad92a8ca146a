using UnityEngine;

public class guiDepth: MonoBehaviour {

    public int layerDepth;

    public guiDepth()
    {
        layerDepth = 1;
    }

    /// <summary>
    /// The z position sets draw order among GUI textures; higher values draw on top.
    /// </summary>
    public void  Start () {
        int tmpVal = layerDepth;
        Vector3 _tmpVar = transform.position; _tmpVar.z = tmpVal; transform.position = _tmpVar;
    }
}
