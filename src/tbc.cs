/*
 * Fades in a GUI texture once the object in ballEmperor moves below x = 200. Start hides the
 * texture, and Update, guarded by calledFadeInOnce, starts the fade and sends show to this object
 * exactly one time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class tbc : MonoBehaviour
{
    public GameObject ballEmperor;

    private bool calledFadeInOnce = false;

    public virtual void Start()
    {
        Color color = guiTexture.color;
        color.a = 0;
        guiTexture.color = color;
    }

    public virtual void Update()
    {
        if (!(ballEmperor.transform.position.x >= 200))
            if (!calledFadeInOnce)
            {
                StartCoroutine(fadeIn());
                SendMessage("show");
                calledFadeInOnce = true;
            }
    }

    public virtual IEnumerator fadeIn()
    {
        while (guiTexture.color.a < 1)
        {
            Color color = guiTexture.color;
            // At 0.004 per frame, alpha takes about 250 frames to go from 0 to 1.
            color.a = guiTexture.color.a + 0.004f;
            guiTexture.color = color;
            yield return null;
        }
    }
    public virtual void Main()
    {
    }
}
