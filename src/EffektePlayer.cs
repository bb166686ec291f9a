/*
 * Keeps one AudioSource alive across scene loads and aligns its volume and play state with the
 * shared Einstellungen settings. Start registers the static instance and fetches the AudioSource,
 * so refreshSettings works only after Start has run.
 */
using UnityEngine;

public class EffektePlayer : MonoBehaviour {
    public static EffektePlayer instance;
    private bool ready;
    private bool oldEigene;
    public AudioSource m_audioSource;
    // Use this for initialization
    void Start()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);        
        ready = false;
        m_audioSource = gameObject.GetComponent<AudioSource>();
    }

    public void InitEffektePlayer ()
    {        
        // The ready flag is only raised here, and repeated calls leave it set.
        if (!ready)
        {            
            ready = true;
        }
	}

    public void StartPlaying()
    {
        
    }

    // Update is called once per frame
    public void Update ()
    {
        
    }
	
	public void refreshSettings()
	{
        if (Einstellungen.instance != null)
        {
            // MusikLautstaerke is divided by 100, so a setting of 75 gives a volume of 0.75.
            // Nothing changes while Einstellungen.instance is null.
            m_audioSource.volume = (float)(Einstellungen.instance.MusikLautstaerke / 100.0f);
            // The source is touched only when its state differs from TMusik: a playing source
            // stops if music is off, and a stopped one starts if it is on.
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
        }
    }

    public void PlayMusic ()
	{
		
	}
}
