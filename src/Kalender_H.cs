/*
 * Computes the weekday of a date and turns months, weekdays and schedule-day kinds into localized
 * text through Sprache.Text. GetWochentag and GetWochentagString use the same weekday formula, and
 * GetWochentagString passes its 0 to 6 result to GetTagString, so both share one day numbering.
 * SpielderMannschaft asks a WeltTag, in a fixed order, whether the user's club, the user's
 * national team or the player's country is involved that day, and builds a label from the first
 * positive answer. Every member is static, so the tables and the month value are shared by all
 * callers.
 */
using UnityEngine;

public class Kalender_H
{

    public static ushort[] s_Jahreskalender = new ushort[380];
    /// <summary>
    /// Day counts for January through December at index 0 to 11; February is fixed at 28, and
    /// nothing here adjusts it for leap years.
    /// </summary>
    public static byte[] s_Tage_der_Monate = new byte[12] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
    public static int s_aktKalendermonat = 7;
    public static byte[] s_Wochentag_zu_Datum = new byte[7] { 2, 1, 7, 6, 5, 4, 3 };

    //Funktionen

    public static int GetWochentag(int Tag, int Monat, int Jahr)
    {
        int m = Monat;
        int y = Jahr;

        // January and February count as months 13 and 14 of the previous year, so the leap day
        // falls at the end of the counted year and the y/4, y/100 and y/400 terms account for it.
        if (Monat < 3)
        {
            m = Monat + 12;
            y = Jahr - 1;
        }
        // Gregorian weekday congruence; for non-negative years the result is 0 to 6 with 0 meaning
        // Sunday. Example 1 July 2024: m=7, y=2024, 1+14+4+2024+506-20+5+1 = 2535, and 2535 % 7 =
        // 1, a Monday. For 1 January 2000: m=13, y=1999 gives 2519, and 2519 % 7 = 6, a Saturday.
        return ((Tag + (2 * m) + ((3 * (m + 1)) / 5) + y + (y / 4) - (y / 100) + (y / 400) + 1) % 7);
    }

    public static int GetWochentag(byte Tag, byte Monat, uint Jahr)
    {
        // Forwards to the int overload, so both overloads return the same numbering.
        return GetWochentag((int)Tag, (int)Monat, (int)Jahr);
    }

    /// <summary>
    /// Index runs over a season: case k returns the text GetMonatsString gives for month ((k + 5) %
    /// 12) + 1. So 1 matches month 7, 6 matches 12, 7 matches 1, and both 0 and 12 match month 6.
    /// Values outside 0 to 12 get the same fallback text 0x29a as GetMonatsString.
    /// </summary>
    public static string GetMonatsStringStartJuli(int Monat)
    {
        string lStringValue = "";
        switch (Monat)
        {
            case 0:
                lStringValue = Sprache.Text(0x293);
                break;

            case 1:
                lStringValue = Sprache.Text(660);
                break;

            case 2:
                lStringValue = Sprache.Text(0x295);
                break;

            case 3:
                lStringValue = Sprache.Text(0x296);
                break;

            case 4:
                lStringValue = Sprache.Text(0x297);
                break;

            case 5:
                lStringValue = Sprache.Text(0x298);
                break;

            case 6:
                lStringValue = Sprache.Text(0x299);
                break;

            case 7:
                lStringValue = Sprache.Text(0x28e);
                break;

            case 8:
                lStringValue = Sprache.Text(0x28f);
                break;

            case 9:
                lStringValue = Sprache.Text(0x290);
                break;

            case 10:
                lStringValue = Sprache.Text(0x291);
                break;

            case 11:
                lStringValue = Sprache.Text(0x292);
                break;

            case 12:
                lStringValue = Sprache.Text(0x293);
                break;

            default:
                lStringValue = Sprache.Text(0x29a);
                break;
        }
        return lStringValue;
    }

    public static string GetMonatsString(int Monat)
    {
        string lStringValue = "";
        // Expects a calendar month from 1 to 12; 0, negatives and 13 or more all return the
        // fallback text 0x29a.
        switch (Monat)
        {
            case 1:
                lStringValue = Sprache.Text(0x28e);
                break;

            case 2:
                lStringValue = Sprache.Text(0x28f);
                break;

            case 3:
                lStringValue = Sprache.Text(0x290);
                break;

            case 4:
                lStringValue = Sprache.Text(0x291);
                break;

            case 5:
                lStringValue = Sprache.Text(0x292);
                break;

            case 6:
                lStringValue = Sprache.Text(0x293);
                break;

            case 7:
                lStringValue = Sprache.Text(660);
                break;

            case 8:
                lStringValue = Sprache.Text(0x295);
                break;

            case 9:
                lStringValue = Sprache.Text(0x296);
                break;

            case 10:
                lStringValue = Sprache.Text(0x297);
                break;

            case 11:
                lStringValue = Sprache.Text(0x298);
                break;

            case 12:
                lStringValue = Sprache.Text(0x299);
                break;

            default:
                lStringValue = Sprache.Text(0x29a);
                break;
        }
        return lStringValue;
    }

