using UnityEngine;
using System.Collections;

public class finishWhite: MonoBehaviour {

    /// <summary>
    /// White overlay that starts clear. It fades in before the finish scene loads, or flashes
    /// during the tutorial.
    /// </summary>
    public void  Start () {
        float FadeIn = 0;
        Color color = this.guiTexture.color; color.a = FadeIn; this.guiTexture.color = color;
    }

    public IEnumerator  fadeIn () {

        while(this.guiTexture.color.a < 1)
        {
            // About 250 frames to reach full white before "FINISH" loads.
            float tmpVal = this.guiTexture.color.a + 0.004f;
            Color _tmpVar = this.guiTexture.color; _tmpVar.a = tmpVal; this.guiTexture.color = _tmpVar;
            yield return null;
        }
        Application.LoadLevel("FINISH");
    }

    public IEnumerator  fadeInTutorial () {

        // Goes up to white at 0.01 per frame, then back down to clear, about 100 frames each way.
        while(this.guiTexture.color.a < 1)
        {
            float tmpVal = this.guiTexture.color.a + 0.01f;
            Color _tmpVar = this.guiTexture.color; _tmpVar.a = tmpVal; this.guiTexture.color = _tmpVar;
            yield return null;
        }
        while(this.guiTexture.color.a > 0)
        {
            float tmpVal = this.guiTexture.color.a - 0.01f;
            Color _tmpVar = this.guiTexture.color; _tmpVar.a = tmpVal; this.guiTexture.color = _tmpVar;
            yield return null;
        }
    }

    public IEnumerator  fadeOutTutorial () {

        while(this.guiTexture.color.a > 0)
        {
            float tmpVal = this.guiTexture.color.a - 0.008f;
            Color _tmpVar = this.guiTexture.color; _tmpVar.a = tmpVal; this.guiTexture.color = _tmpVar;
            yield return null;
        }
    }
}
