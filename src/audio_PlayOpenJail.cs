/*
 * Like the finish sound: playFinish plays the source's own clip once, and only while SOUND_ON
 * equals 1.
 */
using System;
using UnityEngine;

[Serializable]
public class audio_PlayOpenJail : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void playFinish()
    {
        if (PlayerPrefs.GetInt("SOUND_ON") == 1)
            audio.PlayOneShot(audio.clip);
    }

    public virtual void Main()
    {
    }
}
