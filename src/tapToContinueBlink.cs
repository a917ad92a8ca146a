using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class tapToContinueBlink : MonoBehaviour
{
    /// <summary>
    /// Fades alpha up and down in steps of 0.05 per frame, about 20 frames each way, and loops for
    /// the object's whole life.
    /// </summary>
    public virtual IEnumerator Start()
    {
        while (true)
        {
            // Alpha can overshoot slightly past 1 or below 0 before each loop exits.
            while (guiTexture.color.a < 1)
            {
                float a = guiTexture.color.a + 0.05f;
                Color g = guiTexture.color;
                g.a = a;
                guiTexture.color = g;
                yield return null;
            }
            while (guiTexture.color.a > 0)
            {
                float a2 = guiTexture.color.a - 0.05f;
                Color g2 = guiTexture.color;
                g2.a = a2;
                guiTexture.color = g2;
                yield return null;
            }
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
