/*
 * Blinks a GUI texture forever: Start runs as a coroutine that raises alpha by 0.05 each frame
 * until it reaches 1, then lowers it until 0, taking about 20 frames each way.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class tapToContinueBlink : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        while (true)
        {
            while (guiTexture.color.a < 1)
            {
                Color color = guiTexture.color;
                color.a = guiTexture.color.a + 0.05f;
                guiTexture.color = color;
                yield return null;
            }
            while (guiTexture.color.a > 0)
            {
                Color color = guiTexture.color;
                color.a = guiTexture.color.a - 0.05f;
                guiTexture.color = color;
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
