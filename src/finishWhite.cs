/*
 * Keeps a white GUI texture that starts transparent and provides coroutines that fade its alpha a
 * fixed step per frame. One fades in to opaque and then loads the FINISH scene; the tutorial pair
 * fade in and back out, or only out.
 */
using UnityEngine;
using System.Collections;

public class finishWhite: MonoBehaviour {

    public void  Start () {
        Color color = this.guiTexture.color; color.a = 0; this.guiTexture.color = color;
    }

    public IEnumerator  fadeIn () {

        // Starting from alpha 0, this takes about 250 frames before FINISH loads.
        while(this.guiTexture.color.a < 1)
        {
            Color color = this.guiTexture.color; color.a = this.guiTexture.color.a + 0.004f; this.guiTexture.color = color;
            yield return null;
        }
        Application.LoadLevel("FINISH");
    }

    /// <summary>
    /// Rising by 0.01 takes about 100 frames to reach opaque, and falling back takes about 100
    /// more.
    /// </summary>
    public IEnumerator  fadeInTutorial () {

        while(this.guiTexture.color.a < 1)
        {
            Color color = this.guiTexture.color; color.a = this.guiTexture.color.a + 0.01f; this.guiTexture.color = color;
            yield return null;
        }
        while(this.guiTexture.color.a > 0)
        {
            Color color = this.guiTexture.color; color.a = this.guiTexture.color.a - 0.01f; this.guiTexture.color = color;
            yield return null;
        }
    }

    public IEnumerator  fadeOutTutorial () {

        // Lowering by 0.008 takes about 125 frames from opaque to transparent.
        while(this.guiTexture.color.a > 0)
        {
            Color color = this.guiTexture.color; color.a = this.guiTexture.color.a - 0.008f; this.guiTexture.color = color;
            yield return null;
        }
    }
}
