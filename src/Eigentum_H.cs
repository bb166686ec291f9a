using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The catalogue of buyable possessions, read once by Main.Start from welt/Config/Eigentum.csv.
/// Row 0 names the columns; every further row is one item, and its row number minus one is its
/// m_IDNummer and its index in AllesEigentum, s_Kaufpreis and s_Nutzungsdauer:
/// Bezeichnung;Kaufpreis;Nutzungsdauer;Unterhalt;Fame;Sonderwirkung;Sonderwirkungsstaerke
/// followed by any number of Wirkung;Staerke pairs. Sonderwirkung is a name of
/// Enums.sonderwirkungEigentum, Wirkung a name of Wirk_H.WirkungsArt. Nutzungsdauer 0 marks an
/// asset that never wears out. Blank rows are skipped.
/// </summary>
public class Eigentum_H : CSVReader
{
    public static List<Eigentum> AllesEigentum = new List<Eigentum>();

    /// <summary>
    /// Catalogue price and use period per ID, used to restore an item that goes back on sale.
    /// </summary>
    public static uint[] s_Kaufpreis = new uint[0];
    public static int[] s_Nutzungsdauer = new int[0];

    public static void FillEigentum()
    {
        AllesEigentum = new List<Eigentum>();

        string[][] daten = readCSV(Application.dataPath + "/../welt/Config/Eigentum.csv");

        for (int z = 1; z < daten.Length; z++)
        {
            string[] zeile = daten[z];
            if (zeile.Length < 7 || zeile[0].Trim() == "")
            {
                continue;
            }

            Eigentum tempEigentum = new Eigentum();
            tempEigentum.m_IDNummer = (byte)AllesEigentum.Count;
            tempEigentum.s_Bezeichnung = zeile[0].Trim();
            tempEigentum.s_Kaufpreis = uint.Parse(zeile[1]);
            tempEigentum.s_Nutzungsdauer = int.Parse(zeile[2]);
            tempEigentum.s_Unterhalt = int.Parse(zeile[3]);
            tempEigentum.s_FameWert = ushort.Parse(zeile[4]);
            tempEigentum.s_Sonderwirkung = (Enums.sonderwirkungEigentum)System.Enum.Parse(typeof(Enums.sonderwirkungEigentum), zeile[5].Trim());
            tempEigentum.s_SonderwirkungsStaerke = int.Parse(zeile[6]);
            // The resale value of a new item is 70% of its price, the same value WertReset restores.
            tempEigentum.s_Verkaufswert = (uint)((float)tempEigentum.s_Kaufpreis * 0.7f);

            for (int s = 7; s + 1 < zeile.Length; s += 2)
            {
                if (zeile[s].Trim() == "")
                {
                    continue;
                }
                Wirk_H.WirkungsArt art = (Wirk_H.WirkungsArt)System.Enum.Parse(typeof(Wirk_H.WirkungsArt), zeile[s].Trim());
                tempEigentum.addWirkung(art, sbyte.Parse(zeile[s + 1]));
            }

            AllesEigentum.Add(tempEigentum);
        }

        s_Kaufpreis = new uint[AllesEigentum.Count];
        s_Nutzungsdauer = new int[AllesEigentum.Count];
        for (int i = 0; i < AllesEigentum.Count; i++)
        {
            s_Kaufpreis[i] = AllesEigentum[i].s_Kaufpreis;
            s_Nutzungsdauer[i] = AllesEigentum[i].s_Nutzungsdauer;
        }
    }
}
