/*
 * Plays match sound effects on four AudioSources and balances them against the background music.
 * Spielstart sets all four volumes from Einstellungen.instance and starts the crowd sound, then
 * calls MusicPlayer.instance.MusikLautlos. OnDisable stops and mutes the sources and calls
 * MusikLautLaut. Each Play method puts a fixed index of Clips on one source, so Clips needs at
 * least seven entries in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class SpielEffekte : MonoBehaviour
{

    public List<AudioClip> Clips = new List<AudioClip>();

    public AudioSource Zuschauer;
    public AudioSource Schiedsrichter;
    public AudioSource Tor;
    public AudioSource SpielSounds;
    public static SpielEffekte instance;

    private void Start()
    {
        // The Play methods go through instance, so they target the last SpielEffekte whose Start
        // has run.
        instance = this;
    }

    public void Spielstart()
    {
        if(!Einstellungen.instance.TEffekte){
            Zuschauer.volume = 0;
            Schiedsrichter.volume = 0;
            Tor.volume = 0;
            SpielSounds.volume = 0;
            // With effects off, the return also skips the crowd sound and leaves the music volume
            // as it is.
            return;
        }else{
            // The float cast makes the division fractional, so a setting of 75 gives a volume of
            // 0.75.
            Zuschauer.volume = (float)Einstellungen.instance.EffekteLautstaerke / 100;
            Schiedsrichter.volume = (float)Einstellungen.instance.EffekteLautstaerke / 100;
            Tor.volume = (float)Einstellungen.instance.EffekteLautstaerke / 100;
            SpielSounds.volume = (float)Einstellungen.instance.EffekteLautstaerke / 100;
        }

        PlayZuschauer();
        MusicPlayer.instance.MusikLautlos();
    }

    private void OnDisable()
    {
        Zuschauer.Stop();
        Schiedsrichter.Stop();
        Tor.Stop();
        SpielSounds.Stop();
        Zuschauer.volume = 0;
        Schiedsrichter.volume = 0;
        Tor.volume  = 0;
        SpielSounds.volume = 0;
        MusicPlayer.instance.MusikLautLaut();
    }

    private void Update()
    {
        // Keys act on release and play effects directly, outside any match event.
        if (Input.GetKeyUp(KeyCode.T)) { PlayTor(); }
        if (Input.GetKeyUp(KeyCode.R)) { PlaykeinTor(); }
        if (Input.GetKeyUp(KeyCode.S)) { PlayPfiff(); }
        if (Input.GetKeyUp(KeyCode.A)) { PlayAbpfiff(); }
        if (Input.GetKeyUp(KeyCode.Z)) { PlayZuschauer(); }
    }

    public void PlayTor()
    {
        // Each source holds one clip at a time, so a new call cuts off whatever that source was
        // playing.
        instance.Tor.clip = Clips[0];
        instance.Tor.Play();
    }

    public void PlaykeinTor()
    {
        instance.Tor.clip = Clips[1];
        instance.Tor.Play();
    }

    public void PlayPfiff()
    {
        instance.Schiedsrichter.clip = Clips[2];
        instance.Schiedsrichter.Play();
    }

    public void PlayAbpfiff()
    {
        instance.Schiedsrichter.clip = Clips[3];
        instance.Schiedsrichter.Play();
    }

    public void PlayZuschauer()
    {
        instance.Zuschauer.clip = Clips[4];
        instance.Zuschauer.Play();
    }

    public void PlaySchuss()
    {
        instance.SpielSounds.clip = Clips[5];
        instance.SpielSounds.Play();
    }

    public void PlayKopfball()
    {
        instance.SpielSounds.clip = Clips[6];
        instance.SpielSounds.Play();
    }
}
