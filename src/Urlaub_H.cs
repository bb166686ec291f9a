using UnityEngine;

/// <summary>
/// The holiday periods of the season calendar and the holiday destinations.
///
/// Days are counted as in WeltKalender: Welttag is the day's index in Jahrestag, 0 is 1 July and
/// the last day is 30 June. The summer holiday spans the change of season: it begins on
/// zweiterSommerurlaubStartTag in June and runs to the season's last day, and the next season
/// opens with its first part, sommerurlaubStartTag (1 July) to sommerurlaubEndTag. The winter
/// holiday runs from winterurlaubStartTag to winterurlaubEndTag around Christmas. On an end day
/// the holiday's result is settled, on the day after it the holiday ends (WeekStateMachine,
/// SpielerTagStatemachine, TrainingsSpieler.UrlaubsEnde).
///
/// The destinations come from welt/Config/Urlaubsziele.csv: row 0 names the columns, rows 1 to 20
/// are the summer destinations and rows 21 to 40 the winter ones, so every table here is indexed
/// as target + season * 20 (UrlaubsDialog):
/// Bezeichnung;Beschreibung;Kosten;Fame;Glueck;GlueckPartner;Fitness;Follower;Wirkung;Wirkungsstaerke.
/// Wirkung is a name of Wirk_H.WirkungsArt (keine for none). Fame to Follower and the Wirkung's
/// strength are applied through Wirk_H at the end of the holiday, scaled by the comfort level.
/// </summary>
public class Urlaub_H : CSVReader
{
    public const int ZIELE_PRO_SAISON = 20;
    public const int ZIELE_ANZAHL = 40;

    // Calendar dates of the periods (day, month): summer from 24 June (after the national teams'
    // June tournament weeks) to 7 July, winter from 23 to 30 December.
    private const int SOMMER_ENDE_TAG = 7, SOMMER_ENDE_MONAT = 7;
    private const int ZWEITER_SOMMER_START_TAG = 24, ZWEITER_SOMMER_START_MONAT = 6;
    private const int WINTER_START_TAG = 23, WINTER_START_MONAT = 12;
    private const int WINTER_ENDE_TAG = 30, WINTER_ENDE_MONAT = 12;

    public static WeltTag sommerurlaubStartTag = NeuerTag(0);
    public static WeltTag sommerurlaubEndTag = NeuerTag(6);
    public static WeltTag zweiterSommerurlaubStartTag = NeuerTag(358);
    public static WeltTag winterurlaubStartTag = NeuerTag(175);
    public static WeltTag winterurlaubEndTag = NeuerTag(182);

    public static string[] s_Bezeichnung = new string[ZIELE_ANZAHL];
    public static string[] s_Beschreibung = new string[ZIELE_ANZAHL];
    public static int[] s_Kosten = new int[ZIELE_ANZAHL];
    public static int[] s_Fame = new int[ZIELE_ANZAHL];
    public static int[] s_Glueck = new int[ZIELE_ANZAHL];
    public static int[] s_GlueckPartner = new int[ZIELE_ANZAHL];
    public static int[] s_Fitness = new int[ZIELE_ANZAHL];
    public static int[] s_Follower = new int[ZIELE_ANZAHL];
    /// <summary>
    /// An extra effect per destination as an int of Wirk_H.WirkungsArt; 0 (keine) for none.
    /// </summary>
    public static int[] s_Wirkung1 = new int[ZIELE_ANZAHL];
    private static int[] s_Wirkung1Staerke = new int[ZIELE_ANZAHL];

    private static bool zieleGelesen = false;

    private static WeltTag NeuerTag(int welttag)
    {
        WeltTag tag = new WeltTag();
        tag.Welttag = (ushort)welttag;
        return tag;
    }

