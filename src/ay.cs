/*
 * Switches this object's layer by the main ball's x position: layer 0 once the ball is left of x
 * 15, back to its starting layer once the ball passes x 15 again, and layer 0 beyond x 352 on
 * level 21. changeLayerOnRespawn sets layer 8 or 0 one frame after it starts.
 */
using UnityEngine;
using System.Collections;

public class ay : MonoBehaviour {
    public bool getShadowOnRespawn = true;
    private GameObject ball;
    private bool flagMovedBack;
    private int initialLayerNum;
    private int lvlNum;

    public IEnumerator Start () {
        ball = GameObject.Find("ball_Main");
        initialLayerNum = gameObject.layer;

        // Until this frame passes, lvlNum is 0, so the level-21 rule stays off at first.
        yield return null;

        lvlNum = PlayerPrefs.GetInt("LEVEL");
    }
    
    public void Update () {
        if (ball.transform.position.x < 15 && !flagMovedBack) {
            gameObject.layer = 0;
            flagMovedBack = true;
        }
        else if (flagMovedBack) {
            if (ball.transform.position.x > 15) {
                flagMovedBack = false;
                gameObject.layer = initialLayerNum;
            }
        }
        
        if (lvlNum == 21) {
            if (ball.transform.position.x > 352)
                gameObject.layer = 0;
        }
    }
    
    public void changeLayer (int layerNum) {
        gameObject.layer = layerNum;
    }
    
    public IEnumerator changeLayerOnRespawn () {
        if (!getShadowOnRespawn) {
            yield return null;
            gameObject.layer = 8;
        } else {
            yield return null;
            gameObject.layer = 0;
        }
    }
}
