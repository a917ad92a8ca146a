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
        // Only "buttonYes" resets progress and starts the story. Any other name returns to START
        // behind a loading overlay.
        if (gameObject.name == "buttonYes")
        {
            SendMessage("INITIATENEWGAME");
            Application.LoadLevel("story");
        }
        else
        {
            GUITexture g = null;
            g = (GUITexture)UnityEngine.Object.Instantiate(GUIBG);
            g.transform.position = new Vector3(g.transform.position.x, g.transform.position.y, (int)10);
            UnityEngine.Object.Instantiate(Loading);
            Application.LoadLevel("START");
        }
    }

    public virtual void Main()
    {
    }
}
