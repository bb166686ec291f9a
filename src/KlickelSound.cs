/*
 * When enabled outside loading, plays the Handy sound at the effects volume percentage, or mutes
 * and stops it if effects are off.
 */
using UnityEngine;

public class KlickelSound : MonoBehaviour
{
    public AudioSource Handy;

    void OnEnable()
    {
        if (!LoadClass.isLoading)
        {
            if (!Einstellungen.instance.TEffekte)
            {
                Handy.volume = 0;
                Handy.Stop();
            }
            else
            {
                Handy.volume = (float)((float)Einstellungen.instance.EffekteLautstaerke / 100);
                Handy.Play();
            }
        }
    }

}
