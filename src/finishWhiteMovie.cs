using UnityEngine;
using System.Collections;

public class finishWhiteMovie: MonoBehaviour {

    public void  Start () {
        // Starts visible at its current alpha and fades out at 0.004 per frame, then hides.
        SendMessage("show");
        StartCoroutine(fadeOut());
    }

    public IEnumerator  fadeOut () {

        while(this.guiTexture.color.a > 0)
        {
            float tmpVal = this.guiTexture.color.a - 0.004f;
            Color _tmpVar = this.guiTexture.color; _tmpVar.a = tmpVal; this.guiTexture.color = _tmpVar;
            yield return null;
        }

        SendMessage("hide");
    }
}
