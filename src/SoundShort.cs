/*
 * Keeps a clip and an AudioSource; play stores both and plays the clip once at volume 0.7 through
 * PlayOneShot.
 */
using UnityEngine;

public class SoundShort
{
    private AudioClip Sound;
    private AudioSource source;
    void Awake()
    {
    }
   
    public void SetSound(AudioClip clip,AudioSource s)
    {
        source = s;
        Sound = clip;
    }

    public void play(AudioClip clip,AudioSource s)
    {
        source = s;
        Sound = clip;
        // Plays once, at volume 0.7.
        float volLowRange = .7f;
        source.PlayOneShot(Sound, volLowRange);
    }
   
 
}
