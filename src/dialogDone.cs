using UnityEngine;
using System.Collections;

/// <summary>
/// Dialog that starts invisible and hidden, and fades out from alpha 0.6 when told to.
/// </summary>
public class dialogDone: MonoBehaviour {

    public void  Start () {
        float FadeOut = 0;
        Color color = this.guiTexture.color; color.a = FadeOut; this.guiTexture.color = color;

        SendMessage("hide");
    }

    public IEnumerator  fadeOut () {
        float AlphaFadeValue = 0.6f;

        Color color = this.guiTexture.color; color.a = AlphaFadeValue; this.guiTexture.color = color;

        while(this.guiTexture.color.a > 0)
        {
            // At 0.008 per frame the fade from 0.6 takes about 75 frames. Alpha may end slightly
            // below zero.
            float tmpVal = this.guiTexture.color.a - 0.008f;
            Color _tmpVar = this.guiTexture.color; _tmpVar.a = tmpVal; this.guiTexture.color = _tmpVar;
            yield return null;
        }

        SendMessage("hide");
    }
}
