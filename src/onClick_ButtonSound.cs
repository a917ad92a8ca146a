/*
 * Toggles sound with a touch button that acts like a standard press: only a touch that begins and
 * ends on the button flips the setting. Start reads SOUND_ON, where 0 means off and any other
 * value means on, and picks the matching texture. Update follows the first touch each frame,
 * highlighting on press and un-highlighting when dragged off; on release it saves SOUND_ON and
 * stops or plays the object named BGMusic.
 */
using System;
using UnityEngine;

[Serializable]
public class onClick_ButtonSound : MonoBehaviour
{
    public Texture2D buttonON_T;

    public Texture2D buttonON_TH;

    public Texture2D buttonOFF_T;

    public Texture2D buttonOFF_TH;

    private Camera myCamera;

    /// <summary>
    /// Set by a press that began on the button and cleared by drag-off, cancel or release; a
    /// release counts only while it is set, so a touch that starts elsewhere and ends here does
    /// nothing.
    /// </summary>
    private bool flagWasPressed;

    /// <summary>
    /// Mirrors SOUND_ON and decides which texture pair, on or off, is shown.
    /// </summary>
    private bool soundIsOn = true;

    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("SOUND_ON") == 0)
        {
            guiTexture.texture = buttonOFF_T;
            soundIsOn = false;
        }
        else
        {
            guiTexture.texture = buttonON_T;
            soundIsOn = true;
        }
        myCamera = GameObject.Find("camera_Main").camera;
    }

    public virtual void Update()
    {
        // Only touch 0 is examined, and each check tests its current phase, so at most one branch
        // acts per frame.
        if (Input.touchCount > 0)
        {
            if (soundIsOn)
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                    if (guiTexture.HitTest(Input.GetTouch(0).position, myCamera))
                    {
                        flagWasPressed = true;
                        guiTexture.texture = buttonON_TH;
                    }
            if (!soundIsOn)
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                    if (guiTexture.HitTest(Input.GetTouch(0).position, myCamera))
                    {
                        flagWasPressed = true;
                        guiTexture.texture = buttonOFF_TH;
                        return;
                    }
            // Dragging off the button drops the press and restores the normal texture, so lifting
            // the finger later will not toggle.
            if (soundIsOn)
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    if (!guiTexture.HitTest(Input.GetTouch(0).position, myCamera))
                    {
                        flagWasPressed = false;
                        guiTexture.texture = buttonON_T;
                        return;
                    }
            if (!soundIsOn)
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    if (!guiTexture.HitTest(Input.GetTouch(0).position, myCamera))
                    {
                        flagWasPressed = false;
                        guiTexture.texture = buttonOFF_T;
                        return;
                    }
            // Release on the button after a valid press: flip the state, save 0 or 1 to SOUND_ON
            // and stop or restart the background music.
            if (soundIsOn)
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    if (guiTexture.HitTest(Input.GetTouch(0).position, myCamera) && flagWasPressed)
                    {
                        soundIsOn = !soundIsOn;
                        flagWasPressed = false;
                        guiTexture.texture = buttonOFF_T;
                        PlayerPrefs.SetInt("SOUND_ON", 0);
                        GameObject.Find("BGMusic").audio.Stop();
                        return;
                    }
            if (!soundIsOn)
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    if (guiTexture.HitTest(Input.GetTouch(0).position, myCamera) && flagWasPressed)
                    {
                        soundIsOn = !soundIsOn;
                        flagWasPressed = false;
                        guiTexture.texture = buttonON_T;
                        PlayerPrefs.SetInt("SOUND_ON", 1);
                        GameObject.Find("BGMusic").audio.Play();
                        return;
                    }
            if (soundIsOn)
                if (Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    flagWasPressed = false;
                    guiTexture.texture = buttonON_T;
                    return;
                }
            if (!soundIsOn)
                if (Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    flagWasPressed = false;
                    guiTexture.texture = buttonOFF_T;
                }
        }
    }

    public virtual void Main()
    {
    }
}
