/*
 * Shows one decimal digit of a number by loading the texture "digits" plus that digit from
 * Resources. digitNum counts from the right: 0 is the units digit and 1 the tens. The level digit
 * is set in Start from the saved LEVEL. The attempts, points and saved-friends digits wait until
 * setFlagSetGUIValues is called, and then the next Update runs setGUIValues exactly once.
 */
using UnityEngine;

public class guiCurrentLevel: MonoBehaviour {

    public int digitNum;
    private Texture2D digitTex;
    private string myString;
    private bool flagSetGUIValues;
    private bool flagOnce;
    private bool flagMedalHasNotChanged;

    public bool thisIsLevelDigit;
    public bool thisIsAttemptsDigit;
    public bool thisIsPointsDigit;
    public bool thisIsSavedFriendsDigit;

    /// <summary>
    /// thisIsLevelDigit defaults to true, and flagOnce lets setGUIValues run a single time.
    /// </summary>
    public guiCurrentLevel()
    {
        flagOnce = true;
        thisIsLevelDigit = true;
    }

    public void  Start () {
        if(thisIsLevelDigit)
            myString = ""+PlayerPrefs.GetInt("LEVEL");
    
        // For example, LEVEL 12 with digitNum 0 takes "2", and with digitNum 1 takes "1". A number
        // shorter than digitNum + 1 leaves the texture unchanged.
        if(thisIsLevelDigit && myString.Length > digitNum)
            this.guiTexture.texture = (Texture)Resources.Load("digits"+myString.Substring(myString.Length - (digitNum + 1),1));
    }

    public void  Update () {
        if(flagSetGUIValues && flagOnce)
        {
            flagOnce = false;
            setGUIValues();
        }
    }

    public void  setGUIValues () {

        // Points and saved-friends digits show the current level's medal value: bronze 5, silver
        // 8, gold 10. When the medal flag is set, they and the attempts digit show 0.
        if(!flagMedalHasNotChanged)
        {
            if(thisIsAttemptsDigit)
                myString = ""+PlayerPrefs.GetInt("ATTEMPTS");

            if(thisIsPointsDigit || thisIsSavedFriendsDigit)
            {
                if(PlayerPrefs.GetString("lvl"+PlayerPrefs.GetInt("LEVEL")+"Status") == "bronze")
                    myString = "5";
                if(PlayerPrefs.GetString("lvl"+PlayerPrefs.GetInt("LEVEL")+"Status") == "silver")
                    myString = "8";
                if(PlayerPrefs.GetString("lvl"+PlayerPrefs.GetInt("LEVEL")+"Status") == "gold")
                    myString = "10";
            }
        }
        else
            myString = "0";

        if(thisIsPointsDigit || thisIsAttemptsDigit || thisIsSavedFriendsDigit)
            if(myString.Length > digitNum)
                this.guiTexture.texture = (Texture)Resources.Load("digits"+myString.Substring(myString.Length - (digitNum + 1),1));
    }

    /// <summary>
    /// flagMedalHasNotChanged can only be switched on here, never off.
    /// </summary>
    public void  setFlagSetGUIValues ( bool flagMedalHasNotChangedArg  ) {

        if(flagMedalHasNotChangedArg)
            flagMedalHasNotChanged = true;

        flagSetGUIValues = true;
    }
}
