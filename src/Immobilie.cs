using UnityEngine;
using System.Collections;

/// <summary>
/// One property (flat, house, villa ...). The catalogue entries live in Immobilien_H.AlleImmobilien;
/// an owned property is a copy, matched everywhere by m_IDNummer, which is also its index in the
/// catalogue. The residence (PrivatLeben.Wohnung) holds this ID, and its picture is
/// EigentumToken.ImmobilienBilder[m_IDNummer + 1].
/// </summary>
public class Immobilie
{
    public byte m_IDNummer;
    public string s_Bezeichnung;
    public int s_Kaufpreis;
    /// <summary>
    /// What the property brings when sold now; starts at the price on purchase and is revalued
    /// every year.
    /// </summary>
    public uint m_Verkaufspreis;
    public uint s_MonatlicheKosten;
    public uint s_MonatlicheEinnahmen;
    public ushort s_FameWert;
    public sbyte s_Glueck;
    public sbyte s_LPGlueck;

    public Immobilie()
    {
        m_IDNummer = 0;
        s_Bezeichnung = "";
    }

    public Immobilie(Immobilie pImmobilie)
    {
        Uebernehmen(pImmobilie);
    }

    private void Uebernehmen(Immobilie pImmobilie)
    {
        m_IDNummer = pImmobilie.m_IDNummer;
        s_Bezeichnung = pImmobilie.s_Bezeichnung;
        s_Kaufpreis = pImmobilie.s_Kaufpreis;
        m_Verkaufspreis = pImmobilie.m_Verkaufspreis;
        s_MonatlicheKosten = pImmobilie.s_MonatlicheKosten;
        s_MonatlicheEinnahmen = pImmobilie.s_MonatlicheEinnahmen;
        s_FameWert = pImmobilie.s_FameWert;
        s_Glueck = pImmobilie.s_Glueck;
        s_LPGlueck = pImmobilie.s_LPGlueck;
    }

    /// <summary>
    /// Runs on the bought copy: its value starts at the price paid.
    /// </summary>
    public void ImmobilienKauf()
    {
        m_Verkaufspreis = (uint)Mathf.Max(0, s_Kaufpreis);
    }

    /// <summary>
    /// Yearly revaluation of an owned property: value, running costs and rent each move by a
    /// random factor from SC_SettingEigentum.
    /// </summary>
    public void JaehrlicheNeubewertung()
    {
        m_Verkaufspreis = (uint)(m_Verkaufspreis * Random.Range(SC_SettingEigentum.immobilieWertfaktorMin, SC_SettingEigentum.immobilieWertfaktorMax));
        s_MonatlicheKosten = (uint)(s_MonatlicheKosten * Random.Range(SC_SettingEigentum.immobilieKostenfaktorMin, SC_SettingEigentum.immobilieKostenfaktorMax));
        s_MonatlicheEinnahmen = (uint)(s_MonatlicheEinnahmen * Random.Range(SC_SettingEigentum.immobilieMietfaktorMin, SC_SettingEigentum.immobilieMietfaktorMax));
    }

    /// <summary>
    /// Returns the row labels (ueberschrift) or the matching values for the lived-in property; the
    /// first two rows match NutzerEigentum.getWohnungsString's fallback (residence, rent).
    /// </summary>
    public string getInfoString(bool ueberschrift)
    {
        string text = "";
        if (ueberschrift)
        {
            text = Sprache.Text(1807);
            text += "\n" + Sprache.Text2(13) + ":";
            text += "\n" + Sprache.Text(204) + ":";
            text += "\n" + Sprache.Text2(10) + ":";
        }
        else
        {
            text = s_Bezeichnung;
            text += "\n" + HF.FormatGTZ(s_MonatlicheKosten) + " €";
            text += "\n" + s_FameWert.ToString();
            text += "\n" + s_Glueck.ToString();
        }
        return text;
    }

    /// <summary>
    /// The ID and the values that change while owned; name, price, fame and happiness come back
    /// from the catalogue on Load.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveByte(m_IDNummer);
        LoadClass.SaveUInt(m_Verkaufspreis);
        LoadClass.SaveUInt(s_MonatlicheKosten);
        LoadClass.SaveUInt(s_MonatlicheEinnahmen);
        yield return null;
    }

    public IEnumerator Load(int vers = 0)
    {
        m_IDNummer = LoadClass.LadeByte("m_IDNummer");
        uint verkaufspreis = LoadClass.LadeUInt("m_Verkaufspreis");
        uint kosten = LoadClass.LadeUInt("s_MonatlicheKosten");
        uint einnahmen = LoadClass.LadeUInt("s_MonatlicheEinnahmen");

        if (m_IDNummer < Immobilien_H.AlleImmobilien.Count)
        {
            Uebernehmen(Immobilien_H.AlleImmobilien[m_IDNummer]);
        }
        m_Verkaufspreis = verkaufspreis;
        s_MonatlicheKosten = kosten;
        s_MonatlicheEinnahmen = einnahmen;
        yield return null;
    }
}
