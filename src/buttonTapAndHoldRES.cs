using UnityEngine;

public class buttonTapAndHoldRES: MonoBehaviour {

    public void  Start () {
        // On screens narrower than 640 pixels the button is set to a fixed 102 by 102 inset.
        if(Screen.width < 640)
        {
            //height
            int tmpVal = 102;
            Rect _tmpVar = this.guiTexture.pixelInset;
            _tmpVar.height = tmpVal;
            this.guiTexture.pixelInset = _tmpVar;
            
            //width
            tmpVal = 102;
            _tmpVar = this.guiTexture.pixelInset;
            _tmpVar.width = tmpVal;
            this.guiTexture.pixelInset = _tmpVar;
        }
    }

    public void  Update () {
	
    }
}
