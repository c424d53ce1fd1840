/*
 * Plays audio clips on the first idle AudioSource in a fixed set of channels. When every channel
 * is busy, no sound plays and null is returned.
 */
using UnityEngine;

public class SoundController : BehaviourController
{
    public AudioSource[] channels;

    /// <summary>
    /// The returned source lets callers stop or change the sound; callers must check for null.
    /// </summary>
    public AudioSource PlaySound(AudioClip aClip, float aVolume, bool aLoop)
    {
        AudioSource source = GetChannel();
        if(source != null)
        {
            source.clip = aClip;
            source.volume = aVolume;
            source.Play();
            // loop is set after Play has started, on the source that is already playing.
            source.loop = aLoop;
        }

        return source;
    }

    public AudioSource PlaySound(AudioClip aClip, float aVolume)
    {

        return PlaySound(aClip, aVolume, false);
    }

    public AudioSource PlaySound(AudioClip aClip)
    {
        return PlaySound(aClip, 1, false);
    }

    public void StopAll()
    {
        for (int i =0; i<channels.Length;i++)
        {
            if(channels[i].isPlaying)
            channels[i].Stop();
        }
       
    }

    /// <summary>
    /// Channels are tried in array order, so lower indices are used first.
    /// </summary>
    protected AudioSource GetChannel()
    {

        for (int i = 0; i < channels.Length; i++)
        {
            if (channels[i].isPlaying == false)
            {
                return channels[i];
            }
        }

        return null;
    }
}
