/*
 * Loads action texts from two CSV files into static lists, one per category and language letter,
 * and translates a D-list text into the language saved in PlayerPrefs by matching its position.
 * Awake first reads the language number and then calls LadeDateien, which fills the D and E lists.
 * ReplaceAktionenSprache finds Input in the D list of one category and copies the entry at the
 * same index from the list that GetTransListe chooses. Entries are paired only by CSV row, so one
 * index names the same action in every language. The lists and SpracheID are static, so every
 * instance and every caller shares them.
 */
using System.Collections.Generic;
using UnityEngine;

public class AktionenSprache : UnityEngine.MonoBehaviour
{
    public AktionenSprache instance;

    /// <summary>
    /// Sets the language number before loading the lists. The lists are appended to and never
    /// cleared, so a second instance's Awake adds another copy of every row. Lookups still use the
    /// first copy, because the search stops at the first match.
    /// </summary>
    private void Awake()
    {
        // Key "0" holds the language number. If nothing is saved, SpracheID becomes -1, which no
        // case in GetTransListe handles, so every translation leaves its input unchanged.
        AktionenSprache.SpracheID = PlayerPrefs.GetInt("0", -1);
        this.instance = this;
        this.LadeDateien();
    }

    /// <summary>
    /// Fall selects the category (0 = Ueber, 1 to 5 = Res1 to Res5) and SpracheID selects the
    /// letter (0 D, 1 E, 2 F, 3 S, 4 I, 5 P). For example, Fall 2 with SpracheID 1 returns
    /// Aktionen_Res2_SpracheE. A Fall or SpracheID outside 0 to 5 returns null, because no case
    /// assigns result. The caller gets the shared static list itself, so any change it makes
    /// affects every later lookup.
    /// </summary>
    public static List<string> GetTransListe(int Fall)
    {
        List<string> result = null;
        switch (Fall)
        {
            case 0:
                switch (AktionenSprache.SpracheID)
                {
                    case 0:
                        result = AktionenSprache.Aktionen_Ueber_SpracheD;
                        break;
                    case 1:
                        result = AktionenSprache.Aktionen_Ueber_SpracheE;
                        break;
                    case 2:
                        result = AktionenSprache.Aktionen_Ueber_SpracheF;
                        break;
                    case 3:
                        result = AktionenSprache.Aktionen_Ueber_SpracheS;
                        break;
                    case 4:
                        result = AktionenSprache.Aktionen_Ueber_SpracheI;
                        break;
                    case 5:
                        result = AktionenSprache.Aktionen_Ueber_SpracheP;
                        break;
                }
                break;
            case 1:
                switch (AktionenSprache.SpracheID)
                {
                    case 0:
                        result = AktionenSprache.Aktionen_Res1_SpracheD;
                        break;
                    case 1:
                        result = AktionenSprache.Aktionen_Res1_SpracheE;
                        break;
                    case 2:
                        result = AktionenSprache.Aktionen_Res1_SpracheF;
                        break;
                    case 3:
                        result = AktionenSprache.Aktionen_Res1_SpracheS;
                        break;
                    case 4:
                        result = AktionenSprache.Aktionen_Res1_SpracheI;
                        break;
                    case 5:
                        result = AktionenSprache.Aktionen_Res1_SpracheP;
                        break;
                }
                break;
            case 2:
                switch (AktionenSprache.SpracheID)
                {
                    case 0:
                        result = AktionenSprache.Aktionen_Res2_SpracheD;
                        break;
                    case 1:
                        result = AktionenSprache.Aktionen_Res2_SpracheE;
                        break;
                    case 2:
                        result = AktionenSprache.Aktionen_Res2_SpracheF;
                        break;
                    case 3:
                        result = AktionenSprache.Aktionen_Res2_SpracheS;
                        break;
                    case 4:
                        result = AktionenSprache.Aktionen_Res2_SpracheI;
                        break;
                    case 5:
                        result = AktionenSprache.Aktionen_Res2_SpracheP;
                        break;
                }
                break;
            case 3:
                switch (AktionenSprache.SpracheID)
                {
                    case 0:
                        result = AktionenSprache.Aktionen_Res3_SpracheD;
                        break;
                    case 1:
                        result = AktionenSprache.Aktionen_Res3_SpracheE;
                        break;
                    case 2:
                        result = AktionenSprache.Aktionen_Res3_SpracheF;
                        break;
                    case 3:
                        result = AktionenSprache.Aktionen_Res3_SpracheS;
                        break;
                    case 4:
                        result = AktionenSprache.Aktionen_Res3_SpracheI;
                        break;
                    case 5:
                        result = AktionenSprache.Aktionen_Res3_SpracheP;
                        break;
                }
                break;
            case 4:
                switch (AktionenSprache.SpracheID)
                {
                    case 0:
                        result = AktionenSprache.Aktionen_Res4_SpracheD;
                        break;
                    case 1:
                        result = AktionenSprache.Aktionen_Res4_SpracheE;
                        break;
                    case 2:
                        result = AktionenSprache.Aktionen_Res4_SpracheF;
                        break;
                    case 3:
                        result = AktionenSprache.Aktionen_Res4_SpracheS;
                        break;
                    case 4:
                        result = AktionenSprache.Aktionen_Res4_SpracheI;
                        break;
                    case 5:
                        result = AktionenSprache.Aktionen_Res4_SpracheP;
                        break;
                }
                break;
            case 5:
                switch (AktionenSprache.SpracheID)
                {
                    case 0:
                        result = AktionenSprache.Aktionen_Res5_SpracheD;
                        break;
                    case 1:
                        result = AktionenSprache.Aktionen_Res5_SpracheE;
                        break;
                    case 2:
                        result = AktionenSprache.Aktionen_Res5_SpracheF;
                        break;
                    case 3:
                        result = AktionenSprache.Aktionen_Res5_SpracheS;
                        break;
                    case 4:
                        result = AktionenSprache.Aktionen_Res5_SpracheI;
                        break;
                    case 5:
                        result = AktionenSprache.Aktionen_Res5_SpracheP;
                        break;
                }
                break;
        }
        return result;
    }

