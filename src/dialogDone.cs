/*
 * Start makes the dialog texture fully transparent and sends hide. fadeOut sets alpha to 0.6,
 * lowers it by 0.008 per frame (about 75 frames), and then sends hide.
 */
using UnityEngine;
using System.Collections;

public class dialogDone: MonoBehaviour {

    public void  Start () {
        Color color = this.guiTexture.color; color.a = 0; this.guiTexture.color = color;

        SendMessage("hide");
    }

    public IEnumerator  fadeOut () {
        Color color = this.guiTexture.color; color.a = 0.6f; this.guiTexture.color = color;

        while(this.guiTexture.color.a > 0)
        {
            color = this.guiTexture.color; color.a = this.guiTexture.color.a - 0.008f; this.guiTexture.color = color;
            yield return null;
        }

        SendMessage("hide");
    }
}
