/*
 * Picks the star texture from the saved ATTEMPTS count on Start and again when redrawStar is
 * called. Two or fewer attempts give gold, 3 to 5 give silver, and more than 5 give bronze; these
 * ranges cover every integer, so one texture is always set.
 */
using UnityEngine;

public class guiStarTexture: MonoBehaviour {

    public Texture2D starTexGold;
    public Texture2D starTexSilver;
    public Texture2D starTexBronze;

    public void  Start () {
        if(PlayerPrefs.GetInt("ATTEMPTS") <= 2)
            this.guiTexture.texture = starTexGold;
        else
            if(PlayerPrefs.GetInt("ATTEMPTS") > 2 && PlayerPrefs.GetInt("ATTEMPTS") <= 5)
            this.guiTexture.texture = starTexSilver;
        else
            if(PlayerPrefs.GetInt("ATTEMPTS") > 5)
            this.guiTexture.texture = starTexBronze;
    }

    /// <summary>
    /// Reads ATTEMPTS again so an updated count changes the star; for example, 4 attempts gives
    /// silver and 6 gives bronze.
    /// </summary>
    public void  redrawStar () {
        if(PlayerPrefs.GetInt("ATTEMPTS") <= 2)
            this.guiTexture.texture = starTexGold;
        else
            if(PlayerPrefs.GetInt("ATTEMPTS") > 2 && PlayerPrefs.GetInt("ATTEMPTS") <= 5)
            this.guiTexture.texture = starTexSilver;
        else
            if(PlayerPrefs.GetInt("ATTEMPTS") > 5)
            this.guiTexture.texture = starTexBronze;
    }
}
