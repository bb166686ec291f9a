using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the shirt textures of the 3D players, outfield (trikot) and goalkeeper (trikotTW), each
/// with parallel name and light-shirt lists that LoadTexture fills from welt/Spieler3D/*/Body: a
/// shirt is found by its club's crest file name without extension (Verein.m_Wappen), the second
/// kit by that name plus "_A". Heads and skins are indexed by the player's look (Spieler.m_Aussehen
/// 0..15, skins through Spieler_H.GetTextureHautNummer). What the scene or the folders do not
/// supply is a blank placeholder named after what it is.
/// </summary>
public class Trikot_Token : MonoBehaviour
{
    public static Trikot_Token instance;

    public List<Texture2D> trikot = new List<Texture2D>();
    public List<string> trikot_name = new List<string>();
    public List<bool> trikot_weiss = new List<bool>();

    public List<Texture2D> trikotTW = new List<Texture2D>();
    public List<string> trikotTW_name = new List<string>();
    public List<bool> trikotTW_weiss = new List<bool>();

    public Texture2D standardTrikot;
    public Texture2D standardTrikotTW;
    public Texture2D[] Koepfe = new Texture2D[16];
    public Texture2D[] KoepfeTW = new Texture2D[16];
    public Texture2D[] Haut = new Texture2D[13];
    public Texture2D[] HautTW = new Texture2D[13];

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);

        if (standardTrikot == null)
            standardTrikot = Platzhalter("Trikot_Standard");
        if (standardTrikotTW == null)
            standardTrikotTW = Platzhalter("TrikotTW_Standard");
        FuellePlatzhalter(Koepfe, "Kopf_");
        FuellePlatzhalter(KoepfeTW, "KopfTW_");
        FuellePlatzhalter(Haut, "Haut_");
        FuellePlatzhalter(HautTW, "HautTW_");
    }

    private static Texture2D Platzhalter(string name)
    {
        Texture2D bild = new Texture2D(512, 512);
        bild.name = name;
        return bild;
    }

    private static void FuellePlatzhalter(Texture2D[] bilder, string name)
    {
        for (int i = 0; i < bilder.Length; i++)
        {
            if (bilder[i] == null)
                bilder[i] = Platzhalter(name + i);
        }
    }

    /// <summary>
    /// The club's own outfield shirt. trans turns true when the shirt is the club's own (its crest
    /// is printed on it, so no crest goes on top); TrikotWeiss tells a light shirt that needs dark
    /// numbers. Without an own shirt the blank standard shirt comes back and both stay false.
    /// </summary>
    public static Texture2D GetTrikotvonLogo(bool AlternativeTrikot, Verein verein, ref bool trans, ref bool TrikotWeiss)
    {
        return SucheTrikot(instance.trikot, instance.trikot_name, instance.trikot_weiss, instance.standardTrikot, AlternativeTrikot, verein, ref trans, ref TrikotWeiss);
    }

    /// <summary>
    /// The same for the goalkeeper's shirt.
    /// </summary>
    public static Texture2D GetTWTrikotvonLogo(bool AlternativeTrikot, Verein verein, ref bool trans, ref bool TrikotWeiss)
    {
        return SucheTrikot(instance.trikotTW, instance.trikotTW_name, instance.trikotTW_weiss, instance.standardTrikotTW, AlternativeTrikot, verein, ref trans, ref TrikotWeiss);
    }

    private static Texture2D SucheTrikot(List<Texture2D> trikots, List<string> namen, List<bool> weiss, Texture2D standard, bool alternativ, Verein verein, ref bool trans, ref bool TrikotWeiss)
    {
        trans = false;
        TrikotWeiss = false;
        if (verein == null || string.IsNullOrEmpty(verein.m_Wappen))
        {
            return standard;
        }

        string logo = System.IO.Path.GetFileNameWithoutExtension(verein.m_Wappen);
        int nr = -1;
        if (alternativ)
        {
            nr = namen.IndexOf(logo + "_A");
        }
        if (nr < 0)
        {
            nr = namen.IndexOf(logo);
        }
        if (nr < 0 || nr >= trikots.Count || trikots[nr] == null)
        {
            return standard;
        }

        trans = true;
        if (nr < weiss.Count)
        {
            TrikotWeiss = weiss[nr];
        }
        return trikots[nr];
    }

    public static Texture2D GetKopfTextur(Spieler spieler, bool TW)
    {
        Texture2D[] koepfe = TW ? instance.KoepfeTW : instance.Koepfe;
        int nr = spieler == null ? 0 : spieler.m_Aussehen;
        if (nr >= koepfe.Length)
        {
            nr = 0;
        }
        return koepfe[nr];
    }

    public static Texture2D GetHautTextur(Spieler spieler, bool TW)
    {
        Texture2D[] haut = TW ? instance.HautTW : instance.Haut;
        int nr = spieler == null ? 0 : Spieler_H.GetTextureHautNummer(spieler);
        if (nr >= haut.Length)
        {
            nr = 0;
        }
        return haut[nr];
    }
}
