/*
 * Forwards mouse enter on this label to the object named "b" plus buttonNumber, for example "b7".
 */
using UnityEngine;

public class guiLabelHover: MonoBehaviour {

    public string buttonNumber;

    public guiLabelHover()
    {
        buttonNumber = string.Empty;
    }

    public void  OnMouseEnter () {
        GameObject.Find("b"+buttonNumber).SendMessage("OnMouseEnter");
    }
}