    /// <summary>
    /// Repeats GetWochentag's formula inline instead of calling it, so a change to the numbering
    /// has to be made in both places to keep GetTagString's mapping consistent.
    /// </summary>
    public static string GetWochentagString(int Tag, int Monat, int Jahr, bool kurz = false)
    {
        int m = Monat;
        int y = Jahr;

        if (Monat < 3)
        {
            m = Monat + 12;
            y = Jahr - 1;
        }
        return GetTagString((Tag + (2 * m) + ((3 * (m + 1)) / 5) + y + (y / 4) - (y / 100) + (y / 400) + 1) % 7, kurz);
    }

    /// <summary>
    /// Each day index has a pair of text IDs: the even one is the full name and the following odd
    /// one is the short form, which is upper-cased. Values outside 0 to 6 return text 168 whatever
    /// kurz is.
    /// </summary>
    public static string GetTagString(int Tag, bool kurz = false)
    {
        switch (Tag)
        {
            case 0:
                if (kurz)
                    return Sprache.Text(155).ToUpper();
                else
                    return Sprache.Text(154);

            case 1:
                if (kurz)
                    return Sprache.Text(157).ToUpper();
                else
                    return Sprache.Text(156);

            case 2:
                if (kurz)
                    return Sprache.Text(159).ToUpper();
                else
                    return Sprache.Text(158);

            case 3:
                if (kurz)
                    return Sprache.Text(161).ToUpper();
                else
                    return Sprache.Text(160);

            case 4:
                if (kurz)
                    return Sprache.Text(163).ToUpper();
                else
                    return Sprache.Text(162);

            case 5:
                if (kurz)
                    return Sprache.Text(165).ToUpper();
                else
                    return Sprache.Text(164);

            case 6:
                if (kurz)
                    return Sprache.Text(167).ToUpper();
                else
                    return Sprache.Text(166);

            default:
                return Sprache.Text(168);

        }

    }

    public static string GetRahmenTerminString(WeltKalender.TagArt Termin)
    {
        string lStringValue = "";

        // LigaKern and Liga give the same label. LigaNur1 and LigaNur2 append a second text after
        // a space, and LigaEng appends an asterisk. Any TagArt not listed returns the empty
        // string, so callers get no label rather than an error.
        switch (Termin)
        {
            case WeltKalender.TagArt.LigaKern:
            case WeltKalender.TagArt.Liga:
                return Sprache.Text(1597);
            case WeltKalender.TagArt.LigaNur1:
                return Sprache.Text(1597) + " " + Sprache.Text(1098);
            case WeltKalender.TagArt.LigaNur2:
                return Sprache.Text(1597) + " " + Sprache.Text(1099);
            case WeltKalender.TagArt.LigaEng:
                return Sprache.Text(1597) + "*";
            case WeltKalender.TagArt.LigaBig:
                return Sprache.Text(1598);
            case WeltKalender.TagArt.Pokal:
                return Sprache.Text(1599);
            case WeltKalender.TagArt.PokalLiga:
                return Sprache.Text(1600);
            case WeltKalender.TagArt.Laenderspiel:
                return Sprache.Text(1601);
            case WeltKalender.TagArt.LaenderspielFreund:
                return Sprache.Text(1602);
            case WeltKalender.TagArt.Laenderturnier:
                return Sprache.Text(1603);
            case WeltKalender.TagArt.Championsliga:
                return Sprache.Text(1604);
            case WeltKalender.TagArt.Olympia:
                return Sprache.Text(883);
            case WeltKalender.TagArt.SuperCup:
                return Sprache.Text(1605);
            case WeltKalender.TagArt.UEFASuperCup:
                return Sprache.Text(1606);
            case WeltKalender.TagArt.KlubWM:
                return Sprache.Text(1607);
            case WeltKalender.TagArt.AfrikaCup:
                return Sprache.Text(1608);
            case WeltKalender.TagArt.Relegation:
                return Sprache.Text(882);
            case WeltKalender.TagArt.HeiligAbend:
                return Sprache.Text(1609);
            case WeltKalender.TagArt.Weihnachten:
                return Sprache.Text(1610);
            case WeltKalender.TagArt.Silverster:
                return Sprache.Text(1611);
            case WeltKalender.TagArt.Neujahr:
                return Sprache.Text(1612);
            case WeltKalender.TagArt.PreisEU:
                return Sprache.Text(816);
            case WeltKalender.TagArt.PreisWelt:
                return Sprache.Text(1613);

            default:
                return lStringValue;
        }
    }

