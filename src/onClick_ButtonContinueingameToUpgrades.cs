/*
 * Routes the in-game continue button: when the static AD flag on mdManager is 1 the ad scene
 * loads, and for any other value the in-level upgrades screen loads.
 */
using System;
using UnityEngine;

[Serializable]
public class onClick_ButtonContinueingameToUpgrades : MonoBehaviour
{
    private GameObject md;

    private mdManager mdScript;

    public virtual void Start()
    {
        md = GameObject.Find("mdManager");
        mdScript = (mdManager)md.GetComponent("mdManager");
    }

    public virtual void onClick()
    {
        if (mdManager.AD != 1)
            Application.LoadLevel("UPGRADES_InLevel");
        else if (mdManager.AD == 1)
            Application.LoadLevel("ad");
    }

    public virtual void Main()
    {
    }
}
