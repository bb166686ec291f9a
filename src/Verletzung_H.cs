using System;
using System.Collections.Generic;
using System.Linq;
using static HF;

/// <summary>
/// Injuries and illnesses are stored in parallel tables indexed alike: name, a min/max duration
/// pair, and a draw weight.
/// </summary>
public class Verletzung_H
{
    //falls hier neue verletzungen her kommen: muss auch schauen dass die Namen korrekt angezeigt werden! 
    public static string[] s_Verletzungen =
    {
        "Bänderriss im Sprunggelenk", //0
        "Achillessehnenentzündung", //1
        "Achillessehnenriss", //2
        "Augenverletzung", //3
        "Bänderriss im Knie", //4
        "Gehirnerschütterung", //5
        "Gelenksprellung", //6
        "Arm gebrochen", //7
        "Bein gebrochen", //8
        "Meniskusriss", //9
        "Muskelzerrung", //10
        "Muskelfaserriss", //11
        "Nierenverletzung", //12
        "Schultereckgelenksprengung", //13
        "Muskelprellung", //14
        "Sehnenzerrung", //15
        "Sehnenriss", //16
        "Schulterverrenkung", //17
        "Gelenkverstauchung", //18
        "Zeh gebrochen", //19
        "Knorpelschaden im Knie", //20
    };

    public static string[] s_Krankheiten =
    {
        "Grippe",  //0
        "schwere Erkältung",  //1
        "Migräne",  //2
        "Magen-Darm-Grippe",  //3
        "akute Bronchitis",  //4
        "Corona",  //5
    };

    //min,max jeweils in 2. Wochen                      
    public static byte[] s_Verletzungsdauer =
    {
        29, 34, //Bänderriss im Sprunggelenk
        11, 32, //Achillessehnenentzündung
        40, 60, //Achillessehnenriss
        5, 11, //Augenverletzung
        44, 60, //Bänderriss im Knie
        3, 6, //Gehirnerschütterung
        3, 5, //Gelenksprellung
        30, 50, //Arm gebrochen
        46, 64, //Bein gebrochen
        32, 50, //Meniskusriss
        3, 6, //Muskelzerrung
        8, 14, //Muskelfaserriss
        18, 25, //Nierenverletzung
        21, 35, //Schultereckgelenksprengung
        40, 63, //Muskelprellung
        8, 15, //Sehnenzerrung
        3, 14, //Sehnenriss
        15, 40, //Schulterverrenkung
        3, 7, //Gelenkverstauchung
        8, 22, //Zeh gebrochen
        9, 19, //Knorpelschaden im Knie
        80, 140,
    };

    //min,max jeweils in Tagen
    public static byte[] s_Krankheitsdauer =
    {
        2, 4, //Grippe
        2, 3, //schwere Erkältung
        1, 2, //Migräne
        2, 3, //Magen-Darm-Grippe
        4, 5, //akute Bronchitis
        5, 7, //Corona
    };

    /// <summary>
    /// Weights for the draw: an entry with weight 6 is six times as likely as one with weight 1.
    /// </summary>
    public static ushort[] s_VerletzungsWS =
    {
        4,	//Bänderriss im Sprunggelenk
        3,  //Achillessehnenentzündung
        2,  //Achillessehnenriss
        3,  //Augenverletzung
        1,  //Bänderriss im Knie
        5,  //Gehirnerschütterung
        6,  //Gelenksprellung
        3,  //Arm gebrochen
        1,  //Bein gebrochen
        3,  //Meniskusriss
        6,  //Muskelzerrung
        4,  //Muskelfaserriss
        2,  //Nierenverletzung
        3,  //Schultereckgelenksprengung
        6,  //Muskelprellung
        6,  //Sehnenzerrung
        4,  //Sehnenriss
        3,  //Schulterverrenkung
        5,  //Gelenkverstauchung
        4,  //Zeh gebrochen
        1,  //Knorpelschaden im Knie
    };

    public static ushort[] s_KrankheitsWS =
    {
        6,	//Grippe
        6,	//schwere Erkältung
        5,	//Migräne
        3,	//Magen-Darm-Grippe
        3,	//akute Bronchitis
        1,	//Corona
    };

    /// <summary>
    /// The loop bounds must match the array lengths; text ids run in order from the first id.
    /// </summary>
    public static void FillKrankheiten()
    {
        for (int i = 0; i < 6; ++i)
        {
            s_Krankheiten[i] = Sprache.Text(1152 + i);
        }
    }

    public static void FillVerletzungen()
    {
        for (int i = 0; i < 21; ++i)
        {
            s_Verletzungen[i] = Sprache.Text(1158 + i);
        }
    }

    /// <summary>
    /// Each index is added once per weight point. With the current weights that makes 75 entries,
    /// so index 0 has a 4/75 chance.
    /// </summary>
    public static int GetVerletzung()
    {
        //erzeuge für jede Verletzung genug Einträge entsprechend-> 2,3,4,5 --> 1111,2222,3333,4444,5555
        List<int> verletzungsListe = new List<int>();

        for (int i = 0; i < s_VerletzungsWS.Length; i++)
        {
            for (int j = 0; j < s_VerletzungsWS[i]; j++)
            {
                verletzungsListe.Add(i);
            }
        }

        // trage Verletzung ein
        int rndIndex = RandN.GetZufallRange(0, verletzungsListe.Count);
        return verletzungsListe.GetAt(rndIndex);
    }

    /// <summary>
    /// Same scheme with 24 entries in total, so index 5 has a 1/24 chance.
    /// </summary>
    public static int GetKrankheit()
    {
        //erzeuge für jede Krankheit genug Einträge entsprechend-> 2,3,4,5 --> 1111,2222,3333,4444,5555
        List<int> krankheitsListe = new List<int>();

        for (int i = 0; i < s_KrankheitsWS.Length; i++)
        {
            for (int j = 0; j < s_KrankheitsWS[i]; j++)
            {
                krankheitsListe.Add(i);
            }
        }

        // trage Krankheit ein
        int rndIndex = RandN.GetZufallRange(0, krankheitsListe.Count);
        return krankheitsListe.GetAt(rndIndex);
    }

    /// <summary>
    /// Stored codes are offset: 1 to 21 are injuries, 101 and up are illnesses. Codes out of range,
    /// including 0, give an empty name.
    /// </summary>
    public static string getAusfallgrundName(UInt16 m_Verletzung)
    {
        if (m_Verletzung > 100)
        {
            return getKrankheitsName(m_Verletzung);
        }
        return getVerletzungsName(m_Verletzung);
    }

    private static string getKrankheitsName(UInt16 m_Verletzung)
    {
        string krankheitsname = "";
        if (m_Verletzung - 101 >= 0 && (m_Verletzung - 101) < s_Krankheiten.Length)
        {
            krankheitsname = s_Krankheiten[m_Verletzung - 101];
        }

        return krankheitsname;
    }

    private static string getVerletzungsName(UInt16 m_Verletzung)
    {
        string verletzungsname = "";
        if (m_Verletzung - 1 >= 0 && (m_Verletzung - 1) < s_Verletzungen.Length)
        {
            verletzungsname = s_Verletzungen[m_Verletzung - 1];
        }

        return verletzungsname;
    }
}
