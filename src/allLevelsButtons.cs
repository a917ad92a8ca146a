using UnityEngine;

/// <summary>
/// Level-select button: reads the level's saved status and builds its number overlay and any medal
/// overlay at Start.
/// </summary>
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
        // Status is one of "unavailable", "gold", "silver", "bronze", or whatever else was saved;
        // any value but "unavailable" counts as playable.
        status = PlayerPrefs.GetString("lvl" + num + "Status");

        GUITexture butNumTmp = null;

        if(status == "unavailable")
        {	    
            //Number
            butNumTmp = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
            butNumTmp.texture = (Texture)Resources.Load("" + num);
            butNumTmp.guiTexture.pixelInset = this.guiTexture.pixelInset;
            // Overlays go to z = 2 so they draw above the button itself.
            int tmpvalz = 2; var _tmpvarz = butNumTmp.transform.position; _tmpvarz.z = tmpvalz; butNumTmp.transform.position = _tmpvarz;
            // The number on a locked level is drawn at alpha 0.1, nearly hidden.
            float tmpvala = 0.1F; Color _tmpvara = butNumTmp.color; _tmpvara.a = tmpvala; butNumTmp.color = _tmpvara;
            this.guiTexture.texture = butUnavailable;
        }
        else
        {
            GUITexture medal = null;
            //Number
            butNumTmp = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
            butNumTmp.texture = (Texture)Resources.Load("" + num);
            int tmpValx = 2; var _tmpVarX = butNumTmp.transform.position; _tmpVarX.z = tmpValx; butNumTmp.transform.position = _tmpVarX;
            butNumTmp.guiTexture.pixelInset = this.guiTexture.pixelInset;
            this.guiTexture.texture = butAvailable;

            // Level 22 never gets a medal overlay; it is the last level and only checks the gold
            // total.
            if(num == 22)
                return;

            if(status == "gold")
            {	
                medal = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
                medal.texture = (Texture)Resources.Load("gold");
                int tmpValy = 2; var _tmpVarY = medal.transform.position; _tmpVarY.z = tmpValy; medal.transform.position = _tmpVarY;
                medal.guiTexture.pixelInset = this.guiTexture.pixelInset;
            }
            if(status == "silver")
            {	
                medal = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
                medal.texture = (Texture)Resources.Load("silver");
                int tmpValz = 2; var _tmpVarz = medal.transform.position; _tmpVarz.z = tmpValz; medal.transform.position = _tmpVarz;
                medal.guiTexture.pixelInset = this.guiTexture.pixelInset;
            }
            if(status == "bronze")
            {	
                medal = (GUITexture)Instantiate(butNum, transform.position, Quaternion.identity);
                medal.texture = (Texture)Resources.Load("bronze");
                int tmpVala = 2; var _tmpVara = medal.transform.position; _tmpVara.z = tmpVala; medal.transform.position = _tmpVara;
                medal.guiTexture.pixelInset = this.guiTexture.pixelInset;
            }
        }
    }

    /// <summary>
    /// Hover swaps the texture only on playable buttons; locked buttons keep their locked look.
    /// </summary>
    public void  OnMouseEnter () {
        if(status != "unavailable")
            this.guiTexture.texture = butAvailableHover;
    }

    public void  OnMouseExit () {
        if(status != "unavailable")
            this.guiTexture.texture = butAvailable;
    }

    public void  OnMouseDown () {
        GUITexture gUIBGTmp = null;

        // Taps on locked levels do nothing.
        if(status != "unavailable")
        {	
            if(this.num == 22)
            {
                // The total is recomputed on every tap, so it always reflects the current
                // statuses.
                totallySaved();

                // 210 is 21 levels times 10 points for gold, so level 22 opens only when every
                // earlier level is gold.
                if(PlayerPrefs.GetInt("TotallySaved") != 210)
                {
                    SendMessage("drawWarning");
                }
                else
                {
                    PlayerPrefs.SetInt("lvl" + num + "FirstLoad", 1);
                    // The background goes to z = 10 so it covers the whole menu while the scene
                    // loads.
                    gUIBGTmp = (GUITexture)Instantiate(GUIBG);
                    int tmpvalz = 10; var _tmpvarz = gUIBGTmp.transform.position; _tmpvarz.z = tmpvalz; gUIBGTmp.transform.position = _tmpvarz;
                    Instantiate(Loading);
                    // Scene names follow the pattern "scene" + level + "g", so a level 5 button
                    // loads "scene5g".
                    Application.LoadLevel("scene" + num + "g");
                }
            }
            else
            {
                PlayerPrefs.SetInt("lvl" + num + "FirstLoad", 1);
                gUIBGTmp = (GUITexture)Instantiate(GUIBG);
                int tmpvalz = 10; var _tmpvarz = gUIBGTmp.transform.position; _tmpvarz.z = tmpvalz; gUIBGTmp.transform.position = _tmpvarz;
                Instantiate(Loading);
                Application.LoadLevel("scene" + num + "g");
            }
        }
    }

    /// <summary>
    /// Adds up medal points for levels 1 to 21: bronze 5, silver 8, gold 10, anything else 0. The
    /// sum is stored under "TotallySaved".
    /// </summary>
    public void  totallySaved () {
      
        int attempts = 0;
        int TotallySaved = 0;

        for(int i=1;i<=21;i++)
        {		
            if(PlayerPrefs.GetString("lvl"+i+"Status") == "bronze")
                attempts = 5;
            else if(PlayerPrefs.GetString("lvl"+i+"Status") == "silver")
                attempts = 8;
            else if(PlayerPrefs.GetString("lvl"+i+"Status") == "gold")
                attempts = 10;

            TotallySaved += attempts;
            // Reset for each level so a level with no medal doesn't reuse the previous level's
            // points.
            attempts = 0;
        }
      
        PlayerPrefs.SetInt("TotallySaved",TotallySaved);
    }
}
