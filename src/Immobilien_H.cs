using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The catalogue of buyable properties, read once by Main.Start from welt/Config/Immobilien.csv.
/// Row 0 names the columns; every further row is one property, and its row number minus one is
/// its m_IDNummer and its index in AlleImmobilien:
/// Bezeichnung;Kaufpreis;MonatlicheKosten;MonatlicheEinnahmen;Fame;Glueck;PartnerGlueck.
/// IDs must stay at or below 250, since PrivatLeben.Wohnung above 250 means "no own home".
/// Blank rows are skipped.
/// </summary>
public class Immobilien_H : CSVReader
{
    public static List<Immobilie> AlleImmobilien = new List<Immobilie>();

    /// <summary>
    /// Monthly rent while the player lives in no property of his own (Wohnung 254). The same 1000 €
    /// shows in NutzerEigentum.getWohnungsString.
    /// </summary>
    public static int s_Mietkosten = 1000;

    public static void FillImmobilien()
    {
        AlleImmobilien = new List<Immobilie>();

        string[][] daten = readCSV(Application.dataPath + "/../welt/Config/Immobilien.csv");

        for (int z = 1; z < daten.Length; z++)
        {
            string[] zeile = daten[z];
            if (zeile.Length < 7 || zeile[0].Trim() == "")
            {
                continue;
            }

            Immobilie tempImmobilie = new Immobilie();
            tempImmobilie.m_IDNummer = (byte)AlleImmobilien.Count;
            tempImmobilie.s_Bezeichnung = zeile[0].Trim();
            tempImmobilie.s_Kaufpreis = int.Parse(zeile[1]);
            tempImmobilie.s_MonatlicheKosten = uint.Parse(zeile[2]);
            tempImmobilie.s_MonatlicheEinnahmen = uint.Parse(zeile[3]);
            tempImmobilie.s_FameWert = ushort.Parse(zeile[4]);
            tempImmobilie.s_Glueck = sbyte.Parse(zeile[5]);
            tempImmobilie.s_LPGlueck = sbyte.Parse(zeile[6]);
            // On offer, the value is the price; it only changes once the property is owned.
            tempImmobilie.m_Verkaufspreis = (uint)tempImmobilie.s_Kaufpreis;

            AlleImmobilien.Add(tempImmobilie);
        }
    }
}
