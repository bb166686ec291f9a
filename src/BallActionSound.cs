/*
 * Plays one of five ball sound clips on the attached AudioSource when a timeline calls
 * Timeline_PlayAudio. Playback is gated by the SoundAn flag, the ball's position and a one-second
 * cooldown. SetSound switches the flag from an int, and Start arms the cooldown so nothing plays
 * during the first second.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BallActionSound : MonoBehaviour {

    public enum AudioAction { none, netz, pfosten, latte, torwart, dotzen };
    AudioAction myAudioAction;

    //Ball sound
    public AudioClip audioNetz;
    public AudioClip audioPfosten;
    public AudioClip audioLatte;
    public AudioClip audioTorwart;
    public AudioClip audioDotzen;
    /// <summary>
    /// Earliest Time.time at which another sound may play; set one second ahead in Start and after
    /// each call that passes the checks.
    /// </summary>
    float timerIgnore;

    public bool SoundAn;
    // Use this for initialization
    void Start()
    {
        myAudioAction = AudioAction.none;
        timerIgnore = Time.time + 1;
    }

    void OnTriggerEnter(Collider other)
    {
    }

    void OnTriggerExit(Collider other)
    {
    }

    /// <summary>
    /// Only 1 enables sound; any other value, such as 0 or 2, mutes it.
    /// </summary>
    public void SetSound(int soundAn)
    {
        if (soundAn == 1)
        {
            SoundAn = true;
        } else
        {
            SoundAn = false;
        }
    }



    //bei der Timeline eingetragen
    public void Timeline_PlayAudio(AudioAction newAudioAction)
    {
        PlayAudio(newAudioAction);
    }

    void PlayAudio(AudioAction newAudioAction)
    {
        if (Time.time < timerIgnore)
        {
            return;
        }
        // A ball sitting exactly at the world origin plays nothing.
        if (this.transform.position == Vector3.zero)
        {
            return;
        }
        if (SoundAn == false)
        {
            return;
        }
        myAudioAction = newAudioAction;
        AudioSource audio = this.GetComponent<AudioSource>();
        switch (newAudioAction)
        {
            case AudioAction.netz:
                audio.clip = audioNetz;
                audio.Play();
                break;
            
            case AudioAction.dotzen:
                audio.clip = audioDotzen;
                audio.Play();
                break;

            case AudioAction.pfosten:
                audio.clip = audioPfosten;
                audio.Play();
                break;

            case AudioAction.latte:
                audio.clip = audioLatte;
                audio.Play();
                break;

            case AudioAction.torwart:
                audio.clip = audioTorwart;
                audio.Play();
                break;
        }
        // Also reset for AudioAction.none, which matches no case, so a none call still blocks
        // sounds for a second.
        timerIgnore = Time.time + 1;
    }
}
