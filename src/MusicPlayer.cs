/*
 * Plays background music from a Music_Token playlist through an AudioSource kept alive across
 * scene loads, with volume and on/off taken from Einstellungen. InitMusicPlayer applies the
 * settings and loads the music once, and StartPlaying shuffles the list and plays. Update starts
 * the next song whenever the source has stopped while music is enabled. MusikLautlos mutes by
 * volume alone, and MusikLautLaut restores the volume through WiderLaut.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {
    public static MusicPlayer instance;
    private bool ready;
    private bool oldEigene;
    public AudioSource m_audioSource;
    public Music_Token m_musicToken;
    // Use this for initialization
    void Start()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);        
        ready = false;
        m_musicToken = gameObject.GetComponent<Music_Token>();
        m_audioSource = gameObject.GetComponent<AudioSource>();
    }

    public void MusikLautlos()
    {
        // The source keeps playing at volume 0, so Update still moves on to new songs while muted.
        m_audioSource.volume = 0;
    }

    public void MusikLautLaut()
    {
        WiderLaut();
    }

    public void InitMusicPlayer ()
    {
        refreshSettings();
        // The ready flag means LoadMusic runs only on the first call, while the settings are
        // applied on every call.
        if (!ready)
        {
            m_musicToken.LoadMusic();
            ready = true;
        }
	}

    public void StartPlaying()
    {
        m_musicToken.RandomizePlaylist();
        PlayMusic();
    }

    // Update is called once per frame
    public void Update ()
    {
        if (!m_audioSource.isPlaying)
        {
            // Einstellungen.instance is read here without a guard, so the settings object must
            // exist whenever this component updates.
            if (Einstellungen.instance.TMusik == true)
            {
                PlayMusic();
            }
        }
    }

    public void WiderLaut()
    {
        if (Einstellungen.instance != null)
        {
            m_audioSource.volume = (float)(Einstellungen.instance.MusikLautstaerke / 100.0f);
            if ((m_audioSource.isPlaying == false) && Einstellungen.instance.TMusik == true)
            {                
                m_audioSource.Play();
            }
        }
    }

    public void refreshSettings()
    {
        if (Einstellungen.instance != null)
        {
            m_audioSource.volume = (float)(Einstellungen.instance.MusikLautstaerke / 100.0f);
            if (m_audioSource.isPlaying == true)
            {
                if (Einstellungen.instance.TMusik == false)
                {
                    
                    m_audioSource.Stop();
                }
            }
            else
            {
                if (Einstellungen.instance.TMusik == true)
                {
                    
                    m_audioSource.Play();
                }
            }
            
            // Every refresh reshuffles the playlist and replaces the current clip with a new song
            // from GetSong, even if music was already playing.
            m_musicToken.RandomizePlaylist();
            PlayMusic();
            oldEigene = Einstellungen.instance.TEigene;
        }
    }

    public void PlayMusic ()
	{
       
        
            // When music is switched off, nothing changes here and any current clip stays in
            // place.
            if (Einstellungen.instance.TMusik)
            {
            
                m_audioSource.clip = m_musicToken.GetSong();
                m_audioSource.Play();                
            }

        
    }
}