    /// <summary>
    /// Takes the holiday periods from the days of the current season calendar and reads the
    /// destinations once. Runs after every fill or load of the calendar; while no calendar is
    /// there yet, the previous periods stay.
    /// </summary>
    public static void InitUrlaubH()
    {
        if (!zieleGelesen)
        {
            LeseZiele();
        }

        if (Main.instance == null || Main.instance.GetSpielewelt() == null)
        {
            return;
        }
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        if (kalender == null || kalender.Jahrestag == null || kalender.Jahrestag.Count == 0)
        {
            return;
        }

        sommerurlaubStartTag = kalender.Jahrestag[0];
        sommerurlaubEndTag = FindeTag(kalender, SOMMER_ENDE_TAG, SOMMER_ENDE_MONAT, sommerurlaubEndTag);
        zweiterSommerurlaubStartTag = FindeTag(kalender, ZWEITER_SOMMER_START_TAG, ZWEITER_SOMMER_START_MONAT, zweiterSommerurlaubStartTag);
        winterurlaubStartTag = FindeTag(kalender, WINTER_START_TAG, WINTER_START_MONAT, winterurlaubStartTag);
        winterurlaubEndTag = FindeTag(kalender, WINTER_ENDE_TAG, WINTER_ENDE_MONAT, winterurlaubEndTag);
    }

    private static WeltTag FindeTag(WeltKalender kalender, int tag, int monat, WeltTag bisher)
    {
        for (int i = 0; i < kalender.Jahrestag.Count; i++)
        {
            if (kalender.Jahrestag[i].Tag == tag && kalender.Jahrestag[i].Monat == monat)
            {
                return kalender.Jahrestag[i];
            }
        }
        return bisher;
    }

    private static void LeseZiele()
    {
        string[][] daten = readCSV(Application.dataPath + "/../welt/Config/Urlaubsziele.csv");
        for (int i = 0; i < ZIELE_ANZAHL; i++)
        {
            s_Bezeichnung[i] = "";
            s_Beschreibung[i] = "";
            if (i + 1 >= daten.Length || daten[i + 1].Length < 8)
            {
                continue;
            }
            string[] zeile = daten[i + 1];
            s_Bezeichnung[i] = zeile[0].Trim();
            s_Beschreibung[i] = zeile[1].Trim();
            s_Kosten[i] = int.Parse(zeile[2]);
            s_Fame[i] = int.Parse(zeile[3]);
            s_Glueck[i] = int.Parse(zeile[4]);
            s_GlueckPartner[i] = int.Parse(zeile[5]);
            s_Fitness[i] = int.Parse(zeile[6]);
            s_Follower[i] = int.Parse(zeile[7]);
            if (zeile.Length > 9 && zeile[8].Trim() != "")
            {
                s_Wirkung1[i] = (int)(Wirk_H.WirkungsArt)System.Enum.Parse(typeof(Wirk_H.WirkungsArt), zeile[8].Trim());
                s_Wirkung1Staerke[i] = int.Parse(zeile[9]);
            }
        }
        zieleGelesen = true;
    }

    /// <summary>
    /// 1 July up to sommerurlaubEndTag, the first part of the summer holiday.
    /// </summary>
    public static bool tagLiegtInSommerurlaubZeit(WeltTag checkTag)
    {
        if (checkTag == null)
            return false;
        return checkTag.Welttag >= sommerurlaubStartTag.Welttag && checkTag.Welttag <= sommerurlaubEndTag.Welttag;
    }

    /// <summary>
    /// zweiterSommerurlaubStartTag up to the end of the season. The made-up July days that fill the
    /// season's last week lie past the end and count too.
    /// </summary>
    public static bool tagLiegtInZweiterSommerurlaubZeit(WeltTag checkTag)
    {
        if (checkTag == null)
            return false;
        return checkTag.Welttag >= zweiterSommerurlaubStartTag.Welttag;
    }

    public static bool tagLiegtInWinterurlaubZeit(WeltTag checkTag)
    {
        if (checkTag == null)
            return false;
        return checkTag.Welttag >= winterurlaubStartTag.Welttag && checkTag.Welttag <= winterurlaubEndTag.Welttag;
    }

    public static bool tagLiegInUrlaubszeit(WeltTag checkTag)
    {
        return tagLiegtInSommerurlaubZeit(checkTag) || tagLiegtInZweiterSommerurlaubZeit(checkTag) || tagLiegtInWinterurlaubZeit(checkTag);
    }

    /// <summary>
    /// The caption of a destination's extra effect.
    /// </summary>
    public static string getWirkungsString(int wirkung)
    {
        if (wirkung > 0 && wirkung < Wirk_H.WirkungsText.Length)
        {
            return Wirk_H.WirkungsText[wirkung];
        }
        return "";
    }

