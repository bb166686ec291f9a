/*
 * Provides static, game-wide lookups and season awards over the world of continents, nations,
 * leagues and clubs that Main.instance.GetSpielewelt() or a passed Welt exposes. The lookup
 * methods walk continents, then nations, to find a nation, a host national team or a random
 * referee crew. The award methods gather candidates from the first league of each nation that has
 * at least one league, order them with SpielerSortWerte plus a LINQ tie-break, and write the top
 * entries into lists on the Welt. Only the first-placed player of each award gets the stat
 * increment, user score and career history entry. SortiereNationalitaeten must run before
 * GetNationalitaetenvonID, which reads the array it fills.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds only static members, so every table and result here is shared by the whole game session.
/// </summary>
public class Welt_H
{
    /// <summary>
    /// Eleven three-component colours whose components rise by a fixed 7, 11 and 13 per step, from
    /// (20, 50, 100) to (90, 160, 230); the Vector4 constructor leaves w at 0.
    /// </summary>
    private static Vector4[] s_statFarben = new Vector4[11]
    {
        new Vector4(20f, 50f, 100f),
        new Vector4(27f, 61f, 113f),
        new Vector4(34f, 72f, 126f),
        new Vector4(41f, 83f, 139f),
        new Vector4(48f, 94f, 152f),
        new Vector4(55f, 105f, 165f),
        new Vector4(62f, 116f, 178f),
        new Vector4(69f, 127f, 191f),
        new Vector4(76f, 138f, 204f),
        new Vector4(83f, 149f, 217f),
        new Vector4(90f, 160f, 230f)
    };

    /// <summary>
    /// Six ascending boundaries from 0 to 37.
    /// </summary>
    private static int[] s_statAufteilung = new int[6] { 0, 13, 23, 27, 29, 37 };

    /// <summary>
    /// Lookup table indexed by position, with values from 0 to 26; NationATrikot is its counterpart
    /// with the same layout.
    /// </summary>
    public static int[] NationHTrikot = new int[]
    {
        16, 25, 18, 9, 20, 5, 3, 19, 9, 17,
        14, 7, 1, 24, 21, 11, 16, 26, 17, 1,
        2, 16, 26, 0, 25, 3, 3, 5, 6, 18,
        26, 9, 24, 0, 26, 8, 9, 10, 25, 10,
        11, 8, 26, 9, 26, 1, 9, 11, 18, 22,
        13, 2, 3, 18, 19, 20, 21, 22, 24, 21,
        4, 26, 6, 7, 15, 1, 1, 1, 24, 26,
        26, 0, 0, 0, 0, 18, 18, 18, 18, 16,
        16, 13, 16, 12, 24, 26, 18, 18, 18, 18,
        9, 21, 21, 26, 15, 15, 3, 0, 9, 9,
        9, 8, 9, 10, 11, 9, 17, 18, 19, 20,
        9, 6, 1, 2, 9, 9, 9, 9, 26, 26,
        26, 26, 3, 26, 3, 3, 9, 9, 9, 9,
        6, 1, 2, 3, 7, 16, 16, 9, 9, 22,
        24, 18, 23, 24, 25, 20, 21, 20, 26, 26,
        26, 24, 18, 18, 14, 15, 16, 26, 26, 26,
        0, 18, 21, 26, 26, 0, 0, 16, 16, 26,
        11, 9, 9, 9, 9, 10, 18, 18, 18, 10,
        0, 0, 26, 15, 1, 2, 3, 24, 24, 26,
        26, 26, 26, 26, 5, 18, 18, 18, 18
    };

    public static int[] NationATrikot = new int[]
    {
        14, 22, 14, 19, 23, 8, 13, 13, 7, 26,
        15, 18, 13, 25, 14, 12, 17, 9, 14, 1,
        2, 16, 26, 0, 25, 18, 18, 5, 6, 26,
        18, 13, 17, 18, 0, 1, 2, 3, 4, 0,
        0, 0, 0, 4, 26, 0, 11, 21, 0, 24,
        11, 0, 22, 0, 4, 4, 5, 6, 7, 8,
        0, 18, 26, 26, 26, 26, 26, 26, 21, 1,
        5, 13, 13, 13, 13, 14, 14, 14, 14, 19,
        19, 18, 19, 15, 23, 1, 26, 26, 26, 26,
        14, 12, 12, 0, 0, 17, 17, 17, 17, 3,
        3, 4, 5, 6, 7, 5, 13, 14, 15, 16,
        5, 26, 21, 21, 17, 17, 17, 17, 23, 22,
        21, 0, 4, 0, 10, 10, 26, 26, 26, 26,
        16, 4, 5, 8, 26, 0, 0, 26, 26, 23,
        26, 26, 10, 10, 10, 10, 10, 10, 10, 10,
        0, 26, 26, 26, 26, 26, 26, 18, 18, 18,
        18, 26, 11, 25, 2, 2, 2, 3, 4, 18,
        18, 26, 26, 26, 26, 26, 26, 26, 26, 26,
        26, 6, 25, 26, 26, 21, 13, 21, 21, 1,
        1, 18, 18, 18, 4, 5, 0, 0, 0
    };

    /// <summary>
    /// Fixed at 231 slots; each entry's m_Sort picks its slot in NationalitaetenSort.
    /// </summary>
    public static Nationalitaet[] Nationalitaeten = new Nationalitaet[231];

    /// <summary>
    /// Filled only by SortiereNationalitaeten; until that runs, every slot is null.
    /// </summary>
    public static Nationalitaet[] NationalitaetenSort = new Nationalitaet[231];

    public static Position[] Pos = new Position[7];

    /// <summary>
    /// Parallel to Ol_LandID: index i pairs a year with an ID, and the years rise in steps of four.
    /// </summary>
    public static int[] Ol_Jahr = new int[9] { 2000, 2004, 2008, 2012, 2016, 2020, 2024, 2028, 2032 };

    public static int[] Ol_LandID = new int[9] { 12, 52, 30, 54, 24, 70, 46, 187, 12 };

    /// <summary>
    /// Parallel to WM_LandID in the same way, also in four-year steps.
    /// </summary>
    public static int[] WM_Jahr = new int[8] { 1998, 2002, 2006, 2010, 2014, 2018, 2022, 2026 };

    public static int[] WM_LandID = new int[8] { 46, 70, 33, 164, 24, 140, 77, 187 };

    /// <summary>
    /// Searches every nation of every continent for m_LandID == NationID and stops at the first
    /// match. With IDoderOBArray true it returns the matched m_LandID, which equals NationID.
    /// Otherwise it writes the continent index into Kontinentnummer and returns the nation's index
    /// within that continent, so the pair can be used with GetAt. When nothing matches it returns
    /// 9999 and leaves Kontinentnummer unchanged, so callers must check for 9999 before using
    /// either value.
    /// </summary>
    public static int SucheNationID(int NationID, bool IDoderOBArray, ref int Kontinentnummer)
    {
        // Slot 0 holds the continent count and cursor, slot 1 the nation count and cursor of the
        // current continent.
        int[] anzahlen = new int[2];
        int[] indizes = new int[2];
        Welt spielewelt = Main.instance.GetSpielewelt();
        anzahlen[0] = spielewelt.m_Kontinente.GetSize();
        for (indizes[0] = 0; indizes[0] < anzahlen[0]; indizes[0]++)
        {
            Kontinent kontinent = spielewelt.m_Kontinente.GetAt(indizes[0]);
            anzahlen[1] = kontinent.m_Nationen.GetSize();
            for (indizes[1] = 0; indizes[1] < anzahlen[1]; indizes[1]++)
            {
                Nation nation = kontinent.m_Nationen.GetAt(indizes[1]);
                if (nation.m_LandID == NationID)
                {
                    if (IDoderOBArray)
                    {
                        return nation.m_LandID;
                    }
                    Kontinentnummer = indizes[0];
                    return indizes[1];
                }
            }
        }
        return 9999;
    }

    /// <summary>
    /// Uses the same continent-then-nation scan as SucheNationID but returns the Nation object
    /// itself, or null when no m_LandID matches.
    /// </summary>
    public static Nation SucheNation(int NationID)
    {
        int[] anzahlen = new int[2];
        int[] indizes = new int[2];
        Welt spielewelt = Main.instance.GetSpielewelt();
        anzahlen[0] = spielewelt.m_Kontinente.GetSize();
        for (indizes[0] = 0; indizes[0] < anzahlen[0]; indizes[0]++)
        {
            Kontinent kontinent = spielewelt.m_Kontinente.GetAt(indizes[0]);
            anzahlen[1] = kontinent.m_Nationen.GetSize();
            for (indizes[1] = 0; indizes[1] < anzahlen[1]; indizes[1]++)
            {
                Nation nation = kontinent.m_Nationen.GetAt(indizes[1]);
                if (nation.m_LandID == NationID)
                {
                    return nation;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Writes each Nationalitaet into NationalitaetenSort at its m_Sort index. Every entry of
    /// Nationalitaeten must be non-null with m_Sort from 0 to 230. If two entries share an m_Sort,
    /// the later one overwrites the earlier, and any slot no entry names keeps its old content.
    /// </summary>
    public static void SortiereNationalitaeten()
    {
        Nationalitaet[] nationalitaeten = Nationalitaeten;
        for (int i = 0; i < nationalitaeten.Length; i++)
        {
            Nationalitaet nationalitaet = nationalitaeten[i];
            NationalitaetenSort[nationalitaet.m_Sort] = nationalitaet;
        }
    }

    /// <summary>
    /// Returns the index in NationalitaetenSort of the first entry whose m_ID equals ID, or 33 when
    /// none does. The scan reads m_ID on every slot it reaches, so SortiereNationalitaeten must
    /// have filled the array first.
    /// </summary>
    public static int GetNationalitaetenvonID(int ID)
    {
        for (int i = 0; i < NationalitaetenSort.Length; i++)
        {
            if (NationalitaetenSort[i].m_ID == ID)
            {
                return i;
            }
        }
        return 33;
    }

    /// <summary>
    /// Only the top three bits of Ereignis (mask 0xE000) choose the case. For example, 0xC005 masks
    /// to 0xC000 = 49152 and takes the Olympic branch. The host branches return the host nation's
    /// national team. The 0x6000 and 0xA000 values reset the stadium flag and fall through to
    /// return Verein_H.leerMannschaft, as does any other value.
    /// </summary>
    public static Verein GetTurnierGastgebermannschaft(ushort Ereignis)
    {
        Nation nation = null;
        int stadionWahl = 0;
        Welt spielewelt = Main.instance.GetSpielewelt();
        // The three hosted cases repeat one pattern: find the host nation, draw stadionWahl,
        // assign halls only while the world's s_Nationalm_Stadion_zugeordnet flag is 0, and return
        // m_Nationalteam.
        switch (Ereignis & 0xE000)
        {
            case 16384:
                {
                    // Here the host comes from the current user's continent, through its
                    // m_EMAusrichter index, and not from a packed world-level value.
                    Kontinent kontinent = Game.nutzer[Game.currentPlayer - 1].m_NationKontinent;
                    nation = kontinent.m_Nationen.GetAt(kontinent.m_EMAusrichter);
                    stadionWahl = RandN.Int(400);
                    // Integer division keeps only the hundreds digit of the draw: 257 becomes 2.
                    stadionWahl /= 100;
                    if (spielewelt.s_Nationalm_Stadion_zugeordnet == 0)
                    {
                        nation.Hallen_nach_Groesse_Nationalteam_zuordnen(stadionWahl);
                    }
                    return nation.m_Nationalteam;
                }
            case 32768:
                {
                    // m_WMAusrichter packs the continent index and the nation index as
                    // m_OlAusrichter does: 0x0101 means continent 1, nation 1.
                    Kontinent wmKontinent = spielewelt.m_Kontinente.GetAt((spielewelt.m_WMAusrichter >> 8) & 0xFF);
                    nation = wmKontinent.m_Nationen.GetAt(spielewelt.m_WMAusrichter & 0xFF);
                    stadionWahl = RandN.Int(400);
                    stadionWahl /= 100;
                    if (spielewelt.s_Nationalm_Stadion_zugeordnet == 0)
                    {
                        nation.Hallen_nach_Groesse_Nationalteam_zuordnen(stadionWahl);
                    }
                    return nation.m_Nationalteam;
                }
            case 24576:
            case 40960:
                // Clearing the flag lets the next hosted event assign halls again.
                spielewelt.s_Nationalm_Stadion_zugeordnet = 0;
                break;
            case 49152:
                {
                    Kontinent olympiaKontinent = spielewelt.m_Kontinente.GetAt((spielewelt.m_OlAusrichter >> 8) & 0xFF);
                    nation = olympiaKontinent.m_Nationen.GetAt(spielewelt.m_OlAusrichter & 0xFF);
                    stadionWahl = RandN.Int(400);
                    stadionWahl /= 100;
                    if (spielewelt.s_Nationalm_Stadion_zugeordnet == 0)
                    {
                        nation.Hallen_nach_Groesse_Nationalteam_zuordnen(stadionWahl);
                    }
                    // The Olympic case assigns stadiums and returns the host's national team.
                    return nation.m_Nationalteam;
                }
        }
        return Verein_H.leerMannschaft;
    }

    /// <summary>
    /// ID indexes Nationalitaeten directly, not the sorted array. m_Kontinent values 0 to 5 map to
    /// texts 46 to 51, and any other value keeps the default text 784. ReplaceKontiSprache may then
    /// rewrite the chosen text through the ref parameter before it is returned.
    /// </summary>
    public static string GetKontientvonID(int ID)
    {
        string text = Sprache.Text(784);
        if (Nationalitaeten[ID].m_Kontinent == 0)
        {
            text = Sprache.Text(46);
        }
        else if (Nationalitaeten[ID].m_Kontinent == 1)
        {
            text = Sprache.Text(47);
        }
        else if (Nationalitaeten[ID].m_Kontinent == 2)
        {
            text = Sprache.Text(48);
        }
        else if (Nationalitaeten[ID].m_Kontinent == 3)
        {
            text = Sprache.Text(49);
        }
        else if (Nationalitaeten[ID].m_Kontinent == 4)
        {
            text = Sprache.Text(50);
        }
        else if (Nationalitaeten[ID].m_Kontinent == 5)
        {
            text = Sprache.Text(51);
        }
        DBSprache.ReplaceKontiSprache(ref text);
        return text;
    }

    /// <summary>
    /// Ranks players for the follower list. Candidates come only from m_Ligen[0] of each nation, so
    /// lower leagues and nations without leagues are left out.
    /// </summary>
    public static void CalcFollower(Welt pWelt)
    {
        pWelt.m_TopFollwerlist.Clear();
        List<Spieler> kandidaten = new List<Spieler>();
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            Kontinent kontinent = pWelt.m_Kontinente[i];
            for (int j = 0; j < kontinent.m_Nationen.Count; j++)
            {
                if (kontinent.m_Nationen[j].m_Ligen.Count > 0)
                {
                    Liga liga = kontinent.m_Nationen[j].m_Ligen[0];
                    for (int k = 0; k < liga.m_Mannschaften.Count; k++)
                    {
                        Verein verein = liga.m_Mannschaften[k];
                        for (int l = 0; l < verein.m_mannschaft.m_Kader.Count; l++)
                        {
                            Spieler spieler = verein.m_mannschaft.m_Kader[l];
                            kandidaten.Add(spieler);
                        }
                    }
                }
            }
        }
        SpielerSortWerte comparer = new SpielerSortWerte();
        // typ is a static field shared by all SpielerSortWerte instances, so it is set right
        // before each Sort call.
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Follower;
        kandidaten.Sort(comparer);
        int anzahlTop = 5;
        // Takes at most five; with 3 candidates, anzahlTop becomes 3, which keeps the indexing
        // below in range.
        if (kandidaten.Count <= 5)
        {
            anzahlTop = kandidaten.Count;
        }
        for (int m = 0; m < anzahlTop; m++)
        {
            // Players with no followers are skipped but still use up one of the five places, so
            // the list can hold fewer than five.
            if (kandidaten[m].m_FollowerTSD <= 0)
            {
                continue;
            }
            // Only index 0 is awarded. If that player is skipped by the check above, nobody gets
            // the award this round.
            if (m == 0)
            {
                kandidaten[m].stats.m_Wohltaetig1++;
                if (Game.istNutzerSpieler(kandidaten[m]))
                {
                    Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(kandidaten[m]);
                    if (nutzerFuerSpieler != null)
                    {
                        nutzerFuerSpieler.m_Score += SC_SettingScore.m_Wohltaetig1;
                        nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.auszeichnung(8);
                    }
                }
            }
            pWelt.m_TopFollwerlist.Add(kandidaten[m]);
        }
    }

    /// <summary>
    /// Builds m_BallondOr from the same first-league pool. getStaerke is called on each player
    /// before the sorts read m_Staerke.
    /// </summary>
    public static void CalcBallondOr(Welt pWelt)
    {
        pWelt.m_BallondOr.Clear();
        List<Spieler> kandidaten = new List<Spieler>();
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            Kontinent kontinent = pWelt.m_Kontinente[i];
            for (int j = 0; j < kontinent.m_Nationen.Count; j++)
            {
                if (kontinent.m_Nationen[j].m_Ligen.Count > 0)
                {
                    Liga liga = kontinent.m_Nationen[j].m_Ligen[0];
                    for (int k = 0; k < liga.m_Mannschaften.Count; k++)
                    {
                        Verein verein = liga.m_Mannschaften[k];
                        for (int l = 0; l < verein.m_mannschaft.m_Kader.Count; l++)
                        {
                            Spieler spieler = verein.m_mannschaft.m_Kader[l];
                            spieler.getStaerke();
                            kandidaten.Add(spieler);
                        }
                    }
                }
            }
        }
        SpielerSortWerte comparer = new SpielerSortWerte();
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Talent;
        kandidaten.Sort(comparer);

        // List.Sort is not stable, but OrderByDescending and ThenBy are. The final order is
        // therefore strength descending, then age ascending; for example, two players at strength
        // 80 aged 24 and 29 come out as the 24-year-old first. Players equal on both keys keep the
        // order the Talent sort left.
        List<Spieler> sortiert = kandidaten.OrderByDescending((Spieler x) => x.m_Staerke).ThenBy((Spieler x) => x.GetAlter()).ToList();

        int anzahlTop = 5;
        if (sortiert.Count <= 5)
        {
            anzahlTop = sortiert.Count;
        }
        for (int m = 0; m < anzahlTop; m++)
        {
            if (sortiert[m].getStaerke() <= 0)
            {
                continue;
            }
            if (m == 0)
            {
                sortiert[m].stats.m_Ballondor++;
                // Stores the winner's UID on the world next to the Spieler reference, which is
                // kept in m_BallondOr.
                pWelt.m_BallonUID = sortiert[m].m_spielerUID;
                if (Game.istNutzerSpieler(sortiert[m]))
                {
                    Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(sortiert[m]);
                    if (nutzerFuerSpieler != null)
                    {
                        nutzerFuerSpieler.m_Score += SC_SettingScore.m_Ballondor;
                        nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.auszeichnung(7);
                    }
                }
            }
            pWelt.m_BallondOr.Add(sortiert[m]);
        }
    }

    /// <summary>
    /// Unlike the award methods, these per-league passes visit every league of every nation, not
    /// only the first, and leave the ranking to each Liga.
    /// </summary>
    public static void CalcLigaAllStars(Welt pWelt)
    {
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            Kontinent kontinent = pWelt.m_Kontinente[i];
            for (int j = 0; j < kontinent.m_Nationen.Count; j++)
            {
                Nation nation = kontinent.m_Nationen[j];
                for (int k = 0; k < nation.m_Ligen.Count; k++)
                {
                    nation.m_Ligen[k].CalcAllstar(false);
                }
            }
        }
    }

    public static void CalcLigaTopSpieler(Welt pWelt)
    {
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            Kontinent kontinent = pWelt.m_Kontinente[i];
            for (int j = 0; j < kontinent.m_Nationen.Count; j++)
            {
                Nation nation = kontinent.m_Nationen[j];
                for (int k = 0; k < nation.m_Ligen.Count; k++)
                {
                    nation.m_Ligen[k].CalcTopSpieler(5, true);
                }
            }
        }
    }

    public static void CalcLigaTorjaeger(Welt pWelt)
    {
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            Kontinent kontinent = pWelt.m_Kontinente[i];
            for (int j = 0; j < kontinent.m_Nationen.Count; j++)
            {
                Nation nation = kontinent.m_Nationen[j];
                for (int k = 0; k < nation.m_Ligen.Count; k++)
                {
                    nation.m_Ligen[k].CalcTorjaeger(true);
                }
            }
        }
    }

    /// <summary>
    /// Delegates to each continent, so the continental results live on the Kontinent objects rather
    /// than the Welt.
    /// </summary>
    public static void CalcTopSpielerKontinent(Welt pWelt)
    {
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            pWelt.m_Kontinente[i].CalcTopSpieler();
        }
    }

    public static void CalcGoldenerSchuh(int Anzahl, Welt pWelt, bool Preis = false)
    {
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            pWelt.m_Kontinente[i].CalcGoldenerSchuh(Anzahl, Preis);
        }
    }

    /// <summary>
    /// Fills m_TopSpieler with up to Anzahl players by strength, breaking ties by the lower
    /// GetNotenschnitt value. A negative Anzahl gives an empty list. The world-player award and
    /// m_Weltfussballer are written only when Preisverl is true, so the ranking can be refreshed
    /// without awarding.
    /// </summary>
    public static void CalcTopSpieler(int Anzahl, Welt pWelt, bool Preisverl = false)
    {
        pWelt.m_TopSpieler.Clear();
        List<Spieler> kandidaten = new List<Spieler>();
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            Kontinent kontinent = pWelt.m_Kontinente[i];
            for (int j = 0; j < kontinent.m_Nationen.Count; j++)
            {
                if (kontinent.m_Nationen[j].m_Ligen.Count > 0)
                {
                    Liga liga = kontinent.m_Nationen[j].m_Ligen[0];
                    for (int k = 0; k < liga.m_Mannschaften.Count; k++)
                    {
                        Verein verein = liga.m_Mannschaften[k];
                        for (int l = 0; l < verein.m_mannschaft.m_Kader.Count; l++)
                        {
                            Spieler spieler = verein.m_mannschaft.m_Kader[l];
                            spieler.getStaerke();
                            kandidaten.Add(spieler);
                        }
                    }
                }
            }
        }
        SpielerSortWerte comparer = new SpielerSortWerte();
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;
        kandidaten.Sort(comparer);

        kandidaten = kandidaten.OrderByDescending((Spieler x) => x.m_Staerke).ThenBy((Spieler x) => x.stats.GetNotenschnitt()).ToList();

        int anzahlTop = Anzahl;
        if (kandidaten.Count <= Anzahl)
        {
            anzahlTop = kandidaten.Count;
        }
        for (int m = 0; m < anzahlTop; m++)
        {
            // Here only negative strength is skipped, so players at 0 still enter the list; the
            // Ballon d'Or pass skips 0 as well.
            if (kandidaten[m].getStaerke() < 0)
            {
                continue;
            }
            if (m == 0)
            {
                if (Preisverl)
                {
                    kandidaten[m].stats.m_Weltfussballer++;
                    pWelt.m_Weltfussballer = kandidaten[m].m_spielerUID;
                    if (Game.istNutzerSpieler(kandidaten[m]))
                    {
                        Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(kandidaten[m]);
                        if (nutzerFuerSpieler != null)
                        {
                            nutzerFuerSpieler.m_Score += SC_SettingScore.m_Weltfussballer;
                            nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.auszeichnung(3);
                        }
                    }
                }
            }
            pWelt.m_TopSpieler.Add(kandidaten[m]);
        }
    }

    /// <summary>
    /// About 30 percent of the time it tries the current user's own nation; otherwise it tries
    /// random nations of the user's continent. It returns null only when no nation there yields a
    /// crew.
    /// </summary>
    public static SRGespann GetZufallSchiri()
    {
        SRGespann sRGespann = null;
        Nation nation;
        // Whether the split lands exactly at 30 percent depends on the range GetZufall(100)
        // returns.
        if (RandN.GetZufall(100) > 70)
        {
            nation = Game.getcurrentPlayer().m_Spielnation;
            if (nation.m_Schiedsrichter.Count > 0)
            {
                sRGespann = nation.GetSchiri();
            }
        }
        else
        {
            int anzahlNationen = 0;
            anzahlNationen = Game.getcurrentPlayer().m_Spielkontinent.m_Nationen.Count;
            // Draws up to anzahlNationen random nations with repeats, so a nation with referees can be
            // missed. That case is handled by the fallback below.
            for (int i = 0; i < anzahlNationen; i++)
            {
                int zufallRange = RandN.GetZufallRange(0, anzahlNationen);
                nation = Game.getcurrentPlayer().m_Spielkontinent.m_Nationen[zufallRange];
                if (nation.m_Schiedsrichter.Count > 0)
                {
                    sRGespann = nation.GetSchiri();
                    if (sRGespann != null)
                    {
                        break;
                    }
                }
            }
        }
        if (sRGespann == null)
        {
            // The scan does not stop at the first hit, so the last nation on the continent with
            // referees decides the result, and its GetSchiri value replaces any earlier one.
            for (int j = 0; j < Game.getcurrentPlayer().m_Spielkontinent.m_Nationen.Count; j++)
            {
                nation = Game.getcurrentPlayer().m_Spielkontinent.m_Nationen[j];
                if (nation.m_Schiedsrichter.Count > 0)
                {
                    sRGespann = nation.GetSchiri();
                }
            }
        }
        return sRGespann;
    }

    /// <summary>
    /// Splits the first-league players by m_HauptPosition and builds an eleven-slot team in fixed
    /// order: one from 0, two from 1, one each from 2 and 3, three from 4, and three from 5 to 8
    /// together. Players with any other position value are left out. Stats, UIDs and user scores
    /// are written only when mitStateintrag is true.
    /// </summary>
    public static void CalcAllstar(Welt pWelt, bool mitStateintrag)
    {
        pWelt.m_Allstar.Clear();
        List<Spieler> list = new List<Spieler>();
        List<Spieler> list2 = new List<Spieler>();
        List<Spieler> list3 = new List<Spieler>();
        List<Spieler> list4 = new List<Spieler>();
        List<Spieler> list5 = new List<Spieler>();
        List<Spieler> list6 = new List<Spieler>();
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            Kontinent kontinent = pWelt.m_Kontinente[i];
            for (int j = 0; j < kontinent.m_Nationen.Count; j++)
            {
                if (kontinent.m_Nationen[j].m_Ligen.Count > 0)
                {
                    Liga liga = kontinent.m_Nationen[j].m_Ligen[0];
                    for (int k = 0; k < liga.m_Mannschaften.Count; k++)
                    {
                        Verein verein = liga.m_Mannschaften[k];
                        for (int l = 0; l < verein.m_mannschaft.m_Kader.Count; l++)
                        {
                            Spieler spieler = verein.m_mannschaft.m_Kader[l];
                            // getStaerke is called before GetAllstar and GetAllstars read
                            // m_Staerke.
                            spieler.getStaerke();
                            if (spieler.m_HauptPosition == 0)
                            {
                                list.Add(spieler);
                            }
                            if (spieler.m_HauptPosition == 1)
                            {
                                list2.Add(spieler);
                            }
                            if (spieler.m_HauptPosition == 2)
                            {
                                list3.Add(spieler);
                            }
                            if (spieler.m_HauptPosition == 3)
                            {
                                list4.Add(spieler);
                            }
                            if (spieler.m_HauptPosition == 4)
                            {
                                list5.Add(spieler);
                            }
                            if (spieler.m_HauptPosition == 7 || spieler.m_HauptPosition == 8 || spieler.m_HauptPosition == 6 || spieler.m_HauptPosition == 5)
                            {
                                list6.Add(spieler);
                            }
                        }
                    }
                }
            }
        }
        pWelt.m_Allstar.Add(GetAllstar(list));
        // Capping the count at the group size keeps GetAllstars' RemoveRange in range; a group of
        // one gives anzahlTop = 1.
        int anzahlTop = 2;
        if (list2.Count <= 2)
        {
            anzahlTop = list2.Count;
        }
        pWelt.m_Allstar.AddRange(GetAllstars(list2, anzahlTop));
        pWelt.m_Allstar.Add(GetAllstar(list3));
        pWelt.m_Allstar.Add(GetAllstar(list4));
        anzahlTop = 3;
        if (list5.Count <= 3)
        {
            anzahlTop = list5.Count;
        }
        pWelt.m_Allstar.AddRange(GetAllstars(list5, anzahlTop));
        anzahlTop = 3;
        if (list6.Count <= 3)
        {
            anzahlTop = list6.Count;
        }
        pWelt.m_Allstar.AddRange(GetAllstars(list6, anzahlTop));
        // m_Allstar is always rebuilt, but m_AllstarUID is cleared and refilled only on this path,
        // so it keeps the previous team's UIDs when no state entry is made.
        if (!mitStateintrag)
        {
            return;
        }
        pWelt.m_AllstarUID.Clear();
        for (int m = 0; m < pWelt.m_Allstar.Count; m++)
        {
            pWelt.m_Allstar[m].stats.m_WeltAllstar++;
            // UIDs are added in the same order as m_Allstar, so index m refers to the same player
            // in both lists.
            pWelt.m_AllstarUID.Add(pWelt.m_Allstar[m].m_spielerUID);
            if (Game.istNutzerSpieler(pWelt.m_Allstar[m]))
            {
                Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(pWelt.m_Allstar[m]);
                if (nutzerFuerSpieler != null)
                {
                    nutzerFuerSpieler.m_Score += SC_SettingScore.m_WeltAllstar;
                    nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.allstar(true);
                }
            }
        }
    }

    /// <summary>
    /// Sorts the caller's list in place and trims it to its first 100 by strength, so the passed
    /// list is changed. From that pool it picks the lowest GetNotenschnitt value, with higher
    /// m_Staerke breaking ties. It returns null for an empty list.
    /// </summary>
    public static Spieler GetAllstar(List<Spieler> AlleSpieler)
    {
        SpielerSortWerte comparer = new SpielerSortWerte();
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;
        AlleSpieler.Sort(comparer);
        if (AlleSpieler.Count > 100)
        {
            AlleSpieler.RemoveRange(100, AlleSpieler.Count - 100);
        }

        List<Spieler> sortiert = AlleSpieler.OrderBy((Spieler x) => x.stats.GetNotenschnitt()).ThenByDescending((Spieler x) => x.m_Staerke).ToList();

        if (sortiert.Count > 0)
        {
            return sortiert[0];
        }
        return null;
    }

    /// <summary>
    /// Also sorts and trims the caller's list in place. Only lists longer than 30 are cut, and
    /// those are cut down to 20; lists of 21 to 30 are left whole. Anzahl must be from 0 to the
    /// remaining count, or RemoveRange throws, so callers cap it first.
    /// </summary>
    public static List<Spieler> GetAllstars(List<Spieler> AlleSpieler, int Anzahl)
    {
        SpielerSortWerte comparer = new SpielerSortWerte();
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;
        AlleSpieler.Sort(comparer);
        if (AlleSpieler.Count > 30)
        {
            AlleSpieler.RemoveRange(20, AlleSpieler.Count - 20);
        }

        List<Spieler> sortiert = AlleSpieler.OrderBy((Spieler x) => x.stats.GetNotenschnitt()).ThenByDescending((Spieler x) => x.m_Staerke).ToList();

        // Keeps the first Anzahl by grade average; with 20 players and Anzahl 3, this removes 17.
        sortiert.RemoveRange(Anzahl, sortiert.Count - Anzahl);
        return sortiert;
    }

    /// <summary>
    /// Ranks first-league players with the Prestige mode and keeps up to Anzahl in m_TopPrestige.
    /// Entries with negative m_Prestige are skipped, and only the player at index 0 receives the
    /// award.
    /// </summary>
    public static void CalcPrestigeSpieler(int Anzahl, Welt pWelt)
    {
        pWelt.m_TopPrestige.Clear();
        List<Spieler> kandidaten = new List<Spieler>();
        for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
        {
            Kontinent kontinent = pWelt.m_Kontinente[i];
            for (int j = 0; j < kontinent.m_Nationen.Count; j++)
            {
                if (kontinent.m_Nationen[j].m_Ligen.Count > 0)
                {
                    Liga liga = kontinent.m_Nationen[j].m_Ligen[0];
                    for (int k = 0; k < liga.m_Mannschaften.Count; k++)
                    {
                        Verein verein = liga.m_Mannschaften[k];
                        for (int l = 0; l < verein.m_mannschaft.m_Kader.Count; l++)
                        {
                            Spieler spieler = verein.m_mannschaft.m_Kader[l];
                            kandidaten.Add(spieler);
                        }
                    }
                }
            }
        }
        SpielerSortWerte comparer = new SpielerSortWerte();
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Prestige;
        kandidaten.Sort(comparer);

        int anzahlTop = Anzahl;
        if (kandidaten.Count <= Anzahl)
        {
            anzahlTop = kandidaten.Count;
        }
        for (int m = 0; m < anzahlTop; m++)
        {
            if (kandidaten[m].m_Prestige < 0)
            {
                continue;
            }
            if (m == 0)
            {
                kandidaten[m].stats.m_Wohltaetig2++;
                if (Game.istNutzerSpieler(kandidaten[m]))
                {
                    Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(kandidaten[m]);
                    if (nutzerFuerSpieler != null)
                    {
                        nutzerFuerSpieler.m_Score += SC_SettingScore.m_Wohltaetig2;
                        nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.auszeichnung(9);
                    }
                }
            }
            pWelt.m_TopPrestige.Add(kandidaten[m]);
        }
    }
}
