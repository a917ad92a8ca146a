/*
 * Confirms or cancels starting over: buttonYes sends INITIATENEWGAME to this object and loads the
 * story, while any other object name shows a background at depth 10 with the loading overlay and
 * returns to START.
 */
using System;
using UnityEngine;

[Serializable]
public class onClick_ButtonYesNo : MonoBehaviour
{
    public GUITexture GUIBG;

    public GUITexture Loading;

    public virtual void Start()
    {
    }

    public virtual void onClick()
    {
        if (gameObject.name == "buttonYes")
        {
            SendMessage("INITIATENEWGAME");
            Application.LoadLevel("story");
        }
        else
        {
            GUITexture background = (GUITexture)UnityEngine.Object.Instantiate(GUIBG);
            background.transform.position = new Vector3(background.transform.position.x, background.transform.position.y, 10);
            UnityEngine.Object.Instantiate(Loading);
            Application.LoadLevel("START");
        }
    }

    public virtual void Main()
    {
    }
}
