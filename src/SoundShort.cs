using UnityEngine;

/// <summary>
/// A plain class, not a MonoBehaviour, so Unity never calls Awake.
/// </summary>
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
        // Plays only on the frame Fire1 is pressed, at volume 0.7.
        if (Input.GetButtonDown("Fire1"))
        {
            float volLowRange = .7f;
            source.PlayOneShot(Sound, volLowRange);
        }
    }
   
 
}
