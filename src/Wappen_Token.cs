/*
 * Serves club crest, league and sponsor textures from lists on a single scene object, which static
 * methods reach through the instance field set in Start. Crest lookups work by index or by Verein.
 * National teams fall back to GUI_Token flags, and clubs with a negative crest number fall back to
 * country-based wappen_ohne textures. The name searches turn a logo name into an index for these
 * lists. Every static method reads instance, so Start must have run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Wappen_Token : MonoBehaviour
{
    public static Wappen_Token instance;

    public List<Texture2D> wappen = new List<Texture2D>();

    public List<string> wappen_name = new List<string>();

    public List<Texture2D> wappen_ohne = new List<Texture2D>();

    public List<Texture2D> liga = new List<Texture2D>();

    public List<string> liga_name = new List<string>();

    public List<Texture2D> sponsor = new List<Texture2D>();

    public List<string> sponsor_name = new List<string>();

    /// <summary>
    /// The assignment and DontDestroyOnLoad run on the coroutine's first step, before the yield;
    /// resuming afterwards does nothing more.
    /// </summary>
    IEnumerator Start()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        yield return null;
    }

    /// <summary>
    /// Returns null instead of throwing when wappenNr is negative, past the end of wappen, or
    /// points at an empty slot.
    /// </summary>
    public static Texture2D GetVereinswappen(int wappenNr)
    {
        if (wappenNr < 0)
        {
            return null;
        }
        if (wappenNr >= instance.wappen.Count)
        {
            return null;
        }
        if (instance.wappen[wappenNr] == null)
        {
            return null;
        }
        return instance.wappen[wappenNr];
    }

    /// <summary>
    /// Nat reports whether the result is a flag. It is reset to false first and set true only for
    /// national teams, whose texture comes from GUI_Token.instance.Fahnen.
    /// </summary>
    public static Texture2D GetVereinswappen(Verein verein, ref bool Nat)
    {
        Nat = false;
        if (verein.istNationalteam())
        {
            Nat = true;
            int ff = verein.GetFahneNr();
            // A flag number outside Fahnen is logged and replaced by a fixed Fahnen entry.
            if (ff >= GUI_Token.instance.Fahnen.Length || ff < 0)
            {
                Deb.LogFehler("HIER IST EIN FEHLER BEI DER FAHNE" + ff.ToString());
                return GUI_Token.instance.Fahnen[33];
            }
            return GUI_Token.instance.Fahnen[verein.GetFahneNr()];
        }
        // A negative crest number falls back to the country texture, which can itself be null.
        if (verein.m_WappenNr < 0)
        {
            return GetTextureVomLand(verein);
        }
        if (verein.m_WappenNr >= instance.wappen.Count)
        {
            return null;
        }
        if (instance.wappen[verein.m_WappenNr] == null)
        {
            return null;
        }
        return instance.wappen[verein.m_WappenNr];
    }

    /// <summary>
    /// Linear search over sponsor_name: the first exact, case-sensitive match wins, its index is
    /// cast to short, and -1 means not found.
    /// </summary>
    public short GetSponsorWappenNr(string Logo)
    {
        for (int i = 0; i < sponsor_name.Count; i++)
        {
            if (sponsor_name[i] == Logo)
            {
                return (short)i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Maps eight specific m_LandID values to wappen_ohne entries 0 to 7; any other country, a null
    /// Verein or a null t_Nation gives null.
    /// </summary>
    public static Texture2D GetTextureVomLand(Verein verein)
    {
        if (verein == null)
        {
            return null;
        }
        if (verein.t_Nation == null)
        {
            return null;
        }
        if (verein.t_Nation.m_LandID == 161)
        {
            return instance.wappen_ohne[0];
        }
        if (verein.t_Nation.m_LandID == 54)
        {
            return instance.wappen_ohne[1];
        }
        if (verein.t_Nation.m_LandID == 46)
        {
            return instance.wappen_ohne[2];
        }
        if (verein.t_Nation.m_LandID == 33)
        {
            return instance.wappen_ohne[3];
        }
        if (verein.t_Nation.m_LandID == 68)
        {
            return instance.wappen_ohne[4];
        }
        if (verein.t_Nation.m_LandID == 120)
        {
            return instance.wappen_ohne[5];
        }
        if (verein.t_Nation.m_LandID == 126)
        {
            return instance.wappen_ohne[6];
        }
        if (verein.t_Nation.m_LandID == 151)
        {
            return instance.wappen_ohne[7];
        }
        return null;
    }

    /// <summary>
    /// Same first-match search over liga_name.
    /// </summary>
    public short GetLigaWappenNr(string Logo)
    {
        for (int i = 0; i < liga_name.Count; i++)
        {
            if (liga_name[i] == Logo)
            {
                return (short)i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Same first-match search over wappen_name; the index it returns works with
    /// GetVereinswappen(int).
    /// </summary>
    public short GetVereinaWappenNr(string Logo)
    {
        for (int i = 0; i < wappen_name.Count; i++)
        {
            if (wappen_name[i] == Logo)
            {
                return (short)i;
            }
        }
        return -1;
    }
}
