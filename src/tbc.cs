using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class tbc : MonoBehaviour
{
    public GameObject ballEmperor;

    private bool calledFadeInOnce = false;

    /// <summary>
    /// Starts fully transparent so fadeIn can reveal it later.
    /// </summary>
    public virtual void Start()
    {
        int alpha = 0;
        Color cf = guiTexture.color;
        cf.a = alpha;
        guiTexture.color = cf;
    }

    public virtual void Update()
    {
        // Fires once, when ballEmperor's x drops below 200. calledFadeInOnce stops the coroutine
        // and "show" from repeating.
        if (!(ballEmperor.transform.position.x >= (int)200))
            if (!calledFadeInOnce)
            {
                StartCoroutine(fadeIn());
                SendMessage("show");
                calledFadeInOnce = true;
            }
    }

    public virtual IEnumerator fadeIn()
    {
        // Steps of 0.004 per frame take about 250 frames to reach full opacity.
        while (guiTexture.color.a < 1)
        {
            float equals = guiTexture.color.a + 0.004f;
            Color g = guiTexture.color;
            g.a = equals;
            guiTexture.color = g;
            yield return null;
        }
    }
    public virtual void Main()
    {
    }
}
