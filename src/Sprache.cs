using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Holds the game's screen texts in the chosen language. Each text group (Text, Text2, ZText,
/// TextHandy, TextMail, TextTut, TextAn) is one CSV per language in welt/Language/, named
/// Group_DE.csv, Group_EN.csv and so on. Row 0 is a header; column 0 holds the text number or
/// key, column 1 the text. A text that no row holds reads as "[Group Nr]", so a screen with
/// missing words still opens and shows which text is missing.
/// </summary>
public class Sprache : MonoBehaviour
{
    //SprachID: 0=Deutsch,1=Englisch, 2=Französisch,3=Spanisch,4=Italienisch,5=Portugisisch
    private static int sprachID = 0;

    /// <summary>
    /// Asking for the language loads the stored one first, so the number always matches the
    /// texts, also before any Awake has run.
    /// </summary>
    public static int Sprach_ID
    {
        get
        {
            if (Tabellen == null)
                LadeDateien(PlayerPrefs.GetInt("0", -1));
            return sprachID;
        }
    }

    /// <summary>
    /// Set to the component in Awake; EinstellungenDialog changes the language through it.
    /// </summary>
    public static Sprache instance;

    private static readonly string[] Gruppen = { "Text", "Text2", "ZText", "TextHandy", "TextMail", "TextTut", "TextAn" };

    private static readonly string[] Kuerzel = { "DE", "EN", "FR", "ES", "IT", "PT" };

    /// <summary>
    /// One table per group, in the order of Gruppen; null until the first load.
    /// </summary>
    private static Dictionary<string, string>[] Tabellen = null;

    void Awake()
    {
        instance = this;
        //Sprache laden:
        LadeDateien(PlayerPrefs.GetInt("0", -1));
    }

    /// <summary>
    /// Switches the language, stores it under player prefs key "0" and reloads the texts. The
    /// action, event and interview tables take the new language as well.
    /// </summary>
    public void Sprache_Aendern(int Nr)
    {
        PlayerPrefs.SetInt("0", Nr);
        PlayerPrefs.Save();
        AktionenSprache.SpracheID = Nr;
        EreignisseSprache.SpracheID = Nr;
        InterviewSprache.SpracheID = Nr;
        Main_Grafik.SpracheNr = Nr;
        LadeDateien(Nr);
    }

    /// <summary>
    /// The message editor works on the German texts; the stored language is left as it is.
    /// </summary>
    public static void TextEditorDeutsch()
    {
        LadeDateien(0);
    }

    /// <summary>
    /// With no stored language (-1) English is used. A language without files reads the English
    /// ones, but Sprach_ID keeps the chosen number.
    /// </summary>
    private static void LadeDateien(int Nr)
    {
        if (Nr < 0)
            Nr = 1;
        sprachID = Nr;
        string kuerzel = "EN";
        if (Nr < Kuerzel.Length && File.Exists(Pfad(Gruppen[0], Kuerzel[Nr])))
            kuerzel = Kuerzel[Nr];
        Dictionary<string, string>[] tabellen = new Dictionary<string, string>[Gruppen.Length];
        for (int g = 0; g < Gruppen.Length; g++)
        {
            tabellen[g] = new Dictionary<string, string>();
            string[][] temp = CSVReader.readCSV(Pfad(Gruppen[g], kuerzel));
            for (int i = 1; i < temp.Length; i++)
            {
                // A ';' inside a text splits it into further columns; they are joined back.
                if (temp[i].Length > 1 && temp[i][0] != "" && !tabellen[g].ContainsKey(temp[i][0]))
                    tabellen[g].Add(temp[i][0], string.Join(";", temp[i], 1, temp[i].Length - 1));
            }
        }
        Tabellen = tabellen;
    }

    private static string Pfad(string Gruppe, string kuerzel)
    {
        return Application.dataPath + "/../welt/Language/" + Gruppe + "_" + kuerzel + ".csv";
    }

    /// <summary>
    /// Loads the stored language on first use, since static fields (e.g. Wirk_H.WirkungsText)
    /// ask for texts before any Awake has run.
    /// </summary>
    private static string Suche(int Gruppe, string Nr)
    {
        if (Tabellen == null)
            LadeDateien(PlayerPrefs.GetInt("0", -1));
        string text;
        if (Tabellen[Gruppe].TryGetValue(Nr, out text))
            return text;
        return "[" + Gruppen[Gruppe] + " " + Nr + "]";
    }

    public static string Text(int Nr)
    {
        return Suche(0, Nr.ToString());
    }

    /// <summary>
    /// Some callers pass null or false as a second argument; nothing in the code tells what it
    /// changes, so the text is the same as Text(Nr).
    /// </summary>
    public static string Text(int Nr, object Zusatz)
    {
        return Suche(0, Nr.ToString());
    }

    public static string Text(string Name)
    {
        return Suche(0, Name);
    }

    public static string Text2(int Nr)
    {
        return Suche(1, Nr.ToString());
    }

    public static string Text2(int Nr, object Zusatz)
    {
        return Suche(1, Nr.ToString());
    }

    public static string Text2(string Name)
    {
        return Suche(1, Name);
    }

    public static string ZText(int Nr)
    {
        return Suche(2, Nr.ToString());
    }

    public static string TextHandy(int Nr)
    {
        return Suche(3, Nr.ToString());
    }

    public static string TextMail(int Nr)
    {
        return Suche(4, Nr.ToString());
    }

    public static string TextTut(int Nr)
    {
        return Suche(5, Nr.ToString());
    }

    public static string TextAn(int Nr)
    {
        return Suche(6, Nr.ToString());
    }
}
