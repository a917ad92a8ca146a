using UnityEngine;

public class finishRes: MonoBehaviour {

    public void  Start () {
        // On screens narrower than 640 pixels the position and size are scaled by 0.66. Each field
        // is read again after the previous one is written back.
        if(Screen.width < 640)
        {
            //width
            float tmpVal = this.guiTexture.pixelInset.width * 0.66f;
            Rect _tmpVar = this.guiTexture.pixelInset;
            _tmpVar.width = tmpVal;
            this.guiTexture.pixelInset = _tmpVar;
            
            //height
            tmpVal = this.guiTexture.pixelInset.height * 0.66f;
            _tmpVar = this.guiTexture.pixelInset;
            _tmpVar.height = tmpVal;
            this.guiTexture.pixelInset = _tmpVar;
            
            //x
            tmpVal = this.guiTexture.pixelInset.x * 0.66f;
            _tmpVar = this.guiTexture.pixelInset;
            _tmpVar.x = tmpVal;
            this.guiTexture.pixelInset = _tmpVar;
                    
            //y
            tmpVal = this.guiTexture.pixelInset.y * 0.66f;
            _tmpVar = this.guiTexture.pixelInset;
            _tmpVar.y = tmpVal;
            this.guiTexture.pixelInset = _tmpVar;
        }
    }

    public void  Update () {
    
    }
}
