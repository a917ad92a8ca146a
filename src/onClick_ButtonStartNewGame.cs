/*
 * On a first game (PLAYED not 1) sends INITIATENEWGAME to this object and loads the story;
 * otherwise loads the new-game dialog scene to ask for confirmation.
 */
using System;
using UnityEngine;

[Serializable]
public class onClick_ButtonStartNewGame : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void onClick()
    {
        if (PlayerPrefs.GetInt("PLAYED") != 1)
        {
            SendMessage("INITIATENEWGAME");
            Application.LoadLevel("story");
        }
        else
            Application.LoadLevel("dialogNewGame");
    }

    public virtual void Main()
    {
    }
}