    /// <summary>
    /// Comfort level 0..3 scales cost and effects by 0.75, 1.0, 1.5 or 2.0, as in UrlaubsDialog.
    /// </summary>
    private static float getQualitaetsFaktor(int quali)
    {
        switch (quali)
        {
            case 0:
                return 0.75f;
            case 2:
                return 1.5f;
            case 3:
                return 2.0f;
            default:
                return 1.0f;
        }
    }

    /// <summary>
    /// The table index of a booked target (0..19) for the holiday that is running today: winter
    /// destinations sit 20 further on.
    /// </summary>
    private static int getZielIndex(int ziel)
    {
        if (ziel < 0 || ziel >= ZIELE_PRO_SAISON)
        {
            return -1;
        }
        if (Main.instance != null && Main.instance.GetSpielewelt() != null
            && tagLiegtInWinterurlaubZeit(Main.instance.GetSpielewelt().weltKalender.getAktJahrestag()))
        {
            return ziel + ZIELE_PRO_SAISON;
        }
        return ziel;
    }

    /// <summary>
    /// What the finished holiday brought, one line per value. ziel is the booked target 0..19, -1
    /// when nothing was booked; quali the comfort level. Only reads, so it can be drawn every frame.
    /// </summary>
    public static string getResultSTring(int ziel, int quali)
    {
        int index = getZielIndex(ziel);
        if (index < 0)
        {
            return Sprache.Text(1885);
        }
        float faktor = getQualitaetsFaktor(quali);
        string text = s_Bezeichnung[index];
        text += "\n" + Sprache.Text(204) + ": " + VorzeichenString((int)(s_Fame[index] * faktor));
        text += "\n" + Sprache.Text(186) + ": " + VorzeichenString((int)(s_Glueck[index] * faktor));
        text += "\n" + Sprache.Text(203) + ": " + VorzeichenString((int)(s_GlueckPartner[index] * faktor));
        text += "\n" + Sprache.Text(86) + ": " + VorzeichenString((int)(s_Fitness[index] * faktor)) + "%";
        text += "\n" + Sprache.Text(184) + ": " + VorzeichenString((int)(s_Follower[index] * faktor)) + " " + Sprache.Text(1616);
        if (s_Wirkung1[index] != 0)
        {
            text += "\n" + getWirkungsString(s_Wirkung1[index]) + ": " + VorzeichenString((int)(s_Wirkung1Staerke[index] * faktor));
        }
        return text;
    }

    private static string VorzeichenString(int wert)
    {
        if (wert > 0)
            return "+" + wert;
        return wert.ToString();
    }

    /// <summary>
    /// Applies the holiday's effects once, at its end. urlaub is the booking as stored (target + 1,
    /// 0 for none, which changes nothing); quali the comfort level. The effects go through Wirk_H,
    /// which works on the current player, so pNutzer must be him.
    /// </summary>
    public static void resultateVerrechnen(int urlaub, int quali, Nutzer pNutzer)
    {
        int index = getZielIndex(urlaub - 1);
        if (index < 0 || pNutzer == null)
        {
            return;
        }
        float faktor = getQualitaetsFaktor(quali);
        WirkungAnwenden(Wirk_H.WirkungsArt.Fame, (int)(s_Fame[index] * faktor));
        WirkungAnwenden(Wirk_H.WirkungsArt.Glueck, (int)(s_Glueck[index] * faktor));
        WirkungAnwenden(Wirk_H.WirkungsArt.Partnerglueck, (int)(s_GlueckPartner[index] * faktor));
        WirkungAnwenden(Wirk_H.WirkungsArt.Fitness, (int)(s_Fitness[index] * faktor));
        WirkungAnwenden(Wirk_H.WirkungsArt.Follower, (int)(s_Follower[index] * faktor));
        WirkungAnwenden((Wirk_H.WirkungsArt)s_Wirkung1[index], (int)(s_Wirkung1Staerke[index] * faktor));
    }

    /// <summary>
    /// A value of 0 is skipped: Wirk_H would still add one follower for it.
    /// </summary>
    private static void WirkungAnwenden(Wirk_H.WirkungsArt art, int wert)
    {
        if (art != Wirk_H.WirkungsArt.keine && wert != 0)
        {
            Wirk_H.WirkungAusfuehren(art, wert);
        }
    }
}
