/*
 * On Start, sends show and fades the texture's alpha from its current value by 0.004 per frame,
 * then sends hide once alpha reaches zero or below.
 */
using UnityEngine;
using System.Collections;

public class finishWhiteMovie: MonoBehaviour {

    public void  Start () {
        SendMessage("show");
        StartCoroutine(fadeOut());
    }

    public IEnumerator  fadeOut () {

        while(this.guiTexture.color.a > 0)
        {
            Color color = this.guiTexture.color; color.a = this.guiTexture.color.a - 0.004f; this.guiTexture.color = color;
            yield return null;
        }

        SendMessage("hide");
    }
}
