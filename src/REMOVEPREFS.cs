/*
 * Deletes all saved player preferences when its object starts, then sets the static purchase
 * marker on mdManager, which is not held in the preferences and so is not erased.
 */
using System;
using UnityEngine;

[Serializable]
public class REMOVEPREFS : MonoBehaviour
{
    private GameObject md;

    private mdManager mdScript;

    public virtual void Start()
    {
        md = GameObject.Find("mdManager");
        mdScript = (mdManager)md.GetComponent("mdManager");
        PlayerPrefs.DeleteAll();
        mdManager.BOUGHT = "bought100";
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
