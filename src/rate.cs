/*
 * Opens an external web page chosen by the object's name: the game's store listing for buttonRate
 * or a list of other games for buttonMoreGames; any other name opens nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class rate : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void onClick()
    {
        if (gameObject.name == "buttonRate")
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.TheBallStoryFreeNoIAB");
        if (gameObject.name == "buttonMoreGames")
            Application.OpenURL("http://list.mobappbox.com/android?language=en&tag=mobappbox");
    }

    public virtual void Main()
    {
    }
}
