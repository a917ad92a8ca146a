/*
 * Turns a GUI texture into one level-select button whose look and click depend on the level's
 * saved status string. Start reads the status once, sets the locked or available background, and
 * spawns a copy of the number overlay, plus a medal overlay for gold, silver or bronze (except
 * level 22). The mouse handlers only act when the status isn't "unavailable": hover swaps the
 * background, and a click loads the level's scene. For level 22 a click first recomputes the medal
 * total of levels 1 to 21 and only loads when it reaches 210.
 */
using UnityEngine;

public class allLevelsButtons: MonoBehaviour {

    public int num;

    public Texture2D butUnavailable;
    public Texture2D butAvailable;
    public Texture2D butAvailableHover;

    public GUITexture butNum;
    private string status;

    public GUITexture GUIBG;
    public GUITexture Loading;

    public void  Start () {
        // The key is built from the level number, e.g. num 3 reads "lvl3Status"; any value other
        // than "unavailable" is treated as playable.
        status = PlayerPrefs.GetString("lvl" + num + "Status");

        if(status == "unavailable")
        {	    
            //Number
            GUITexture butNumTmp = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
            // The overlay texture is loaded from Resources by the bare level number, e.g. num 7
            // loads "7".
            butNumTmp.texture = (Texture)Resources.Load("" + num);
            butNumTmp.guiTexture.pixelInset = this.guiTexture.pixelInset;
            // Raising the overlay's z to 2 layers it in front of the button texture.
            Vector3 position = butNumTmp.transform.position; position.z = 2; butNumTmp.transform.position = position;
            // An alpha of 0.1 leaves the number of a locked level barely visible.
            Color color = butNumTmp.color; color.a = 0.1F; butNumTmp.color = color;
            this.guiTexture.texture = butUnavailable;
        }
        else
        {
            //Number
            GUITexture butNumTmp = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
            butNumTmp.texture = (Texture)Resources.Load("" + num);
            Vector3 position = butNumTmp.transform.position; position.z = 2; butNumTmp.transform.position = position;
            butNumTmp.guiTexture.pixelInset = this.guiTexture.pixelInset;
            this.guiTexture.texture = butAvailable;

            // Level 22 gets its number but never a medal overlay.
            if(num == 22)
                return;

            // Each medal is another copy of the butNum prefab with its texture swapped, given the
            // same inset and z as the number.
            if(status == "gold")
            {	
                GUITexture medal = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
                medal.texture = (Texture)Resources.Load("gold");
                Vector3 medalPosition = medal.transform.position; medalPosition.z = 2; medal.transform.position = medalPosition;
                medal.guiTexture.pixelInset = this.guiTexture.pixelInset;
            }
            if(status == "silver")
            {	
                GUITexture medal = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
                medal.texture = (Texture)Resources.Load("silver");
                Vector3 medalPosition = medal.transform.position; medalPosition.z = 2; medal.transform.position = medalPosition;
                medal.guiTexture.pixelInset = this.guiTexture.pixelInset;
            }
            if(status == "bronze")
            {	
                GUITexture medal = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
                medal.texture = (Texture)Resources.Load("bronze");
                Vector3 medalPosition = medal.transform.position; medalPosition.z = 2; medal.transform.position = medalPosition;
                medal.guiTexture.pixelInset = this.guiTexture.pixelInset;
            }
        }
    }

    public void  OnMouseEnter () {
        if(status != "unavailable")
            this.guiTexture.texture = butAvailableHover;
    }

    public void  OnMouseExit () {
        if(status != "unavailable")
            this.guiTexture.texture = butAvailable;
    }

    public void  OnMouseDown () {
        if(status != "unavailable")
        {	
            if(this.num == 22)
            {
                totallySaved();

                // 210 is 21 levels times 10 gold points, so every earlier level must have gold;
                // e.g. 20 gold and one silver gives 208 and only the warning.
                if(PlayerPrefs.GetInt("TotallySaved") != 210)
                {
                    SendMessage("drawWarning");
                }
                else
                {
                    // The FirstLoad flag is saved before the scene change so the loaded level can
                    // read it.
                    PlayerPrefs.SetInt("lvl" + num + "FirstLoad", 1);
                    GUITexture background = (GUITexture)Instantiate(GUIBG);
                    // A z of 10 puts the background in front of the menu while the level loads.
                    Vector3 position = background.transform.position; position.z = 10; background.transform.position = position;
                    Instantiate(Loading);
                    // Scene names follow the level number, e.g. num 5 loads "scene5g".
                    Application.LoadLevel("scene" + num + "g");
                }
            }
            else
            {
                PlayerPrefs.SetInt("lvl" + num + "FirstLoad", 1);
                GUITexture background = (GUITexture)Instantiate(GUIBG);
                Vector3 position = background.transform.position; position.z = 10; background.transform.position = position;
                Instantiate(Loading);
                Application.LoadLevel("scene" + num + "g");
            }
        }
    }

    /// <summary>
    /// Scores levels 1 to 21 as bronze 5, silver 8, gold 10 and anything else 0, then saves the sum
    /// under "TotallySaved" for the click check to read.
    /// </summary>
    public void  totallySaved () {
      
        int value = 0;
        int total = 0;

        for(int i=1;i<=21;i++)
        {		
            if(PlayerPrefs.GetString("lvl"+i+"Status") == "bronze")
                value = 5;
            else if(PlayerPrefs.GetString("lvl"+i+"Status") == "silver")
                value = 8;
            else if(PlayerPrefs.GetString("lvl"+i+"Status") == "gold")
                value = 10;

            total += value;
            // Resetting makes a level without a medal add 0 instead of repeating the previous
            // level's points.
            value = 0;
        }
      
        PlayerPrefs.SetInt("TotallySaved",total);
    }
}
