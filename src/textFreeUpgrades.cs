/*
 * At start, swaps this renderer's main texture for the assigned one when either the static Speed
 * or Slow upgrade count on mdManager is below 1.
 */
using System;
using UnityEngine;

[Serializable]
public class textFreeUpgrades : MonoBehaviour
{
    public Texture2D texture;

    private GameObject md;

    private mdManager mdScript;

    public virtual void Start()
    {
        md = GameObject.Find("mdManager");
        mdScript = (mdManager)md.GetComponent("mdManager");
        if (mdManager.UPGRADE_Speed < 1 || mdManager.UPGRADE_Slow < 1)
            renderer.material.mainTexture = texture;
    }

    public virtual void Main()
    {
    }
}
