/*
 * On screens narrower than 640 pixels, Start scales this GUI texture's inset width, height, x and
 * y by 0.66, so it shrinks toward its anchor point. For example, an inset 300 wide at x -150
 * becomes 198 wide at x -99.
 */
using UnityEngine;

public class finishRes: MonoBehaviour {

    public void  Start () {
        if(Screen.width < 640)
        {
            //width
            Rect pixelInset = this.guiTexture.pixelInset;
            // Rect is a struct, so each change goes into a copy that must be assigned back to
            // pixelInset.
            pixelInset.width = this.guiTexture.pixelInset.width * 0.66f;
            this.guiTexture.pixelInset = pixelInset;
            
            //height
            pixelInset = this.guiTexture.pixelInset;
            pixelInset.height = this.guiTexture.pixelInset.height * 0.66f;
            this.guiTexture.pixelInset = pixelInset;
            
            //x
            pixelInset = this.guiTexture.pixelInset;
            pixelInset.x = this.guiTexture.pixelInset.x * 0.66f;
            this.guiTexture.pixelInset = pixelInset;
                    
            //y
            pixelInset = this.guiTexture.pixelInset;
            pixelInset.y = this.guiTexture.pixelInset.y * 0.66f;
            this.guiTexture.pixelInset = pixelInset;
        }
    }

    public void  Update () {
    
    }
}
