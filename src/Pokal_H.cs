/*
 * Static helpers around integer cup-type codes: istKleinerPokal and PokaltypString switch on the
 * PK_ values, and istLaenderSpiel compares Pokal.m_Pokaltyp with them. The two participation
 * methods build one display line for a club. They find the league's nation, and for the
 * continental variant its continent, through Welt_Search. They then ask the cup about the club's
 * status, with texts taken from Sprache.Text by number.
 */
using System.Collections.Generic;

public class Pokal_H
{
    public static List<byte> leereRunde = new List<byte>();
    public const int PK_EUROPAPOKAL = 1;
    public const int PK_EUROPASC = 2;
    public const int PK_NATPOKAL = 3;
    public const int PK_SUPERCUP = 4;
    public const int PK_KMEISTER = 5;
    public const int PK_WMEISTER = 6;
    public const int PK_ABAUFSPIELE = 7;
    public const int PK_OLYMPIA = 8;
    public const int PK_FREUNDSCHAFT = 9;
    public const int PK_QUALI_WM = 10;
    public const int PK_WMEISTER_U20 = 11;
    public const int PK_WMEISTER_U17 = 12;
    public const int PK_WMEISTER_CLUB = 13;
    public const int PK_KMEISTERNATION = 14;
    public const int PK_KMEISTERU21 = 15;
    public const int PK_KMEISTERU19 = 16;
    public const int PK_NATPOKALLIGA = 17;
    public const int PK_QUALI_EM = 18;
    public const int PK_LAENDERFREUNDSCHAFT = 19;

