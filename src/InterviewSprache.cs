/*
 * Loads interview texts from an English and a German CSV table into static lists, one per text
 * slot (the over text and five results) and per language. It replaces a German text with its
 * counterpart in the active language. Awake reads the language index from PlayerPrefs and calls
 * LadeDateien. ReplaceAktionenSprache then finds the text's index in the German list of its slot
 * and takes the entry at that index from the list GetTransListe returns. Only the text itself is
 * translated; no answer texts are kept.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity calls Awake when the object loads. The lists and SpracheID are static and shared by all
/// instances. SpracheID is read from the same PlayerPrefs key as in EreignisseSprache but is stored
/// separately.
/// </summary>
public class InterviewSprache : MonoBehaviour
{
    /// <summary>
    /// Over text per language. The suffix letter follows the SpracheID order D, E, F, S, I, P used
    /// in GetTransListe, and Res1 to Res5 below use the same layout.
    /// </summary>
    public static List<string> Aktionen_Ueber_SpracheD = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheE = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheF = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheS = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheI = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheP = new List<string>();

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

    //SprachID: 0=Deutsch,1=Englisch, 2=Französisch,3=Spanisch,4=Italienisch,5=Portugisisch
    public static int SpracheID = 0;
    /// <summary>
    /// Set to this component in Awake. It is an instance field, so it can only be read through a
    /// reference to the component.
    /// </summary>
    public InterviewSprache instance;
    /// <summary>
    /// A missing PlayerPrefs entry gives -1. That matches no language case, so GetTransListe
    /// returns null and ReplaceAktionenSprache changes nothing.
    /// </summary>
    void Awake()
    {
        //Sprache laden:
        SpracheID = PlayerPrefs.GetInt("0", -1);
        instance = this;
        LadeDateien();

    }
    /// <summary>
    /// Picks the list for slot Fall in language SpracheID and returns the static field itself.
    /// Returns null when either value is outside 0 to 5. Example: Fall 0 with SpracheID 1 gives
    /// Aktionen_Ueber_SpracheE.
    /// </summary>
    public static List<string> GetTransListe(int Fall)
    {
        List<string> list = null;
        switch (Fall)
        {
            case 0: //Über
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Ueber_SpracheD; break;
                    case 1: list = Aktionen_Ueber_SpracheE; break;
                    case 2: list = Aktionen_Ueber_SpracheF; break;
                    case 3: list = Aktionen_Ueber_SpracheS; break;
                    case 4: list = Aktionen_Ueber_SpracheI; break;
                    case 5: list = Aktionen_Ueber_SpracheP; break;
                }
                break;
            case 1: //Res1
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Res1_SpracheD; break;
                    case 1: list = Aktionen_Res1_SpracheE; break;
                    case 2: list = Aktionen_Res1_SpracheF; break;
                    case 3: list = Aktionen_Res1_SpracheS; break;
                    case 4: list = Aktionen_Res1_SpracheI; break;
                    case 5: list = Aktionen_Res1_SpracheP; break;
                }
                break;
            case 2: //Res2
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Res2_SpracheD; break;
                    case 1: list = Aktionen_Res2_SpracheE; break;
                    case 2: list = Aktionen_Res2_SpracheF; break;
                    case 3: list = Aktionen_Res2_SpracheS; break;
                    case 4: list = Aktionen_Res2_SpracheI; break;
                    case 5: list = Aktionen_Res2_SpracheP; break;
                }
                break;
            case 3: //Res3
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Res3_SpracheD; break;
                    case 1: list = Aktionen_Res3_SpracheE; break;
                    case 2: list = Aktionen_Res3_SpracheF; break;
                    case 3: list = Aktionen_Res3_SpracheS; break;
                    case 4: list = Aktionen_Res3_SpracheI; break;
                    case 5: list = Aktionen_Res3_SpracheP; break;
                }
                break;
            case 4: //Res4
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Res4_SpracheD; break;
                    case 1: list = Aktionen_Res4_SpracheE; break;
                    case 2: list = Aktionen_Res4_SpracheF; break;
                    case 3: list = Aktionen_Res4_SpracheS; break;
                    case 4: list = Aktionen_Res4_SpracheI; break;
                    case 5: list = Aktionen_Res4_SpracheP; break;
                }
                break;
            case 5: //Res5
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Res5_SpracheD; break;
                    case 1: list = Aktionen_Res5_SpracheE; break;
                    case 2: list = Aktionen_Res5_SpracheF; break;
                    case 3: list = Aktionen_Res5_SpracheS; break;
                    case 4: list = Aktionen_Res5_SpracheI; break;
                    case 5: list = Aktionen_Res5_SpracheP; break;
                }
                break;
        }
        return list;
    }
    /// <summary>
    /// Fall must be 0 to 5, because any other value leaves the German search list null and
    /// list.Count throws. Example: if Input equals Aktionen_Res1_SpracheD[2] and SpracheID is 1,
    /// Input becomes Aktionen_Res1_SpracheE[2].
    /// </summary>
    public static void ReplaceAktionenSprache(ref string Input, int Fall) //Nach Fall wird eine Übersetzungsliste gesucht, wenn eine geladen wird, wird diese durchsucht. Bei Übereinstimmung wird Input ersetzt und die Schleife beendet
    {
        List<string> list = null;//Resultliste
        List<string> ListeE = GetTransListe(Fall);
        // The German list is searched whatever the language, so Input must be the German text;
        // with SpracheID 0 a match replaces it with itself.
        switch (Fall)
        {
            case 0: //Über
                list = Aktionen_Ueber_SpracheD;
                break;
            case 1: //Res1
                list = Aktionen_Res1_SpracheD;
                break;
            case 2: //Res2
                list = Aktionen_Res2_SpracheD;
                break;
            case 3: //Res3
                list = Aktionen_Res3_SpracheD;
                break;
            case 4: //Res4
                list = Aktionen_Res4_SpracheD;
                break;
            case 5: //Res5
                list = Aktionen_Res5_SpracheD;
                break;
        }
        // Uses exact, case-sensitive comparison, and the first match wins. With no match, Input
        // stays unchanged.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == Input)
            {
                // If ListeE is null (no stored language) or shorter than the German list, the text
                // is skipped, and in both cases Input keeps its German text.
                if (ListeE != null && ListeE.Count > i)
                    Input = ListeE[i];
                return;
            }
        }
    }

    /// <summary>
    /// Appends one entry per call: the cell, or "" when the row is too short. Each slot list
    /// therefore gets one item per row, and indices stay aligned across slots and languages. No row
    /// bound is checked here; LadeDateien only passes rows inside temp.
    /// </summary>
    void AddFeld(int iNr, int FeldNr, List<string> dListe, string[][] temp)
    {
        if (temp[iNr].Length > FeldNr)
        {
            if (temp[iNr][FeldNr] != "")
                dListe.Add(temp[iNr][FeldNr]);
            else
                dListe.Add("");
        }
        else
            dListe.Add("");
    }

    /// <summary>
    /// Fills the English lists first, then the German ones, from the interview tables under
    /// welt/Language, one folder above the data folder. Row 0 and column 0 are not read; columns 1
    /// to 6 feed the over text and results 1 to 5. The lists are appended to here and not cleared.
    /// </summary>
    void LadeDateien()
    {
        string[][] temp = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Interview_EN.csv");
        for (int i = 0; i < temp.GetLength(0); i++)
        {
            // Skipping row 0 shifts every index by one: CSV row 3 ends up at index 2.
            if (i > 0)
            {
                AddFeld(i, 1, Aktionen_Ueber_SpracheE, temp);
                AddFeld(i, 2, Aktionen_Res1_SpracheE, temp);
                AddFeld(i, 3, Aktionen_Res2_SpracheE, temp);
                AddFeld(i, 4, Aktionen_Res3_SpracheE, temp);
                AddFeld(i, 5, Aktionen_Res4_SpracheE, temp);
                AddFeld(i, 6, Aktionen_Res5_SpracheE, temp);
            }
        }
        // The German lists are the search keys for ReplaceAktionenSprache. Their row order must
        // match the English table for each index to pair a text with its translation.
        temp = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Interview_DE.csv");
        for (int i = 0; i < temp.GetLength(0); i++)
        {
            if (i > 0)
            {
                AddFeld(i, 1, Aktionen_Ueber_SpracheD, temp);
                AddFeld(i, 2, Aktionen_Res1_SpracheD, temp);
                AddFeld(i, 3, Aktionen_Res2_SpracheD, temp);
                AddFeld(i, 4, Aktionen_Res3_SpracheD, temp);
                AddFeld(i, 5, Aktionen_Res4_SpracheD, temp);
                AddFeld(i, 6, Aktionen_Res5_SpracheD, temp);
            }
        }
    }
}
