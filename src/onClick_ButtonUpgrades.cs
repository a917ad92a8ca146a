/*
 * Loads the UPGRADES scene when onClick is invoked on this button.
 */
using System;
using UnityEngine;

[Serializable]
public class onClick_ButtonUpgrades : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void onClick()
    {
        Application.LoadLevel("UPGRADES");
    }

    public virtual void Main()
    {
    }
}
