/*
 * Answers a yes/no prompt by object name: the object named buttonYES shows the loading overlay, a
 * lag tip and a background set to depth 10, then loads START; any other object quits the
 * application.
 */
using System;
using UnityEngine;

[Serializable]
public class onClick_ButtonLAGS : MonoBehaviour
{
    public GUITexture LagTip;

    public GUITexture Loading;

    public GUITexture GUIBG;

    public virtual void Start()
    {
    }

    public virtual void onClick()
    {
        if (gameObject.name == "buttonYES")
        {
            UnityEngine.Object.Instantiate(Loading);
            UnityEngine.Object.Instantiate(LagTip);
            GUITexture background = (GUITexture)UnityEngine.Object.Instantiate(GUIBG);
            background.transform.position = new Vector3(background.transform.position.x, background.transform.position.y, 10);
            Application.LoadLevel("START");
        }
        else
            Application.Quit();
    }

    public virtual void Main()
    {
    }
}
