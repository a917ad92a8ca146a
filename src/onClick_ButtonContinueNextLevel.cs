/*
 * Handles the continue button after a level and the ad screens that pass through it. Start calls
 * onClick at once in any of the four ad scenes, so those screens move on without a tap. onClick
 * either holds level 22 behind a full-save check or shows a loading overlay and loads the next
 * scene chosen by the two ad-screen flags.
 */
using System;
using UnityEngine;

[Serializable]
public class onClick_ButtonContinueNextLevel : MonoBehaviour
{
    public GUITexture GUIBG;

    public GUITexture Loading;

    public bool thisIsAdScreenInLvl = false;

    public bool thisIsAdScreenOnExit = false;

    private GameObject md;

    private mdManager mdScript;

    public virtual void Start()
    {
        md = GameObject.Find("mdManager");
        mdScript = (mdManager)md.GetComponent("mdManager");
        if (Application.loadedLevelName == "ad_large" || Application.loadedLevelName == "ad_small" || Application.loadedLevelName == "ad_Exit_large" || Application.loadedLevelName == "ad_Exit_small")
            onClick();

    }

    public virtual void onClick()
    {
        // Level 22 opens only when TotallySaved reaches 210, the score for gold on all 21 levels
        // (21 x 10); ad screens skip this check.
        if (PlayerPrefs.GetInt("LEVEL") + 1 == 22 && !thisIsAdScreenInLvl && !thisIsAdScreenOnExit)
        {
            totallySaved();
            if (PlayerPrefs.GetInt("TotallySaved") != 210)
            {
                Application.LoadLevel("dialog22Lvl");
                return;
            }
        }
        // Marks the level about to load as loading for the first time, e.g. LEVEL 3 sets
        // lvl4FirstLoad to 1.
        PlayerPrefs.SetInt("lvl" + (PlayerPrefs.GetInt("LEVEL") + 1) + "FirstLoad", 1);
        GUITexture background = (GUITexture)UnityEngine.Object.Instantiate(GUIBG);
        background.transform.position = new Vector3(background.transform.position.x, background.transform.position.y, 10);
        UnityEngine.Object.Instantiate(Loading);
        if (thisIsAdScreenInLvl)
        {
            if (GameObject.Find("MobclixAndroidBanner"))
                GameObject.Find("MobclixAndroidBanner").SendMessage("destroyBannerOnExit");
            Application.LoadLevel("UPGRADES_InLevel");
        }
        else if (thisIsAdScreenOnExit)
        {
            if (GameObject.Find("MobclixAndroidBanner"))
                GameObject.Find("MobclixAndroidBanner").SendMessage("destroyBannerOnExit");
            Application.LoadLevel("allLevels");
        }
        else
            Application.LoadLevel("scene" + (PlayerPrefs.GetInt("LEVEL") + 1) + "g");
    }

    /// <summary>
    /// Sums 5 for bronze, 8 for silver and 10 for gold over levels 1 to 21, with any other status
    /// adding 0; e.g. twenty golds and one silver give 208.
    /// </summary>
    public virtual void totallySaved()
    {
        int added = 0;
        int total = 0;
        for (int i = 1; i <= 21; i++)
        {
            if (PlayerPrefs.GetString("lvl" + i + "Status") == "bronze")
                added = 5;
            else if (PlayerPrefs.GetString("lvl" + i + "Status") == "silver")
                added = 8;
            else if (PlayerPrefs.GetString("lvl" + i + "Status") == "gold")
                added = 10;
            total += added;
            added = 0;
        }
        PlayerPrefs.SetInt("TotallySaved", total);
    }
    public virtual void Main()
    {
    }
}
