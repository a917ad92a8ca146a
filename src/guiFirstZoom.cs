/*
 * Acts as a touch button over this GUI texture. A tap counts only if the first touch begins on the
 * texture, doesn't slide off it, and ends on it. Start finds the main camera and buttons by name,
 * then waits one second before setting start; a counted tap before then does nothing. After that,
 * a tap enables the zoom button's inputTouchGameButtons component, sends zoom -1 to the camera,
 * moves this texture off screen, and shows the tap-and-hold hint if one exists.
 */
using UnityEngine;
using System.Collections;

public class guiFirstZoom: MonoBehaviour {

    private bool start;
    private Camera myCamera;
    private bool flagWasPressed;
    private bool zoomOUT;
    private GameObject buttonRestart;
    private GameObject buttonExit;
    private GameObject buttonZoom;
    private GameObject buttonSound;
    private GameObject tapHereLvl1;
    public guiFirstZoom()
    {
        zoomOUT = true;
    }

    public IEnumerator  Start () {

        // The camera is needed by HitTest to map touch positions onto this texture.
        myCamera = GameObject.Find("camera_Main").camera;

        this.buttonRestart = GameObject.Find("button_Restart");
        this.buttonExit = GameObject.Find("button_Exit");
        this.buttonZoom = GameObject.Find("button_Zoom");
        this.buttonSound = GameObject.Find("button_Sound(Clone)");

        // The hint object is optional; when it is absent, tapHereLvl1 stays null and the later
        // checks skip it.
        if(GameObject.Find("tapAndHold"))
            this.tapHereLvl1 = GameObject.Find("tapAndHold");

        yield return new WaitForSeconds(1);
        start = true;
    }

    public void  Update () {
        if(Input.touchCount > 0)
        {
            // Returning here keeps the same frame from reaching the Ended check.
            if(Input.GetTouch(0).phase == TouchPhase.Began)
                if(this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera))
                {
                    flagWasPressed = true;
                    return;
                }

            // Sliding off the texture drops the press, so a later release on it won't count.
            if(Input.GetTouch(0).phase == TouchPhase.Moved)
                if(!this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera))
                {
                    flagWasPressed = false;
                    return;
                }

            if(Input.GetTouch(0).phase == TouchPhase.Ended)
                if(this.guiTexture.HitTest(Input.GetTouch(0).position, myCamera) && flagWasPressed)
                {
                    flagWasPressed = false;

                    // start is false during the first second, so an early tap only clears the
                    // press.
                    if(start)
                    {
                        ((inputTouchGameButtons)(buttonZoom.GetComponent(typeof(inputTouchGameButtons)))).enabled = true;
                        myCamera.SendMessage("zoom",-1);
                        hide();

                        if(tapHereLvl1)
                            tapHereLvl1.SendMessage("show");

                        if(tapHereLvl1)
                            tapHereLvl1.SendMessage("setFlagStart");
                    }

                    return;
                }

            if(Input.GetTouch(0).phase == TouchPhase.Canceled)
                flagWasPressed = false;
        }
    }

    public void  hide () {
        // x -5 is outside the 0 to 1 viewport range, so the texture is off screen; show's 0.5
        // centers it horizontally.
        Vector3 position = this.transform.position; position.x = -5; this.transform.position = position;
      
    }

    public void  show () {
        Vector3 position = this.transform.position; position.x = 0.5f; this.transform.position = position;
    }
}