    /// <summary>
    /// Checks the day against the user's club team first, then the national team, then the player's
    /// country, and only the first positive check shapes the result. If none applies, the result is
    /// empty and gegner keeps whatever value the caller passed in.
    /// </summary>
    public static string SpielderMannschaft(WeltTag Tag, Nutzer nutzer, ref Mannschaft gegner)
    {
        string lStringValue = "";
        bool heimspiel = false;
        int Wichtigkeitszusatz = -1;
        string optionalerZusatz = "";
        string termin = "";
        Mannschaft lGegner = null;

        if (Tag.istVereinBetroffen(nutzer.m_SpielVerein.m_mannschaft, ref lGegner, ref heimspiel, ref Wichtigkeitszusatz, ref optionalerZusatz, ref termin))
        {
            gegner = lGegner;
            // A positive Wichtigkeitszusatz puts termin after the prefix and uses
            // GetNamenKurz(0xe) for the opponent; otherwise termin is left out and
            // GetNamenKurz(0xf) is used. The second line ends with text 1614 for a home match and
            // 1615 for an away match.
            if (Wichtigkeitszusatz > 0)
            {
                if (heimspiel)
                {
                    lStringValue = optionalerZusatz + " " + termin + "\n" + lGegner.m_Verein.GetNamenKurz(0xe) + " " + Sprache.Text(1614);
                }
                else
                {
                    lStringValue = optionalerZusatz + " " + termin + "\n" + lGegner.m_Verein.GetNamenKurz(0xe) + " " + Sprache.Text(1615);
                }
            }
            else if (heimspiel)
            {
                lStringValue = optionalerZusatz + "\n" + lGegner.m_Verein.GetNamenKurz(0xf) + " " + Sprache.Text(1614);
            }
            else
            {
                lStringValue = optionalerZusatz + "\n" + lGegner.m_Verein.GetNamenKurz(0xf) + " " + Sprache.Text(1615);
            }

        }
        else if (Tag.istVereinBetroffen(nutzer.m_Nationalteam.m_mannschaft, ref lGegner, ref heimspiel, ref Wichtigkeitszusatz, ref optionalerZusatz, ref termin))
        {
            gegner = lGegner;
            // Unlike the club case, home and away produce the same text with no home/away suffix,
            // and the opponent name uses GetNamenKurz(0xe) in every branch.
            if (Wichtigkeitszusatz > 0)
            {
                if (heimspiel)
                {
                    lStringValue = optionalerZusatz + " " + termin + "\n" + lGegner.m_Verein.GetNamenKurz(0xe);
                }
                else
                {
                    lStringValue = optionalerZusatz + " " + termin + "\n" + lGegner.m_Verein.GetNamenKurz(0xe);
                }
            }
            else if (heimspiel)
            {
                lStringValue = optionalerZusatz + "\n" + lGegner.m_Verein.GetNamenKurz(0xe);
            }
            else
            {
                lStringValue = optionalerZusatz + "\n" + lGegner.m_Verein.GetNamenKurz(0xe);
            }
        }
        else if (Tag.istSpielerLandBetroffen(ref Wichtigkeitszusatz, ref optionalerZusatz, ref termin))
        {
            // istSpielerLandBetroffen receives neither lGegner nor heimspiel. gegner therefore
            // gets whatever lGegner holds after the two earlier calls, which is null unless those
            // calls wrote it. This label has no opponent line.
            gegner = lGegner;
            if (Wichtigkeitszusatz > 0)
            {
                if (heimspiel)
                {
                    lStringValue = optionalerZusatz + " " + termin;
                }
                else
                {
                    lStringValue = optionalerZusatz + " " + termin;
                }
            }
            else
            {
                lStringValue = optionalerZusatz;
            }
        }
        else
        {
            lStringValue = "";
        }
        return lStringValue;
    }
}
