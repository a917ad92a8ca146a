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
        Vector3 position = transform.position; position.z = layerDepth; transform.position = position;
    }
}