    /// <summary>
    /// A separate numbering from the PK_ codes, starting at 0, so a value has to be read in the set
    /// it came from.
    /// </summary>
    public const int QU_NONE = 0;
    public const int QU_EURO = 1;
    public const int QU_AMERIKA = 2;
    public const int QU_OZEAN = 3;
    public const int QU_AMERIKA_MITGast = 4;
    public const int QU_EM_EUOPA = 5;
    public const int QU_EM_EUOPA_EINER = 6;
    public const int QU_EM_ASIEN = 7;
    public const int QU_EM_SAm = 8;
    private static int FSSpiel_gewonnen;
    private static string FS_Gegnermanschaft;
    /// <summary>
    /// Returns true for 2, 4, 7, 8, 9, 11, 12, 13, 15, 16, 17 and 19, and false for 1, 3, 5, 6, 10,
    /// 14, 18 and any code outside 1 to 19.
    /// </summary>
    public static bool istKleinerPokal(int welcher)
    {
        switch (welcher)
        {
            case 1:
                return false;
            case 2:
                return true;
            case 3:
                return false;
            case 4:
                return true;
            case 5:
                return false;
            case 6:
                return false;
            case 7:
                return true;
            case 8:
                return true;
            case 9:
                return true;

            case 10:
                return false;
            case 18:
                return false;
            case 11:
                return true;
            case 12:
                return true;
            case 13:
                return true;
            case 14:
                return false;
            case 15:
                return true;
            case 16:
                return true;
            case 17:
                return true;
            case 19:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Codes 1 to 8 take texts 876 to 883 in order, 10 takes 884, 18 takes 885, 11 to 17 take 886
    /// to 892, 19 takes 893 and 9 takes 894; an unknown code falls back to text 784.
    /// </summary>
    public static string PokaltypString(int welcher)
    {
        switch (welcher)
        {
            case 1:
                return Sprache.Text(876);
            case 2:
                return Sprache.Text(877);
            case 3:
                return Sprache.Text(878);
            case 4:
                return Sprache.Text(879);
            case 5:
                return Sprache.Text(880);
            case 6:
                return Sprache.Text(881);
            case 7:
                return Sprache.Text(882);
            case 8:
                return Sprache.Text(883);
            case 9:
                return Sprache.Text(894);

            case 10:
                return Sprache.Text(884);
            case 18:
                return Sprache.Text(885);
            case 11:
                return Sprache.Text(886);
            case 12:
                return Sprache.Text(887);
            case 13:
                return Sprache.Text(888);
            case 14:
                return Sprache.Text(889);
            case 15:
                return Sprache.Text(890);
            case 16:
                return Sprache.Text(891);
            case 17:
                return Sprache.Text(892);
            case 19:
                return Sprache.Text(893);
            default:
                return Sprache.Text(784);
        }
    }

    /// <summary>
    /// True for exactly six codes; every other code, PK_WMEISTER_U20 and PK_WMEISTER_U17 included,
    /// gives false.
    /// </summary>
    public static bool istLaenderSpiel(Pokal pPokal)
    {
        if (pPokal.m_Pokaltyp == Pokal_H.PK_WMEISTER || pPokal.m_Pokaltyp == Pokal_H.PK_KMEISTER || pPokal.m_Pokaltyp == Pokal_H.PK_KMEISTERNATION || pPokal.m_Pokaltyp == Pokal_H.PK_QUALI_WM || pPokal.m_Pokaltyp == Pokal_H.PK_QUALI_EM || pPokal.m_Pokaltyp == Pokal_H.PK_LAENDERFREUNDSCHAFT)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the club's line for the continental cups and sets Pokalname as a second output.
    /// Pokalname is first set to text 869, so it is written even when no continent is found. It
    /// becomes text 876 when the continent's name equals text 49 or one of the literal spellings
    /// checked.
    /// </summary>
    public static string KontiPokalTeilnahme(Liga tempLiga, Verein verein, ref string Pokalname)
    {
        Nation nationFuerLiga = Welt_Search.getNationFuerLiga(tempLiga);
        Pokalname = Sprache.Text(869);
        Kontinent kontinentfromNation = Welt_Search.GetKontinentfromNation(nationFuerLiga);
        string result;
        string pokalZeile = "";
        if (kontinentfromNation != null)
        {
            if (kontinentfromNation.m_Name == Sprache.Text(49) || kontinentfromNation.m_Name == "Europa" || kontinentfromNation.m_Name == "Europe" || kontinentfromNation.m_Name == "L'Europe" || kontinentfromNation.m_Name == "L'Europe")
            {
                Pokalname = Sprache.Text(876);
            }

            // The line comes from the first cup still holding the club: if the club is in the
            // current round, the cup name is followed by GetRundenName(0), otherwise by text 871.
            // Names left by earlier cups without the club are replaced by text 870 when no cup
            // matches.
            bool gefunden = false;
            if (kontinentfromNation.m_Europapokale.Count > 0)
            {
                for (int i = 0; i < kontinentfromNation.m_Europapokale.Count; i++)
                {
                    Pokal pokal = kontinentfromNation.m_Europapokale[i];
                    // The first cup that still holds the club sets gefunden; later cups are then
                    // skipped, so only one cup appears in the text.
                    if (pokal != null && !gefunden)
                    {
                        pokalZeile = pokal.m_Name;
                        if (pokal.ObVereinNochDabei(verein))
                        {
                            int teilnehmerNr = 0;
                            if (pokal.ObTeilnehmerInRundeVerein(pokal.GetAktuelleRunde(), verein, ref teilnehmerNr))
                            {
                                gefunden = true;
                                pokalZeile = pokalZeile + ", " + pokal.GetRundenName(0);
                            }
                            else
                            {
                                gefunden = true;
                                pokalZeile = pokalZeile + ", " + Sprache.Text(871);
                            }
                        }
                    }
                }

                // Also reached when every cup entry is null; a continent with no cups at all
                // returns an empty string instead of text 870.
                if (!gefunden)
                {
                    pokalZeile = Sprache.Text(870);
                }
            }
            else
            {
                pokalZeile = "";
            }
        }
        else
        {
            pokalZeile = "";
        }

        result = pokalZeile;
        return result;
    }

    /// <summary>
    /// Looks only at the nation's first national cup. A participant still in it gets the round name
    /// from GetRundenName(0), a participant that is out gets text 871, and a club never entered
    /// gets text 870. No cups, or a null first entry, gives an empty string.
    /// </summary>
    public static string PokalTeilnahme(Liga tempLiga, Verein verein)
    {
        string result;
        string pokalZeile = "";
        Nation nationFuerLiga = Welt_Search.getNationFuerLiga(tempLiga);
        if (nationFuerLiga.m_natPokale.Count > 0)
        {
            Pokal pokal = nationFuerLiga.m_natPokale[0];
            if (pokal != null)
            {
                pokalZeile = pokal.m_Name;
                int teilnehmerNr = 0;
                if (pokal.ObTeilnehmer(verein, ref teilnehmerNr))
                {
                    if (pokal.ObVereinNochDabei(verein))
                    {
                        pokalZeile = pokalZeile + ", " + pokal.GetRundenName(0);
                    }
                    else
                    {
                        pokalZeile = pokalZeile + ", " + Sprache.Text(871);
                    }
                }
                else
                {
                    pokalZeile = pokalZeile + ", " + Sprache.Text(870);
                }
            }
            else
            {
                pokalZeile = "";
            }
        }
        else
        {
            pokalZeile = "";
        }

        result = pokalZeile;
        return result;
    }
}
