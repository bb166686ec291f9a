using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One possession (watch, art, yacht ...). The catalogue entries live in Eigentum_H.AllesEigentum;
/// an owned item is a copy of its catalogue entry, matched everywhere by m_IDNummer, which is also
/// its index in the catalogue and in EigentumToken.EigentumBilder.
/// </summary>
public class Eigentum
{
    public byte m_IDNummer;
    public string s_Bezeichnung;
    public uint s_Kaufpreis;
    public uint s_Verkaufswert;
    /// <summary>
    /// Seasons left until the item is worn out. 0 in the catalogue marks an asset that never wears
    /// out and gains value every year instead.
    /// </summary>
    public int s_Nutzungsdauer;
    public int s_Unterhalt;
    public ushort s_FameWert;

    public Enums.sonderwirkungEigentum s_Sonderwirkung = Enums.sonderwirkungEigentum.keine;
    public int s_SonderwirkungsStaerke;

    /// <summary>
    /// The effects while the item is owned, index-aligned: the strength of m_WirkungsArten[i] is
    /// m_WirkungsStaerken[i].
    /// </summary>
    public List<Wirk_H.WirkungsArt> m_WirkungsArten = new List<Wirk_H.WirkungsArt>();
    public List<sbyte> m_WirkungsStaerken = new List<sbyte>();

    public Eigentum()
    {
        m_IDNummer = 0;
        s_Bezeichnung = "";
        m_WirkungsArten = new List<Wirk_H.WirkungsArt>();
        m_WirkungsStaerken = new List<sbyte>();
    }

    /// <summary>
    /// Copies every value, the effect lists included, so the copy can lose value without touching
    /// the original.
    /// </summary>
    public Eigentum(Eigentum pEigentum)
    {
        Uebernehmen(pEigentum);
    }

    private void Uebernehmen(Eigentum pEigentum)
    {
        m_IDNummer = pEigentum.m_IDNummer;
        s_Bezeichnung = pEigentum.s_Bezeichnung;
        s_Kaufpreis = pEigentum.s_Kaufpreis;
        s_Verkaufswert = pEigentum.s_Verkaufswert;
        s_Nutzungsdauer = pEigentum.s_Nutzungsdauer;
        s_Unterhalt = pEigentum.s_Unterhalt;
        s_FameWert = pEigentum.s_FameWert;
        s_Sonderwirkung = pEigentum.s_Sonderwirkung;
        s_SonderwirkungsStaerke = pEigentum.s_SonderwirkungsStaerke;
        m_WirkungsArten = new List<Wirk_H.WirkungsArt>(pEigentum.m_WirkungsArten);
        m_WirkungsStaerken = new List<sbyte>(pEigentum.m_WirkungsStaerken);
    }

    public void addWirkung(Wirk_H.WirkungsArt neueWirkung, sbyte neueStaerke)
    {
        m_WirkungsArten.Add(neueWirkung);
        m_WirkungsStaerken.Add(neueStaerke);
    }

    /// <summary>
    /// Sum of all effects of this kind; 0 when the item has none.
    /// </summary>
    public sbyte getWirkungsStaerke(Wirk_H.WirkungsArt art)
    {
        int staerke = 0;
        for (int i = 0; i < m_WirkungsArten.Count; i++)
        {
            if (m_WirkungsArten[i] == art)
            {
                staerke += m_WirkungsStaerken[i];
            }
        }
        return (sbyte)Mathf.Clamp(staerke, sbyte.MinValue, sbyte.MaxValue);
    }

    public int getSonderwirkungsStaerke(Enums.sonderwirkungEigentum art)
    {
        if (s_Sonderwirkung == art && art != Enums.sonderwirkungEigentum.keine)
        {
            return s_SonderwirkungsStaerke;
        }
        return 0;
    }

    /// <summary>
    /// The character bonus kinds (anfuehrerSturBonus .. ehrgeizigUnzufriedenBonus) follow the order
    /// of Enums.Charakter 0 to 11. Charakter 12 and keiner have no bonus kind.
    /// </summary>
    private static bool istCharakterWirkung(Wirk_H.WirkungsArt art)
    {
        return art >= Wirk_H.WirkungsArt.anfuehrerSturBonus && art <= Wirk_H.WirkungsArt.ehrgeizigUnzufriedenBonus;
    }

    private static Wirk_H.WirkungsArt getCharakterWirkungsArt(Enums.Charakter welche)
    {
        return (Wirk_H.WirkungsArt)((int)Wirk_H.WirkungsArt.anfuehrerSturBonus + (int)welche);
    }

