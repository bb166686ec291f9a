/*
 * Picks the front-page texture for the current player's nutzerZeitung.frontPagePicture from image
 * lists on a persistent scene object, falling back to rueckfallBild.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZeitungsBilderpoolToken : MonoBehaviour
{
    public static ZeitungsBilderpoolToken instance;

    public List<Texture2D> zeitungsBilder = new List<Texture2D>();

    public List<Texture2D> zeitungsBilder1954 = new List<Texture2D>();

    public Texture2D rueckfallBild;

    private void Start()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Afterwards the general path always returns rueckfallBild.
    /// </summary>
    public void ClearRealeBilder()
    {
        zeitungsBilder.Clear();
    }

    public Texture2D getFrontPagePicture()
    {
        // -99 means no picture is set, which gives rueckfallBild.
        if (Game.getcurrentPlayer().nutzerZeitung.frontPagePicture != -99)
        {
            if (Game.IstTurnier())
            {
                // Tournaments starting in 1953 or 1954 use zeitungsBilder1954. When the stored
                // index is too large, RandN chooses an entry instead.
                if (Turnier.m_Turnierstart.Year == 1953 || Turnier.m_Turnierstart.Year == 1954)
                {
                    if (Game.getcurrentPlayer().nutzerZeitung.frontPagePicture < zeitungsBilder1954.Count)
                    {
                        return zeitungsBilder1954[Game.getcurrentPlayer().nutzerZeitung.frontPagePicture];
                    }
                    return zeitungsBilder1954[RandN.GetZufallRange(0,zeitungsBilder1954.Count)];
                }
            }
            if (Game.getcurrentPlayer().nutzerZeitung.frontPagePicture >= 0 && Game.getcurrentPlayer().nutzerZeitung.frontPagePicture < zeitungsBilder.Count)
            {
                return zeitungsBilder[Game.getcurrentPlayer().nutzerZeitung.frontPagePicture];
            }
            return rueckfallBild;
        }
        return rueckfallBild;
    }
}
