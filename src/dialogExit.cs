/*
 * Start makes the exit dialog transparent and sends hide. fadeOut sends show, sets alpha to 0.6,
 * lowers it by 0.004 per frame (about 150 frames), and then sends hide again.
 */
using UnityEngine;
using System.Collections;

public class dialogExit: MonoBehaviour {

    public void  Start () {
        Color color = this.guiTexture.color; color.a = 0; this.guiTexture.color = color;
        
        SendMessage("hide");
    }

    public IEnumerator  fadeOut () {
        SendMessage("show");
        
        Color color = this.guiTexture.color; color.a = 0.6f; this.guiTexture.color = color;
        
        while(this.guiTexture.color.a > 0)
        {
            color = this.guiTexture.color; color.a = this.guiTexture.color.a - 0.004f; this.guiTexture.color = color;
            yield return null;
        }

        SendMessage("hide");
    }
}
