/*
 * Translates texts between six parallel columns loaded from five CSV files (Continent, Country,
 * Turnier, Cup, Stadium). Awake calls LadeDateien, which appends each data row as one entry to six
 * static lists per file, so one index means the same text in every column. Each Replace method
 * finds Input by ordinal equality and overwrites it in place with the entry at the same index for
 * the language number Sprache.Sprach_ID. When that number is not 0, the D list is the search key.
 * When it is 0, the E list is searched and the D entry is returned. If nothing matches, Input
 * stays unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

public class DBSprache : UnityEngine.MonoBehaviour
{
    public DBSprache instance;

    /// <summary>
    /// The lists are static and are appended to rather than cleared. A second DBSprache instance
    /// therefore adds another copy of every row, and lookups still stop at the first copy.
    /// </summary>
    private void Awake()
    {
        this.instance = this;
        this.LadeDateien();
    }

    /// <summary>
    /// Uses the lists from Database_Replace_Text_Continent.csv. For example, with Sprach_ID 3 and
    /// Input equal to DB_SpracheD[7], Input becomes DB_SpracheS[7]. With Sprach_ID 0 and Input
    /// equal to DB_SpracheE[7], Input becomes DB_SpracheD[7]. A Sprach_ID outside 0 to 5, or text
    /// that matches no entry, leaves Input unchanged.
    /// </summary>
    public static void ReplaceKontiSprache(ref string Input)
    {
        if (Sprache.Sprach_ID != 0)
        {
            // Linear scan of the D list. Because of the break below, a duplicated entry always
            // resolves to its first index.
            for (int i = 0; i < DBSprache.DB_SpracheD.Count; i++)
            {
                if (DBSprache.DB_SpracheD[i] == Input)
                {
                    // Each branch reads the same index from a different column. LadeDateien adds
                    // to all six lists for every row, so after a full load they have equal lengths
                    // and the index is in range.
                    if (Sprache.Sprach_ID == 1)
                    {
                        Input = DBSprache.DB_SpracheE[i];
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_SpracheF[i];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_SpracheS[i];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_SpracheI[i];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_SpracheP[i];
                    }
                    // Stops at the first match whether or not a branch assigned anything. A
                    // Sprach_ID above 5 or below 0 therefore ends the scan with Input unchanged.
                    break;
                }
            }
        }
        else if (Sprache.Sprach_ID != 1)
        {
            // Reached when Sprach_ID is 0. The E list is the search key here and the matching D
            // entry is returned, so text already in the E column is mapped back to D.
            for (int j = 0; j < DBSprache.DB_SpracheE.Count; j++)
            {
                if (DBSprache.DB_SpracheE[j] == Input)
                {
                    if (Sprache.Sprach_ID == 0)
                    {
                        Input = DBSprache.DB_SpracheD[j];
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_SpracheF[j];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_SpracheS[j];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_SpracheI[j];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_SpracheP[j];
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same two-way lookup as ReplaceKontiSprache, applied to the DB_LandSprache lists from
    /// Database_Replace_Text_Country.csv.
    /// </summary>
    public static void ReplaceLandSprache(ref string Input)
    {
        if (Sprache.Sprach_ID != 0)
        {
            // Searches the D column when Sprach_ID is not 0; the first match wins.
            for (int i = 0; i < DBSprache.DB_LandSpracheD.Count; i++)
            {
                if (DBSprache.DB_LandSpracheD[i] == Input)
                {
                    if (Sprache.Sprach_ID == 1)
                    {
                        Input = DBSprache.DB_LandSpracheE[i];
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_LandSpracheF[i];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_LandSpracheS[i];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_LandSpracheI[i];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_LandSpracheP[i];
                    }
                    break;
                }
            }
        }
        else if (Sprache.Sprach_ID != 1)
        {
            // E-to-D path for Sprach_ID 0, applied to the country lists.
            for (int j = 0; j < DBSprache.DB_LandSpracheE.Count; j++)
            {
                if (DBSprache.DB_LandSpracheE[j] == Input)
                {
                    if (Sprache.Sprach_ID == 0)
                    {
                        Input = DBSprache.DB_LandSpracheD[j];
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_LandSpracheF[j];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_LandSpracheS[j];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_LandSpracheI[j];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_LandSpracheP[j];
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same two-way lookup, applied to the DB_TurnierSprache lists from
    /// Database_Replace_Text_Turnier.csv. Unlike the other Replace methods, it also logs
    /// replacements.
    /// </summary>
    public static void ReplaceTurnierSprache(ref string Input)
    {
        if (Sprache.Sprach_ID != 0)
        {
            for (int i = 0; i < DBSprache.DB_TurnierSpracheD.Count; i++)
            {
                if (DBSprache.DB_TurnierSpracheD[i] == Input)
                {
                    if (Sprache.Sprach_ID == 1)
                    {
                        Input = DBSprache.DB_TurnierSpracheE[i];
                        // Writes the D and E text to the Unity console on every successful
                        // replacement with Sprach_ID 1. The other language branches do not log.
                        Debug.Log("Replace " + DBSprache.DB_TurnierSpracheD[i] + " gegen " + DBSprache.DB_TurnierSpracheE[i]);
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_TurnierSpracheF[i];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_TurnierSpracheS[i];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_TurnierSpracheI[i];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_TurnierSpracheP[i];
                    }
                    break;
                }
            }
        }
        else if (Sprache.Sprach_ID != 1)
        {
            // E-to-D path for Sprach_ID 0, applied to the Turnier lists.
            for (int j = 0; j < DBSprache.DB_TurnierSpracheE.Count; j++)
            {
                if (DBSprache.DB_TurnierSpracheE[j] == Input)
                {
                    if (Sprache.Sprach_ID == 0)
                    {
                        Input = DBSprache.DB_TurnierSpracheD[j];
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_TurnierSpracheF[j];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_TurnierSpracheS[j];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_TurnierSpracheI[j];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_TurnierSpracheP[j];
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same two-way lookup, applied to the DB_PokalSprache lists from
    /// Database_Replace_Text_Cup.csv.
    /// </summary>
    public static void ReplacePokalSprache(ref string Input)
    {
        if (Sprache.Sprach_ID != 0)
        {
            for (int i = 0; i < DBSprache.DB_PokalSpracheD.Count; i++)
            {
                if (DBSprache.DB_PokalSpracheD[i] == Input)
                {
                    if (Sprache.Sprach_ID == 1)
                    {
                        Input = DBSprache.DB_PokalSpracheE[i];
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_PokalSpracheF[i];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_PokalSpracheS[i];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_PokalSpracheI[i];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_PokalSpracheP[i];
                    }
                    break;
                }
            }
        }
        else if (Sprache.Sprach_ID != 1)
        {
            // E-to-D path for Sprach_ID 0, applied to the Cup lists.
            for (int j = 0; j < DBSprache.DB_PokalSpracheE.Count; j++)
            {
                if (DBSprache.DB_PokalSpracheE[j] == Input)
                {
                    if (Sprache.Sprach_ID == 0)
                    {
                        Input = DBSprache.DB_PokalSpracheD[j];
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_PokalSpracheF[j];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_PokalSpracheS[j];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_PokalSpracheI[j];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_PokalSpracheP[j];
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same two-way lookup, applied to the DB_StadionSprache lists from
    /// Database_Replace_Text_Stadium.csv.
    /// </summary>
    public static void ReplaceStadionSprache(ref string Input)
    {
        if (Sprache.Sprach_ID != 0)
        {
            for (int i = 0; i < DBSprache.DB_StadionSpracheD.Count; i++)
            {
                if (DBSprache.DB_StadionSpracheD[i] == Input)
                {
                    if (Sprache.Sprach_ID == 1)
                    {
                        Input = DBSprache.DB_StadionSpracheE[i];
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_StadionSpracheF[i];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_StadionSpracheS[i];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_StadionSpracheI[i];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_StadionSpracheP[i];
                    }
                    break;
                }
            }
        }
        else if (Sprache.Sprach_ID != 1)
        {
            // E-to-D path for Sprach_ID 0, applied to the Stadium lists.
            for (int j = 0; j < DBSprache.DB_StadionSpracheE.Count; j++)
            {
                if (DBSprache.DB_StadionSpracheE[j] == Input)
                {
                    if (Sprache.Sprach_ID == 0)
                    {
                        Input = DBSprache.DB_StadionSpracheD[j];
                    }
                    else if (Sprache.Sprach_ID == 2)
                    {
                        Input = DBSprache.DB_StadionSpracheF[j];
                    }
                    else if (Sprache.Sprach_ID == 3)
                    {
                        Input = DBSprache.DB_StadionSpracheS[j];
                    }
                    else if (Sprache.Sprach_ID == 4)
                    {
                        Input = DBSprache.DB_StadionSpracheI[j];
                    }
                    else if (Sprache.Sprach_ID == 5)
                    {
                        Input = DBSprache.DB_StadionSpracheP[j];
                    }
                    break;
                }
            }
        }
    }

    private void LadeDateien()
    {
        // The paths lead from the Unity data folder up one level into welt/Language.
        string[][] zeilen = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Database_Replace_Text_Continent.csv");
        for (int i = 0; i < zeilen.GetLength(0); i++)
        {
            // Row 0 holds column headings and is not added.
            if (i > 0)
            {
                // Each data row must have at least six cells, because there is no padding as in
                // AktionenSprache.AddFeld. A shorter row throws IndexOutOfRangeException, and the
                // remaining rows and files are not loaded. The lists filled before the failing
                // cell then hold one more entry than the rest, which breaks the index pairing.
                DBSprache.DB_SpracheD.Add(zeilen[i][0]);
                DBSprache.DB_SpracheE.Add(zeilen[i][1]);
                DBSprache.DB_SpracheF.Add(zeilen[i][2]);
                DBSprache.DB_SpracheS.Add(zeilen[i][3]);
                DBSprache.DB_SpracheI.Add(zeilen[i][4]);
                DBSprache.DB_SpracheP.Add(zeilen[i][5]);
            }
        }
        // Database_Replace_Text_Country.csv fills the DB_LandSprache lists with the same column
        // layout.
        zeilen = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Database_Replace_Text_Country.csv");
        for (int j = 0; j < zeilen.GetLength(0); j++)
        {
            if (j > 0)
            {
                DBSprache.DB_LandSpracheD.Add(zeilen[j][0]);
                DBSprache.DB_LandSpracheE.Add(zeilen[j][1]);
                DBSprache.DB_LandSpracheF.Add(zeilen[j][2]);
                DBSprache.DB_LandSpracheS.Add(zeilen[j][3]);
                DBSprache.DB_LandSpracheI.Add(zeilen[j][4]);
                DBSprache.DB_LandSpracheP.Add(zeilen[j][5]);
            }
        }
        // Database_Replace_Text_Turnier.csv fills the DB_TurnierSprache lists.
        zeilen = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Database_Replace_Text_Turnier.csv");
        for (int k = 0; k < zeilen.GetLength(0); k++)
        {
            if (k > 0)
            {
                DBSprache.DB_TurnierSpracheD.Add(zeilen[k][0]);
                DBSprache.DB_TurnierSpracheE.Add(zeilen[k][1]);
                DBSprache.DB_TurnierSpracheF.Add(zeilen[k][2]);
                DBSprache.DB_TurnierSpracheS.Add(zeilen[k][3]);
                DBSprache.DB_TurnierSpracheI.Add(zeilen[k][4]);
                DBSprache.DB_TurnierSpracheP.Add(zeilen[k][5]);
            }
        }
        // Database_Replace_Text_Cup.csv fills the DB_PokalSprache lists.
        zeilen = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Database_Replace_Text_Cup.csv");
        for (int l = 0; l < zeilen.GetLength(0); l++)
        {
            if (l > 0)
            {
                DBSprache.DB_PokalSpracheD.Add(zeilen[l][0]);
                DBSprache.DB_PokalSpracheE.Add(zeilen[l][1]);
                DBSprache.DB_PokalSpracheF.Add(zeilen[l][2]);
                DBSprache.DB_PokalSpracheS.Add(zeilen[l][3]);
                DBSprache.DB_PokalSpracheI.Add(zeilen[l][4]);
                DBSprache.DB_PokalSpracheP.Add(zeilen[l][5]);
            }
        }
        // Database_Replace_Text_Stadium.csv fills the DB_StadionSprache lists.
        zeilen = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Database_Replace_Text_Stadium.csv");
        for (int i2 = 0; i2 < zeilen.GetLength(0); i2++)
        {
            if (i2 > 0)
            {
                DBSprache.DB_StadionSpracheD.Add(zeilen[i2][0]);
                DBSprache.DB_StadionSpracheE.Add(zeilen[i2][1]);
                DBSprache.DB_StadionSpracheF.Add(zeilen[i2][2]);
                DBSprache.DB_StadionSpracheS.Add(zeilen[i2][3]);
                DBSprache.DB_StadionSpracheI.Add(zeilen[i2][4]);
                DBSprache.DB_StadionSpracheP.Add(zeilen[i2][5]);
            }
        }
    }

    /// <summary>
    /// Column 0 of the Continent file. ReplaceKontiSprache searches it whenever Sprach_ID is not 0,
    /// and returns its entries when Sprach_ID is 0.
    /// </summary>
    public static List<string> DB_SpracheD = new List<string>();

    /// <summary>
    /// Column 1 of the Continent file. It is the search key when Sprach_ID is 0 and the result when
    /// Sprach_ID is 1.
    /// </summary>
    public static List<string> DB_SpracheE = new List<string>();

    public static List<string> DB_SpracheF = new List<string>();

    public static List<string> DB_SpracheS = new List<string>();

    public static List<string> DB_SpracheI = new List<string>();

    public static List<string> DB_SpracheP = new List<string>();

    /// <summary>
    /// The country lists follow the same D, E, F, S, I, P column order and are read only by
    /// ReplaceLandSprache.
    /// </summary>
    public static List<string> DB_LandSpracheD = new List<string>();

    public static List<string> DB_LandSpracheE = new List<string>();

    public static List<string> DB_LandSpracheF = new List<string>();

    public static List<string> DB_LandSpracheS = new List<string>();

    public static List<string> DB_LandSpracheI = new List<string>();

    public static List<string> DB_LandSpracheP = new List<string>();

    /// <summary>
    /// The Turnier lists, in the same column order, are read by ReplaceTurnierSprache.
    /// </summary>
    public static List<string> DB_TurnierSpracheD = new List<string>();

    public static List<string> DB_TurnierSpracheE = new List<string>();

    public static List<string> DB_TurnierSpracheF = new List<string>();

    public static List<string> DB_TurnierSpracheS = new List<string>();

    public static List<string> DB_TurnierSpracheI = new List<string>();

    public static List<string> DB_TurnierSpracheP = new List<string>();

    /// <summary>
    /// The Cup lists, in the same column order, are read by ReplacePokalSprache.
    /// </summary>
    public static List<string> DB_PokalSpracheD = new List<string>();

    public static List<string> DB_PokalSpracheE = new List<string>();

    public static List<string> DB_PokalSpracheF = new List<string>();

    public static List<string> DB_PokalSpracheS = new List<string>();

    public static List<string> DB_PokalSpracheI = new List<string>();

    public static List<string> DB_PokalSpracheP = new List<string>();

    /// <summary>
    /// The Stadium lists, in the same column order, are read by ReplaceStadionSprache.
    /// </summary>
    public static List<string> DB_StadionSpracheD = new List<string>();

    public static List<string> DB_StadionSpracheE = new List<string>();

    public static List<string> DB_StadionSpracheF = new List<string>();

    public static List<string> DB_StadionSpracheS = new List<string>();

    public static List<string> DB_StadionSpracheI = new List<string>();

    public static List<string> DB_StadionSpracheP = new List<string>();
}