    /// <summary>
    /// For a character: true when the item has a bonus on it. For Charakter.keiner: true when the
    /// item has no character bonus at all.
    /// </summary>
    public bool checkCharakterWirkung(Enums.Charakter welche)
    {
        if (welche == Enums.Charakter.keiner)
        {
            for (int i = 0; i < m_WirkungsArten.Count; i++)
            {
                if (istCharakterWirkung(m_WirkungsArten[i]))
                {
                    return false;
                }
            }
            return true;
        }
        if ((int)welche > (int)Enums.Charakter.ehrgeizigUnzufrieden)
        {
            return false;
        }
        Wirk_H.WirkungsArt art = getCharakterWirkungsArt(welche);
        for (int i = 0; i < m_WirkungsArten.Count; i++)
        {
            if (m_WirkungsArten[i] == art)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The bonus on one character; for Charakter.keiner the sum of all character bonuses.
    /// </summary>
    public sbyte getCharakterwirkungStaerke(Enums.Charakter welche)
    {
        if (welche == Enums.Charakter.keiner)
        {
            int summe = 0;
            for (int i = 0; i < m_WirkungsArten.Count; i++)
            {
                if (istCharakterWirkung(m_WirkungsArten[i]))
                {
                    summe += m_WirkungsStaerken[i];
                }
            }
            return (sbyte)Mathf.Clamp(summe, sbyte.MinValue, sbyte.MaxValue);
        }
        if ((int)welche > (int)Enums.Charakter.ehrgeizigUnzufrieden)
        {
            return 0;
        }
        return getWirkungsStaerke(getCharakterWirkungsArt(welche));
    }

    /// <summary>
    /// Returns the row labels (ueberschrift) or the matching values; both have the same line
    /// breaks, so the two strings line up when drawn in the same rect.
    /// </summary>
    public string getEigentumInfoString(bool ueberschrift)
    {
        string text = "";
        if (ueberschrift)
        {
            text += Sprache.Text2(11) + "\n";
            text += Sprache.Text2(12) + "\n";
            text += Sprache.Text(1423) + "\n";
            text += Sprache.Text2(13) + "\n";
            text += Sprache.Text(204);
        }
        else
        {
            text += HF.FormatGTZ(s_Kaufpreis) + " €\n";
            text += HF.FormatGTZ(s_Verkaufswert) + " €\n";
            text += (s_Nutzungsdauer > 0 ? s_Nutzungsdauer.ToString() : "-") + "\n";
            text += HF.FormatGTZ(s_Unterhalt) + " €\n";
            text += s_FameWert.ToString();
        }

        if (s_Sonderwirkung != Enums.sonderwirkungEigentum.keine)
        {
            if (ueberschrift)
            {
                if (s_Sonderwirkung == Enums.sonderwirkungEigentum.zeitbonus)
                    text += "\n" + Sprache.Text(1425);
                else
                    text += "\n" + s_Sonderwirkung.ToString();
            }
            else
            {
                text += "\n+" + s_SonderwirkungsStaerke;
            }
        }

        for (int i = 0; i < m_WirkungsArten.Count; i++)
        {
            int art = (int)m_WirkungsArten[i];
            if (ueberschrift)
            {
                if (art < Wirk_H.WirkungsText.Length)
                    text += "\n" + Wirk_H.WirkungsText[art];
                else
                    text += "\n" + m_WirkungsArten[i].ToString();
            }
            else
            {
                string zusatz = "";
                if (art < Wirk_H.m_WirkungZusatz.Length)
                    zusatz = Wirk_H.m_WirkungZusatz[art];
                if (m_WirkungsStaerken[i] > 0)
                    text += "\n+" + m_WirkungsStaerken[i] + zusatz;
                else
                    text += "\n" + m_WirkungsStaerken[i] + zusatz;
            }
        }
        return text;
    }

    /// <summary>
    /// Runs once a year for an owned item. An item with a use period loses a year and a share of
    /// its value and returns true when it is worn out; an asset without one (catalogue period 0)
    /// gains between SC_SettingEigentum.eigentumAnlagewertSteigerungMin and Max and never breaks.
    /// </summary>
    public bool JaehrlicheNeubewertung()
    {
        int katalogDauer = Eigentum_H.s_Nutzungsdauer[m_IDNummer];
        if (katalogDauer <= 0)
        {
            float faktor = Random.Range(SC_SettingEigentum.eigentumAnlagewertSteigerungMin, SC_SettingEigentum.eigentumAnlagewertSteigerungMax);
            s_Verkaufswert = (uint)(s_Verkaufswert * faktor);
            return false;
        }

        // Straight-line loss: the resale value of 70% of the price is used up over the period.
        uint verlust = (uint)((float)Eigentum_H.s_Kaufpreis[m_IDNummer] * 0.7f / katalogDauer);
        if (s_Verkaufswert > verlust)
            s_Verkaufswert -= verlust;
        else
            s_Verkaufswert = 0;

        s_Nutzungsdauer--;
        if (s_Nutzungsdauer <= 0)
        {
            s_Nutzungsdauer = 0;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only the ID and the values that change while owned are stored; name, price and effects come
    /// back from the catalogue on Load.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveByte(m_IDNummer);
        LoadClass.SaveUInt(s_Verkaufswert);
        LoadClass.SaveInt(s_Nutzungsdauer);
        yield return null;
    }

    public IEnumerator Load(int vers = 0)
    {
        m_IDNummer = LoadClass.LadeByte("m_IDNummer");
        uint verkaufswert = LoadClass.LadeUInt("s_Verkaufswert");
        int nutzungsdauer = LoadClass.LadeInt("s_Nutzungsdauer");

        if (m_IDNummer < Eigentum_H.AllesEigentum.Count)
        {
            Uebernehmen(Eigentum_H.AllesEigentum[m_IDNummer]);
        }
        s_Verkaufswert = verkaufswert;
        s_Nutzungsdauer = nutzungsdauer;
        yield return null;
    }
}
