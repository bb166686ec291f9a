/*
 * Loads event texts and their answer texts from per-language CSV tables into static lists, with
 * one list per text slot (the over text and five results) and per language. It then swaps a German
 * text for the one in the active language. Awake reads the language index from PlayerPrefs and
 * then calls LadeDateien, which fills the English and German lists row by row so that index k in
 * every list belongs to CSV row k+1. ReplaceEreignisseSprache finds the German text's index in its
 * slot and takes the text and answer at that same index from the lists chosen by GetTransListe and
 * GetTransListeAntwort. All of this state is static, so lookups only find texts after Awake has
 * run.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so Unity calls Awake when the component's object is loaded. The texts it loads
/// live in static fields and are shared by every instance and every caller.
/// </summary>
public class EreignisseSprache : MonoBehaviour
{
    /// <summary>
    /// Over text per language. The suffix letter follows the SpracheID order D=0, E=1, F=2, S=3,
    /// I=4, P=5, as the switches in GetTransListe show.
    /// </summary>
    public static List<string> Aktionen_Ueber_SpracheD = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheE = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheF = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheS = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheI = new List<string>();
    public static List<string> Aktionen_Ueber_SpracheP = new List<string>();

    /// <summary>
    /// Result 1 texts per language; Res2 to Res5 below use the same layout. Within one language all
    /// six slot lists grow together in LadeDateien, one entry per CSV row.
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
    /// Answer texts, laid out like the text lists above. The answer at index i belongs to the text
    /// at index i of the same slot and language.
    /// </summary>
    public static List<string> Aktionen_Antwort_Ueber_SpracheD = new List<string>();
    public static List<string> Aktionen_Antwort_Ueber_SpracheE = new List<string>();
    public static List<string> Aktionen_Antwort_Ueber_SpracheF = new List<string>();
    public static List<string> Aktionen_Antwort_Ueber_SpracheS = new List<string>();
    public static List<string> Aktionen_Antwort_Ueber_SpracheI = new List<string>();
    public static List<string> Aktionen_Antwort_Ueber_SpracheP = new List<string>();

    public static List<string> Aktionen_Antwort_Res1_SpracheD = new List<string>();
    public static List<string> Aktionen_Antwort_Res1_SpracheE = new List<string>();
    public static List<string> Aktionen_Antwort_Res1_SpracheF = new List<string>();
    public static List<string> Aktionen_Antwort_Res1_SpracheS = new List<string>();
    public static List<string> Aktionen_Antwort_Res1_SpracheI = new List<string>();
    public static List<string> Aktionen_Antwort_Res1_SpracheP = new List<string>();

    public static List<string> Aktionen_Antwort_Res2_SpracheD = new List<string>();
    public static List<string> Aktionen_Antwort_Res2_SpracheE = new List<string>();
    public static List<string> Aktionen_Antwort_Res2_SpracheF = new List<string>();
    public static List<string> Aktionen_Antwort_Res2_SpracheS = new List<string>();
    public static List<string> Aktionen_Antwort_Res2_SpracheI = new List<string>();
    public static List<string> Aktionen_Antwort_Res2_SpracheP = new List<string>();

    public static List<string> Aktionen_Antwort_Res3_SpracheD = new List<string>();
    public static List<string> Aktionen_Antwort_Res3_SpracheE = new List<string>();
    public static List<string> Aktionen_Antwort_Res3_SpracheF = new List<string>();
    public static List<string> Aktionen_Antwort_Res3_SpracheS = new List<string>();
    public static List<string> Aktionen_Antwort_Res3_SpracheI = new List<string>();
    public static List<string> Aktionen_Antwort_Res3_SpracheP = new List<string>();

    public static List<string> Aktionen_Antwort_Res4_SpracheD = new List<string>();
    public static List<string> Aktionen_Antwort_Res4_SpracheE = new List<string>();
    public static List<string> Aktionen_Antwort_Res4_SpracheF = new List<string>();
    public static List<string> Aktionen_Antwort_Res4_SpracheS = new List<string>();
    public static List<string> Aktionen_Antwort_Res4_SpracheI = new List<string>();
    public static List<string> Aktionen_Antwort_Res4_SpracheP = new List<string>();

    public static List<string> Aktionen_Antwort_Res5_SpracheD = new List<string>();
    public static List<string> Aktionen_Antwort_Res5_SpracheE = new List<string>();
    public static List<string> Aktionen_Antwort_Res5_SpracheF = new List<string>();
    public static List<string> Aktionen_Antwort_Res5_SpracheS = new List<string>();
    public static List<string> Aktionen_Antwort_Res5_SpracheI = new List<string>();
    public static List<string> Aktionen_Antwort_Res5_SpracheP = new List<string>();

    //SprachID: 0=Deutsch,1=Englisch, 2=Französisch,3=Spanisch,4=Italienisch,5=Portugisisch
    public static int SpracheID = 0;
    /// <summary>
    /// Set to this component in Awake. It is an instance field, not static, so it can only be read
    /// through a reference to the component.
    /// </summary>
    public EreignisseSprache instance;
    /// <summary>
    /// The language index is read before the lists are filled. A missing PlayerPrefs entry gives
    /// -1, which matches no language case, so GetTransListe then returns null and
    /// ReplaceEreignisseSprache leaves its strings as they are.
    /// </summary>
    void Awake()
    {
        //Sprache laden:
        SpracheID = PlayerPrefs.GetInt("0", -1);
        instance = this;
        // LadeDateien adds to the static lists without clearing them, so every Awake appends its
        // rows after whatever the lists already hold.
        LadeDateien();

    }
    /// <summary>
    /// Returns the list for slot Fall (0 over text, 1 to 5 results) in language SpracheID. The
    /// result is the static field itself, not a copy, so changing it changes the stored texts. Fall
    /// or SpracheID outside 0 to 5 gives null. Example: Fall 3 with SpracheID 1 returns
    /// Aktionen_Res3_SpracheE.
    /// </summary>
    public static List<string> GetTransListe(int Fall)
    {
        List<string> list = null;
        switch (Fall)
        {
            case 0: //Über
                // The inner switch picks the language, and each outer case repeats it for its own
                // slot.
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
        // Still null when no case matched.
        return list;
    }
    /// <summary>
    /// Makes the same selection as GetTransListe, but over the answer lists. For equal Fall and
    /// SpracheID, both methods return lists whose indices line up. Values outside 0 to 5 again give
    /// null.
    /// </summary>
    public static List<string> GetTransListeAntwort(int Fall)
    {
        List<string> list = null;
        switch (Fall)
        {
            case 0: //Über
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Antwort_Ueber_SpracheD; break;
                    case 1: list = Aktionen_Antwort_Ueber_SpracheE; break;
                    case 2: list = Aktionen_Antwort_Ueber_SpracheF; break;
                    case 3: list = Aktionen_Antwort_Ueber_SpracheS; break;
                    case 4: list = Aktionen_Antwort_Ueber_SpracheI; break;
                    case 5: list = Aktionen_Antwort_Ueber_SpracheP; break;
                }
                break;
            case 1: //Res1
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Antwort_Res1_SpracheD; break;
                    case 1: list = Aktionen_Antwort_Res1_SpracheE; break;
                    case 2: list = Aktionen_Antwort_Res1_SpracheF; break;
                    case 3: list = Aktionen_Antwort_Res1_SpracheS; break;
                    case 4: list = Aktionen_Antwort_Res1_SpracheI; break;
                    case 5: list = Aktionen_Antwort_Res1_SpracheP; break;
                }
                break;
            case 2: //Res2
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Antwort_Res2_SpracheD; break;
                    case 1: list = Aktionen_Antwort_Res2_SpracheE; break;
                    case 2: list = Aktionen_Antwort_Res2_SpracheF; break;
                    case 3: list = Aktionen_Antwort_Res2_SpracheS; break;
                    case 4: list = Aktionen_Antwort_Res2_SpracheI; break;
                    case 5: list = Aktionen_Antwort_Res2_SpracheP; break;
                }
                break;
            case 3: //Res3
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Antwort_Res3_SpracheD; break;
                    case 1: list = Aktionen_Antwort_Res3_SpracheE; break;
                    case 2: list = Aktionen_Antwort_Res3_SpracheF; break;
                    case 3: list = Aktionen_Antwort_Res3_SpracheS; break;
                    case 4: list = Aktionen_Antwort_Res3_SpracheI; break;
                    case 5: list = Aktionen_Antwort_Res3_SpracheP; break;
                }
                break;
            case 4: //Res4
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Antwort_Res4_SpracheD; break;
                    case 1: list = Aktionen_Antwort_Res4_SpracheE; break;
                    case 2: list = Aktionen_Antwort_Res4_SpracheF; break;
                    case 3: list = Aktionen_Antwort_Res4_SpracheS; break;
                    case 4: list = Aktionen_Antwort_Res4_SpracheI; break;
                    case 5: list = Aktionen_Antwort_Res4_SpracheP; break;
                }
                break;
            case 5: //Res5
                switch (SpracheID)
                {
                    case 0: list = Aktionen_Antwort_Res5_SpracheD; break;
                    case 1: list = Aktionen_Antwort_Res5_SpracheE; break;
                    case 2: list = Aktionen_Antwort_Res5_SpracheF; break;
                    case 3: list = Aktionen_Antwort_Res5_SpracheS; break;
                    case 4: list = Aktionen_Antwort_Res5_SpracheI; break;
                    case 5: list = Aktionen_Antwort_Res5_SpracheP; break;
                }
                break;
        }
        return list;
    }
    /// <summary>
    /// Fall must be 0 to 5, because the German list of the slot is always searched and any other
    /// Fall leaves it null, so list.Count throws. The German text's index selects both the new text
    /// and the answer. Example: if Input equals Aktionen_Res2_SpracheD[3] and SpracheID is 1, Input
    /// becomes Aktionen_Res2_SpracheE[3] and InputAnwort becomes Aktionen_Antwort_Res2_SpracheE[3].
    /// </summary>
    public static void ReplaceEreignisseSprache(ref string Input, ref string InputAnwort, int Fall) //Nach Fall wird eine Übersetzungsliste gesucht, wenn eine geladen wird, wird diese durchsucht. Bei Übereinstimmung wird Input ersetzt und die Schleife beendet
    {
        List<string> list = null;//Resultliste
        // Both target lists are fetched before the search. With no stored language they are null,
        // and the loop below then only finds the index without changing either string.
        List<string> ListeE = GetTransListe(Fall);
        List<string> ListeAE = GetTransListeAntwort(Fall);
        // The search list is the German one whatever the language, so Input must be the German
        // text. With SpracheID 0 a match replaces Input with itself and still sets InputAnwort to
        // the German answer.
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
        // Uses exact, case-sensitive string comparison. If German texts repeat, the first index
        // wins. With no match, both Input and InputAnwort stay unchanged.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == Input)
            {
                // The Count check skips a target list shorter than the German one. ListeAE is
                // indexed without its own check; this holds because LadeDateien adds one answer
                // for each text row of the same language, so both lists have equal counts.
                if (ListeE != null && ListeE.Count > i)
                {
                    Input = ListeE[i];
                    InputAnwort = ListeAE[i];
                }
                // Returns on the first match even when no translation was taken.
                return;
            }
        }
    }

    /// <summary>
    /// Appends exactly one entry per call: cell FeldNr of row iNr, or "" when that row has fewer
    /// cells. Short rows therefore keep every slot list aligned to the row index. No row bound is
    /// checked here, so iNr must be a row of temp; LadeDateien only passes rows from the same
    /// table's loop.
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
    /// This behaves the same as AddFeld, but is used for the answer files, and a row the file lacks
    /// also becomes "". Both must keep adding one entry per row, or answers drift away from their texts.
    /// </summary>
    void AddAntwortFeld(int iNr, int FeldNr, List<string> dListe, string[][] temp)
    {
        // The row bound is needed because iNr comes from the event table's loop, not the answer
        // table's. Answer rows past the last event row are never read.
        if (iNr < temp.Length && temp[iNr].Length > FeldNr)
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
    /// Fills the English lists first, then the German ones, from two table pairs under
    /// welt/Language. Row 0 is skipped and column 0 is not read; columns 1 to 6 go to the over text
    /// and results 1 to 5. Example: an event table with 4 rows gives 3 entries in every list, and
    /// row 2, column 4 ends up at Aktionen_Res3_SpracheE[1].
    /// </summary>
    void LadeDateien()
    {
        // Application.dataPath followed by /../ points one folder above the data folder, so the
        // tables sit beside it rather than inside it.
        string[][] tempe = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Events_EN.csv");
        string[][] tempEn = CSVReader.readCSV(Application.dataPath + "/../welt/Language/EventsResult_EN.csv");
        // A row count mismatch is only logged. Loading continues; rows missing from the answer
        // file are stored as "", and a shorter event file yields fewer entries.
        if (tempe.GetLength(0) != tempEn.GetLength(0)) Debug.Log("<color=red>Eventtext und Antworttextdatei müssen die identische Struktur und identische Anzahl an Einträgen haben.</color>");
        // The loop runs over the event table's rows, so that table decides how many entries each
        // list gets. The answer table is read at the same row numbers.
        for (int i = 0; i < tempe.GetLength(0); i++)
        {
            // Leaving out row 0 shifts every index by one: CSV row k+1 is stored at list index k.
            if (i > 0)
            {
                AddFeld(i, 1, Aktionen_Ueber_SpracheE, tempe);
                AddFeld(i, 2, Aktionen_Res1_SpracheE, tempe);
                AddFeld(i, 3, Aktionen_Res2_SpracheE, tempe);
                AddFeld(i, 4, Aktionen_Res3_SpracheE, tempe);
                AddFeld(i, 5, Aktionen_Res4_SpracheE, tempe);
                AddFeld(i, 6, Aktionen_Res5_SpracheE, tempe);

                // Answers are added in the same iteration as their texts. This keeps text and
                // answer lists of one language at equal counts, which the unchecked ListeAE[i] in
                // ReplaceEreignisseSprache needs.
                AddAntwortFeld(i, 1, Aktionen_Antwort_Ueber_SpracheE, tempEn);
                AddAntwortFeld(i, 2, Aktionen_Antwort_Res1_SpracheE, tempEn);
                AddAntwortFeld(i, 3, Aktionen_Antwort_Res2_SpracheE, tempEn);
                AddAntwortFeld(i, 4, Aktionen_Antwort_Res3_SpracheE, tempEn);
                AddAntwortFeld(i, 5, Aktionen_Antwort_Res4_SpracheE, tempEn);
                AddAntwortFeld(i, 6, Aktionen_Antwort_Res5_SpracheE, tempEn);
            }
        }
        // Same pass for German. The German lists are the keys ReplaceEreignisseSprache searches,
        // so their row order must match the English tables for an index to pair a text with its
        // translation.
        tempe = CSVReader.readCSV(Application.dataPath + "/../welt/Language/Events_DE.csv");
        tempEn = CSVReader.readCSV(Application.dataPath + "/../welt/Language/EventsResult_DE.csv");
        if (tempe.GetLength(0) != tempEn.GetLength(0)) Debug.Log("<color=red>Eventtext und Antworttextdatei müssen die identische Struktur und identische Anzahl an Einträgen haben.</color>");
        for (int i = 0; i < tempe.GetLength(0); i++)
        {
            if (i > 0)
            {
                // The column-to-slot mapping matches the English pass, so the same column feeds
                // the same slot in both languages.
                AddFeld(i, 1, Aktionen_Ueber_SpracheD, tempe);
                AddFeld(i, 2, Aktionen_Res1_SpracheD, tempe);
                AddFeld(i, 3, Aktionen_Res2_SpracheD, tempe);
                AddFeld(i, 4, Aktionen_Res3_SpracheD, tempe);
                AddFeld(i, 5, Aktionen_Res4_SpracheD, tempe);
                AddFeld(i, 6, Aktionen_Res5_SpracheD, tempe);

                AddAntwortFeld(i, 1, Aktionen_Antwort_Ueber_SpracheD, tempEn);
                AddAntwortFeld(i, 2, Aktionen_Antwort_Res1_SpracheD, tempEn);
                AddAntwortFeld(i, 3, Aktionen_Antwort_Res2_SpracheD, tempEn);
                AddAntwortFeld(i, 4, Aktionen_Antwort_Res3_SpracheD, tempEn);
                AddAntwortFeld(i, 5, Aktionen_Antwort_Res4_SpracheD, tempEn);
                AddAntwortFeld(i, 6, Aktionen_Antwort_Res5_SpracheD, tempEn);
            }
        }
    }
}
