/*
 * On screens narrower than 640 pixels, Start sets this GUI texture's inset to 102 by 102 while
 * keeping its x and y; Update does nothing.
 */
using UnityEngine;

public class buttonTapAndHoldRES: MonoBehaviour {

    public void  Start () {
        if(Screen.width < 640)
        {
            //height
            Rect pixelInset = this.guiTexture.pixelInset;
            pixelInset.height = 102;
            this.guiTexture.pixelInset = pixelInset;
            
            //width
            pixelInset = this.guiTexture.pixelInset;
            pixelInset.width = 102;
            this.guiTexture.pixelInset = pixelInset;
        }
    }

    public void  Update () {
	
    }
}
