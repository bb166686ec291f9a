/*
 * Defines the records for a single action. An action (NAktionen) holds its cost, its
 * prerequisites, its button text and a list of results. Each result (NAktionResult) holds a text,
 * an image, a probability and a list of effects (NAktionWirkung). All three read and write
 * themselves field by field through LoadClass's sequential load and save calls, so each Load must
 * read exactly the fields its Save writes, in the same order. Loading runs top-down:
 * NAktionen.Load steps each result's Load coroutine in turn, and each result loads its effects
 * directly. The Typ argument picks which language replacement runs on the loaded texts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NAktionResult
{
    public string m_Text;
    public string m_TextAntwort;
    public string m_Bild;
    /// <summary>
    /// Set to 100 by the constructor and stored in the file as a ushort.
    /// </summary>
    public ushort m_Wahrscheinlichkeit;
    public List<NAktionWirkung> m_Wirkung = new List<NAktionWirkung>();

    public NAktionResult()
    {
        m_Text = "";
        m_Bild = "";
        m_Wahrscheinlichkeit = 100;
    }


    /// <summary>
    /// Reads m_Text, m_Bild, m_Wahrscheinlichkeit, a one-byte effect count and then that many
    /// effects, which is the order Save writes them. ZeilenArt is passed on to the language
    /// replacement; NAktionen.Load passes the 1-based result index here. Effects are appended to
    /// m_Wirkung without clearing it first, so loading twice into one instance leaves two sets.
    /// </summary>
    public IEnumerator Load(int vers = 0, int Typ = 0, int ZeilenArt = 1)
    {
        NAktionWirkung neuesResult;
        int ResultAnzahl = 0;

        m_Text = LoadClass.LadeString("m_Text");
        // Typ 1, 2 and 3 each run their own language replacement on the text. Only Typ 3 also
        // fills m_TextAntwort, which Save does not write. Any other Typ keeps the text exactly as
        // read.
        if (Typ == 1)
        {
            AktionenSprache.ReplaceAktionenSprache(ref m_Text, ZeilenArt);
        }
        else if (Typ == 2)
        {
            InterviewSprache.ReplaceAktionenSprache(ref m_Text, ZeilenArt);
        }
        else if (Typ == 3)
        {
            EreignisseSprache.ReplaceEreignisseSprache(ref m_Text, ref m_TextAntwort, ZeilenArt);
        }
        m_Bild = LoadClass.LadeString("m_Bild");
        m_Wahrscheinlichkeit = LoadClass.LadeUShort("m_Wahrscheinlichkeit", true);

        // The count is a single byte, so one result holds between 0 and 255 effects.
        ResultAnzahl = LoadClass.LadeByte("");
        for (int i = 0; i < ResultAnzahl; i++)
        {
            neuesResult = new NAktionWirkung();
            neuesResult.Load();
            m_Wirkung.Add(neuesResult);
        }
        yield return true;
    }

    public IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveString(m_Text);
        LoadClass.SaveString(m_Bild);
        LoadClass.SaveUShort(m_Wahrscheinlichkeit);

        int Anzahl = m_Wirkung.Count;
        // The count is cast to a byte to match the one-byte count that Load reads back.
        LoadClass.SaveByte((byte)Anzahl);
        for (int i = 0; i < Anzahl; i++)
        {
            m_Wirkung[i].Save();
        }

        yield return true;
    }
}

/// <summary>
/// A single effect: a byte probability, an effect kind and a min/max value range. They are saved as
/// byte, ushort, int and int, in that order.
/// </summary>
public class NAktionWirkung
{
    public byte m_Wahrscheinlichkeit;

    /// <summary>
    /// WirkungsArt and WirkungsArtEnum hold the same value in two forms. Each property setter below
    /// writes both, so the two stay in step whichever one is assigned.
    /// </summary>
    private ushort WirkungsArt = 0;
    private Wirk_H.WirkungsArt WirkungsArtEnum;
    public int m_WirkungsWertMin;
    public int m_WirkungsWertMax;
    public int resultat;

    public ushort m_WirkungsArt
    {
        get
        {
            return WirkungsArt;
        }

        set 
        {
            WirkungsArt = value;
            WirkungsArtEnum = (Wirk_H.WirkungsArt)WirkungsArt;
        }
    }

    public Wirk_H.WirkungsArt m_WirkungsArtEnum
    {
        get
        {
            return WirkungsArtEnum;
        }

        set { 
                WirkungsArtEnum = value;
                WirkungsArt = (ushort)WirkungsArtEnum;
            }
    }

    public NAktionWirkung()
    {
        m_Wahrscheinlichkeit = 100;
        m_WirkungsArt = 0;
        m_WirkungsArtEnum = Wirk_H.WirkungsArt.keine;
        m_WirkungsWertMin = 0;
        m_WirkungsWertMax = 0;
    }


    public void Save(int vers = 0)
    {
        LoadClass.SaveByte(m_Wahrscheinlichkeit);
        LoadClass.SaveUShort(m_WirkungsArt);
        LoadClass.SaveInt(m_WirkungsWertMin);
        LoadClass.SaveInt(m_WirkungsWertMax);

    }

    /// <summary>
    /// Reads the four fields in the same order Save writes them.
    /// </summary>
    public void Load(int vers = 0)
    {
        m_Wahrscheinlichkeit = LoadClass.LadeByte("Wahrscheinlichkeit");
        // Assigning m_WirkungsArt also sets the enum through the property setter.
        m_WirkungsArt = LoadClass.LadeUShort("WirkungsArt", true);
        m_WirkungsArtEnum = (Wirk_H.WirkungsArt)m_WirkungsArt;
        m_WirkungsWertMin = LoadClass.LadeInt("WirkungsWertMin");
        m_WirkungsWertMax = LoadClass.LadeInt("WirkungsWertMax");
    }
}

public class NAktionen
{
    public uint m_Kosten;
    public ushort m_Zeitkosten;
    public byte m_Voraussetzung;
    public byte m_Voraussetzung2;
    public uint m_id;
    public string m_ButtonText;
    public string m_ButtonTextAntwort;
    public string m_Bild;
    public byte m_Kategorie;
    public byte m_Zeitsperre;

    public List<NAktionResult> m_Results = new List<NAktionResult>();
    /// <summary>
    /// Derived from m_Kategorie on load and not written by Save.
    /// </summary>
    public Enums.Aktionskategorien m_KatgorieEnum;

    public NAktionen()
    {
        m_Kosten = 0;
        m_Zeitkosten = 0;
        m_Voraussetzung = 0;
        m_Voraussetzung2 = 0;
        m_id = 0;
        m_ButtonText = "";
        m_Bild = "";
        m_Kategorie = 0;
        m_Zeitsperre = 0;
        m_KatgorieEnum = Enums.Aktionskategorien.keine;
    }

    /// <summary>
    /// Both prerequisite bytes must pass. The second is checked only when the first passes, so a
    /// failing first check also skips the second check's debug output.
    /// </summary>
    public bool CheckVoraussetzungen(Nutzer tNutzer, bool mitDebug = false)
    {
        bool res = true;

        res = Vorraus_H.VoraussetzungPruefen((Vorraus_H.VorrausArt)m_Voraussetzung, tNutzer, mitDebug);

        if (res == true)
        {
            res = Vorraus_H.VoraussetzungPruefen((Vorraus_H.VorrausArt)m_Voraussetzung2, tNutzer, mitDebug);
        }

        return res;
    }

    public IEnumerator Load(int vers = 0, int Typ = 0)
    {
        byte zeile_anzahl = 0;
        NAktionResult neuesResult;

        m_Kosten = LoadClass.LadeUInt("m_Kosten");
        m_Zeitkosten = LoadClass.LadeUShort("m_Zeitkosten", true);
        m_Voraussetzung = LoadClass.LadeByte("m_Voraussetzung");
        m_Voraussetzung2 = LoadClass.LadeByte("m_Voraussetzung2");
        m_id = LoadClass.LadeUInt("m_id");
        m_ButtonText = LoadClass.LadeString("m_ButtonText");
        if (Typ == 1)
        {
            AktionenSprache.ReplaceAktionenSprache(ref m_ButtonText,0);
        }
        else if (Typ == 2)
        {
            InterviewSprache.ReplaceAktionenSprache(ref m_ButtonText,0);
        }
        else if (Typ == 3)
        {
            EreignisseSprache.ReplaceEreignisseSprache(ref m_ButtonText, ref m_ButtonTextAntwort,0);
        }
        m_Bild = LoadClass.LadeString("m_Bild");
        m_Kategorie = LoadClass.LadeByte("m_Kategorie");
        m_Zeitsperre = LoadClass.LadeByte("m_Zeitsperre");
        m_KatgorieEnum = (Enums.Aktionskategorien)m_Kategorie;

        zeile_anzahl = LoadClass.LadeByte("");
        for (int i = 0; i < zeile_anzahl; i++)
        {
            neuesResult = new NAktionResult();
            // Yielding the nested coroutine lets the result finish loading before it is added to
            // m_Results.
            yield return neuesResult.Load(vers, Typ, i + 1);
            m_Results.Add(neuesResult);
        }

        yield return true;
    }


    public IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveUInt(m_Kosten);
        LoadClass.SaveUShort(m_Zeitkosten);
        LoadClass.SaveByte(m_Voraussetzung);
        LoadClass.SaveByte(m_Voraussetzung2);
        LoadClass.SaveUInt(m_id);
        LoadClass.SaveString(m_ButtonText);
        LoadClass.SaveString(m_Bild);
        LoadClass.SaveByte(m_Kategorie);
        LoadClass.SaveByte(m_Zeitsperre);
       
        int Anzahl = m_Results.Count;
        // A one-byte count, matching what Load reads; the Debug.Log below reports the button text
        // alongside this count.
        LoadClass.SaveByte((byte)Anzahl);
        Debug.Log("Speichert "+m_ButtonText+" zeilen: "+Anzahl.ToString());

        for (int i = 0; i < Anzahl; i++)
        {
            yield return m_Results[i].Save(0);
        }

        yield return true;
    }
}