    /// <summary>
    /// Translates Input in place by finding the first index where the D list of category Fall
    /// equals Input, then writing back the target list's entry at that index. For example, if
    /// Aktionen_Res1_SpracheD[3] equals Input and SpracheID is 1, Input becomes
    /// Aktionen_Res1_SpracheE[3]. With no match, a null target list or a target list that is too
    /// short, Input keeps its value. With SpracheID 0 the D entry replaces itself.
    /// </summary>
    public static void ReplaceAktionenSprache(ref string Input, int Fall)
    {
        List<string> list = null;
        List<string> transListe = AktionenSprache.GetTransListe(Fall);
        // The D list is always the search key, so only D-list text is recognised. Fall must be 0
        // to 5; otherwise list stays null and list.Count below throws a NullReferenceException.
        switch (Fall)
        {
            case 0:
                list = AktionenSprache.Aktionen_Ueber_SpracheD;
                break;
            case 1:
                list = AktionenSprache.Aktionen_Res1_SpracheD;
                break;
            case 2:
                list = AktionenSprache.Aktionen_Res2_SpracheD;
                break;
            case 3:
                list = AktionenSprache.Aktionen_Res3_SpracheD;
                break;
            case 4:
                list = AktionenSprache.Aktionen_Res4_SpracheD;
                break;
            case 5:
                list = AktionenSprache.Aktionen_Res5_SpracheD;
                break;
        }
        for (int i = 0; i < list.Count; i++)
        {
            // Uses ordinal string equality. Both branches leave the loop on the first match, so a
            // text that appears twice in the D list always translates through its first index.
            if (list[i] == Input)
            {
                // The target list can be shorter than the D list, for example while it is still
                // empty. The count check keeps the index in range and leaves Input as it was.
                if (transListe != null && transListe.Count > i)
                {
                    Input = transListe[i];
                    break;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Appends one cell of row iNr to dListe, or "" when the row has fewer than FeldNr + 1 cells.
    /// This way every data row adds exactly one entry to each list and the indices stay aligned.
    /// For example, a row with 3 cells gives real values for fields 1 and 2 and "" for fields 3 to
    /// 6.
    /// </summary>
    private void AddFeld(int iNr, int FeldNr, List<string> dListe, string[][] temp)
    {
        if (temp[iNr].Length > FeldNr)
        {
            if (temp[iNr][FeldNr] != "")
            {
                dListe.Add(temp[iNr][FeldNr]);
            }
            else
            {
                dListe.Add("");
            }
        }
        else
        {
            dListe.Add("");
        }
    }

    /// <summary>
    /// Fills the E lists from Aktionen_EN.csv, then the D lists from Aktionen_DE.csv, using columns
    /// 1 to 6; column 0 is not read. Entries are paired only by index, so both files must list the
    /// actions in the same row order. A file row at position r ends up at list index r - 1.
    /// </summary>
    private void LadeDateien()
    {
        // The path goes from the Unity data folder up one level into welt/Language.
        string[][] csvZeilen = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Aktionen_EN.csv");
        for (int i = 0; i < csvZeilen.GetLength(0); i++)
        {
            // Row 0 is skipped as a header row.
            if (i > 0)
            {
                // Column 1 feeds the Ueber list and columns 2 to 6 feed Res1 to Res5, so column c
                // corresponds to Fall c - 1 in GetTransListe.
                this.AddFeld(i, 1, AktionenSprache.Aktionen_Ueber_SpracheE, csvZeilen);
                this.AddFeld(i, 2, AktionenSprache.Aktionen_Res1_SpracheE, csvZeilen);
                this.AddFeld(i, 3, AktionenSprache.Aktionen_Res2_SpracheE, csvZeilen);
                this.AddFeld(i, 4, AktionenSprache.Aktionen_Res3_SpracheE, csvZeilen);
                this.AddFeld(i, 5, AktionenSprache.Aktionen_Res4_SpracheE, csvZeilen);
                this.AddFeld(i, 6, AktionenSprache.Aktionen_Res5_SpracheE, csvZeilen);
            }
        }
        // The D lists get the same column layout; they are the search keys for
        // ReplaceAktionenSprache.
        csvZeilen = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Aktionen_DE.csv");
        for (int j = 0; j < csvZeilen.GetLength(0); j++)
        {
            if (j > 0)
            {
                this.AddFeld(j, 1, AktionenSprache.Aktionen_Ueber_SpracheD, csvZeilen);
                this.AddFeld(j, 2, AktionenSprache.Aktionen_Res1_SpracheD, csvZeilen);
                this.AddFeld(j, 3, AktionenSprache.Aktionen_Res2_SpracheD, csvZeilen);
                this.AddFeld(j, 4, AktionenSprache.Aktionen_Res3_SpracheD, csvZeilen);
                this.AddFeld(j, 5, AktionenSprache.Aktionen_Res4_SpracheD, csvZeilen);
                this.AddFeld(j, 6, AktionenSprache.Aktionen_Res5_SpracheD, csvZeilen);
            }
        }
    }

    /// <summary>
    /// Column 1 of Aktionen_DE.csv; ReplaceAktionenSprache searches this list when Fall is 0.
    /// </summary>
    public static List<string> Aktionen_Ueber_SpracheD = new List<string>();

    /// <summary>
    /// Column 1 of Aktionen_EN.csv; the target list for Fall 0 when SpracheID is 1.
    /// </summary>
    public static List<string> Aktionen_Ueber_SpracheE = new List<string>();

    public static List<string> Aktionen_Ueber_SpracheF = new List<string>();

    public static List<string> Aktionen_Ueber_SpracheS = new List<string>();

    public static List<string> Aktionen_Ueber_SpracheI = new List<string>();

    public static List<string> Aktionen_Ueber_SpracheP = new List<string>();

    /// <summary>
    /// The Res1 to Res5 groups repeat the Ueber layout: the D list is the search key and the list
    /// at the same letter is the target.
    /// </summary>
    public static List<string> Aktionen_Res1_SpracheD = new List<string>();

    public static List<string> Aktionen_Res1_SpracheE = new List<string>();

    public static List<string> Aktionen_Res1_SpracheF = new List<string>();

    public static List<string> Aktionen_Res1_SpracheS = new List<string>();

    public static List<string> Aktionen_Res1_SpracheI = new List<string>();

    public static List<string> Aktionen_Res1_SpracheP = new List<string>();

    public static List<string> Aktionen_Res2_SpracheD = new List<string>();

    public static List<string> Aktionen_Res2_SpracheE = new List<string>();

    public static List<string> Aktionen_Res2_SpracheF = new List<string>();

    public static List<string> Aktionen_Res2_SpracheS = new List<string>();

    public static List<string> Aktionen_Res2_SpracheI = new List<string>();

    public static List<string> Aktionen_Res2_SpracheP = new List<string>();

    public static List<string> Aktionen_Res3_SpracheD = new List<string>();

    public static List<string> Aktionen_Res3_SpracheE = new List<string>();

    public static List<string> Aktionen_Res3_SpracheF = new List<string>();

    public static List<string> Aktionen_Res3_SpracheS = new List<string>();

    public static List<string> Aktionen_Res3_SpracheI = new List<string>();

    public static List<string> Aktionen_Res3_SpracheP = new List<string>();

    public static List<string> Aktionen_Res4_SpracheD = new List<string>();

    public static List<string> Aktionen_Res4_SpracheE = new List<string>();

    public static List<string> Aktionen_Res4_SpracheF = new List<string>();

    public static List<string> Aktionen_Res4_SpracheS = new List<string>();

    public static List<string> Aktionen_Res4_SpracheI = new List<string>();

    public static List<string> Aktionen_Res4_SpracheP = new List<string>();

    public static List<string> Aktionen_Res5_SpracheD = new List<string>();

    public static List<string> Aktionen_Res5_SpracheE = new List<string>();

    public static List<string> Aktionen_Res5_SpracheF = new List<string>();

    public static List<string> Aktionen_Res5_SpracheS = new List<string>();

    public static List<string> Aktionen_Res5_SpracheI = new List<string>();

    public static List<string> Aktionen_Res5_SpracheP = new List<string>();

    /// <summary>
    /// Language number read by GetTransListe. The initializer 0 holds only until Awake replaces it
    /// with the saved PlayerPrefs value or -1.
    /// </summary>
    public static int SpracheID = 0;
}
