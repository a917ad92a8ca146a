/*
 * Makes this GUI texture a touch button with the same rule as the first-zoom button: the touch
 * must begin, stay and end on it. A counted tap sends changeZoomTexture to button_Zoom and zoom -1
 * to the camera, then moves this texture down out of view. Nothing waits on the one-second yield,
 * so taps work as soon as Update runs.
 */
using UnityEngine;
using System.Collections;

public class guiForMouseDisable: MonoBehaviour {

    private Camera myCamera;
    private bool flagWasPressed;
    private bool zoomOUT;
    private GameObject buttonZoom;
    public guiForMouseDisable()
    {
        zoomOUT = true;
    }

    public IEnumerator  Start () {
        myCamera = GameObject.Find("camera_Main").camera;

        this.buttonZoom = GameObject.Find("button_Zoom");
        
        
        yield return new WaitForSeconds(1);
    }

    public void  Update () {
        if(Input.touchCount > 0)
        {
            // The camera lookup runs before Start's yield, so it is set before the first Update
            // tests touches.
            if(Input.GetTouch(0).phase == TouchPhase.Began)
                if(this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera))
                {
                    flagWasPressed = true;
                    return;
                }

            // Moving outside the texture cancels the press.
            if(Input.GetTouch(0).phase == TouchPhase.Moved)
            if(!this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera))
            {
                flagWasPressed = false;
                return;
            }

            // Only a release on the texture after a press that began there triggers the zoom.
            if(Input.GetTouch(0).phase == TouchPhase.Ended)
            if(this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera) && flagWasPressed)
            {
                flagWasPressed = false;

                buttonZoom.SendMessage("changeZoomTexture");
                myCamera.SendMessage("zoom",-1);
                hide();
                return;
            }

            // A cancelled touch clears the press so it can't complete later.
            if(Input.GetTouch(0).phase == TouchPhase.Canceled)
                flagWasPressed = false;
        }
    }

    public void  hide () {
    
        // Hide moves y to -5 and show brings it back to 0.5.
        Vector3 position = this.transform.position; position.y = -5; this.transform.position = position;
      
    }

    public void  show () {
        Vector3 position = this.transform.position; position.y = 0.5f; this.transform.position = position;
    }
}
