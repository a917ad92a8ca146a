/*
 * Records the medal won on the current level, read from the LEVEL preference, and keeps the POINTS
 * total in step with it. setLvlStatus chooses between an upgrade, a first completion and no
 * change; setPoints awards points only on the first-completion path.
 */
using System;
using UnityEngine;

[Serializable]
public class SAVE : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void setLvlStatus(string medalArg)
    {
        int currentLvl = PlayerPrefs.GetInt("LEVEL");
        string prevStatus = PlayerPrefs.GetString("lvl" + currentLvl + "Status");
        // Upgrade path: a bronze or silver level moves up only to a different, non-bronze medal,
        // and POINTS grows by the gap between setPoints values, e.g. bronze to gold adds 3 minus 1
        // = 2.
        if (prevStatus == "bronze" || prevStatus == "silver")
            if (prevStatus != medalArg && medalArg != "bronze")
            {
                PlayerPrefs.SetString("lvl" + currentLvl + "Status", medalArg);
                if (medalArg == "silver" && prevStatus == "bronze")
                    PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") + 1);
                else if (medalArg == "gold" && prevStatus == "bronze")
                    PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") + 2);
                else if (medalArg == "gold" && prevStatus == "silver")
                    PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") + 1);
                return;
            }
        // Same medal, already gold, or silver to bronze: nothing is saved and the main camera is
        // told; any status other than these and available changes nothing.
        if (prevStatus == medalArg || prevStatus == "gold" || (prevStatus == "silver" && medalArg == "bronze"))
            GameObject.Find("camera_Main").SendMessage("setFlagMedalHasNotChanged");
        else if (prevStatus == "available")
        {
            // The status must be written before setPoints, which reads it back to choose 3, 2 or 1
            // points; the next level is then unlocked.
            PlayerPrefs.SetString("lvl" + currentLvl + "Status", medalArg);
            setPoints();
            PlayerPrefs.SetString("lvl" + (currentLvl + 1) + "Status", "available");
        }
    }

    public virtual void setPoints()
    {
        if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "gold")
            PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") + 3);
        if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "silver")
            PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") + 2);
        if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "bronze")
            PlayerPrefs.SetInt("POINTS", PlayerPrefs.GetInt("POINTS") + 1);
    }

    public virtual void Main()
    {
    }
}
