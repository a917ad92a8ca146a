/*
 * Plays the audio source's assigned clip once when playFinish is called, but only while SOUND_ON
 * equals 1.
 */
using System;
using UnityEngine;

[Serializable]
public class audio_PlayFinish : MonoBehaviour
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
