using UnityEngine;
using System.Collections;

public class dialogExit: MonoBehaviour {

    public void  Start () {
        float FadeOut = 0;
        Color color = this.guiTexture.color; color.a = FadeOut; this.guiTexture.color = color;
        
        SendMessage("hide");
    }

    public IEnumerator  fadeOut () {
        // Shown first because Start hid it; without this the fade would run off screen.
        SendMessage("show");
        
        float AlphaFadeValue = 0.6f;
        
        Color color = this.guiTexture.color; color.a = AlphaFadeValue; this.guiTexture.color = color;
        
        while(this.guiTexture.color.a > 0)
        {
            // At 0.004 per frame the fade from 0.6 takes about 150 frames, twice as long as
            // dialogDone.
            float tmpVal = this.guiTexture.color.a - 0.004f;
            Color _tmpVar = this.guiTexture.color; _tmpVar.a = tmpVal; this.guiTexture.color = _tmpVar;
            yield return null;
        }

        SendMessage("hide");
    }
}
