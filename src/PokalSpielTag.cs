/*
 * Builds and holds the matches of one cup match day and, through its static helpers, decides which
 * teams reach each cup round and how they are drawn into slots. PrepareNextRunde drives a new
 * round. It collects newcomers, then the previous winners or group advancers, may insert teams
 * from other cups of the same continent, and shuffles them into a TeamRunde slot array. It then
 * calls FuelleSpiele on every match day the round spans. FuelleSpiele reads that slot array back
 * and creates PokalSpiel entries by knockout pairing, a round-robin group schedule or a random
 * friendly draw. Group rankings come back through the static Liga_H.s_Rangfolge list, and friendly
 * draws share the static TeamsFreundschaft list across all instances.
 */
using System.Collections;
using System.Collections.Generic;
using System;

public class PokalSpielTag
{
    /// <summary>
    /// Round number this match day belongs to; AddPokalSpiel stamps it on each new match, and Save
    /// writes it as a single byte, so only values 0 to 255 survive a save.
    /// </summary>
    public int m_Runde;
    /// <summary>
    /// Matches of this day; FuelleSpiele and Load clear and refill it, and SortSpieltagDate
    /// replaces it with a new list.
    /// </summary>
    public List<PokalSpiel> m_dSpiele;
    /// <summary>
    /// 0 until the day has been reported as finished; CheckGespielt sets it to 1 when called with
    /// mitUmstellen, and from then on CheckGespielt returns 2.
    /// </summary>
    public byte m_Angezeigt;
    /// <summary>
    /// Owning cup; its round slot arrays (m_RundenTeilnehmer) and participant list (m_Teilnehmer)
    /// are the source of every team index used in this class.
    /// </summary>
    public Pokal pPokal;
    /// <summary>
    /// Day of the year saved with the match day; SortSpieltagDate and the calendar code use the
    /// jahresTag of each match instead.
    /// </summary>
    public ushort jahresTag;
    public bool spielLaeuft;

    public PokalSpielTag(Pokal dPokal)
    {
        pPokal = dPokal;
        m_Runde = 0;
        m_dSpiele = new List<PokalSpiel>();
        m_Angezeigt = 0;
    }
    /// <summary>
    /// Resets round, matches and shown flag for reuse; jahresTag and spielLaeuft keep their values.
    /// </summary>
    public void Nullstellen()
    {
        m_Runde = 0;
        m_dSpiele.Clear();
        m_Angezeigt = 0;
    }
    /// <summary>
    /// Shared by all instances: opponents of the current player's club recorded by the first
    /// single-player friendly draw, which later draws use to avoid meeting the first recorded
    /// opponent again.
    /// </summary>
    public static List<ushort> TeamsFreundschaft = new List<ushort>();
    /// <summary>
    /// Writes round, shown flag, match count, each match and then jahresTag; Load reads the same
    /// fields in this order, so both must change together. The vers value is passed on to every
    /// match.
    /// </summary>
    public void Save(int vers = 0)
    {
        LoadClass.SaveByte((byte)m_Runde);
        LoadClass.SaveByte(Convert.ToByte(m_Angezeigt));
        LoadClass.SaveByteAnzahlLang(m_dSpiele.Count);
        for (int i = 0; i < m_dSpiele.Count; i++)
        {
            m_dSpiele[i].Save(true, vers);
        }
        LoadClass.SaveUShort(jahresTag);
    }
    /// <summary>
    /// An iterator: none of this body runs until the caller enumerates it, for example as a
    /// coroutine, and all reading happens before its single yield. Each match is built against
    /// pPokal before loading, so the constructor must have set pPokal.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        m_dSpiele.Clear();
        m_Runde = LoadClass.LadeByte("m_Runde");
        // The second saved byte is the shown flag; it is read under the label m_gespielt and
        // stored in m_Angezeigt.
        byte m_gespielt = LoadClass.LadeByte("m_gespielt");
        m_Angezeigt = m_gespielt;
        int lCountPstSpiele = LoadClass.LadeUShort("Pokalspiele Count", true);
        for (int k = 0; k < (int)lCountPstSpiele; k++)
        {
            var dSpiel = new PokalSpiel(pPokal);
            dSpiel.Load(true, vers);
            m_dSpiele.Add(dSpiel);
        }
        jahresTag = LoadClass.LadeUShort("jahresTag", true);
        yield return null;
    }
    /// <summary>
    /// True when every match is either finished or a bye; a day with no matches counts as played.
    /// </summary>
    public bool AlleSpieleGespielt()
    {
        for (int i = 0; i < m_dSpiele.Count; i++)
        {
            if (m_dSpiele[i].m_ArtEnum != PokalSpiel.Spielart.fertig)
            {
                if (m_dSpiele[i].m_ArtEnum != PokalSpiel.Spielart.spielfrei)
                {
                    return false;
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Returns 2 if the day was already marked shown, 1 if all matches are done (marking it shown
    /// only when mitUmstellen is true), else 0. So a first call with mitUmstellen on a finished day
    /// returns 1 and every later call returns 2.
    /// </summary>
    public int CheckGespielt(bool mitUmstellen)
    {
        if (m_Angezeigt == 1)
        {
            return 2;
        }
        if (AlleSpieleGespielt())
        {
            if (mitUmstellen)
            {
                m_Angezeigt = 1;
            }
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// aktRunde is 1-based: round 1 reads m_RundenTeilnehmer[0]. tSt is the number of slots in that
    /// round's array as filled by SpielpaarungenMischen.
    /// </summary>
    public void FuelleSpiele(int aktRunde, int Spieltag)
    {
        m_dSpiele.Clear();
        int tSt = pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID.GetSize();

        if ((pPokal.m_Pokaltyp == 19) || (pPokal.m_Pokaltyp == 9)) // 19 Freundschaft / 9 DFB-Supercup
        {
            GeneriereFreundschaftsspiele(tSt, aktRunde, Spieltag, pPokal);
            return;
        }

        // Only the round equal to m_Gruppenphase is played as a group league; every other round
        // uses the knockout pairing of GeneriereSpiele.
        if (aktRunde != pPokal.m_Gruppenphase)
        {
            GeneriereSpiele(tSt, aktRunde, Spieltag, pPokal);
        }
        else
        {
            GeneriereAlleSpieleLigaRunde(tSt, Spieltag, aktRunde);
        }
    }
    /// <summary>
    /// Re-links the teams of loaded matches; when run as a Unity coroutine, each yielded enumerator
    /// from FuelleSpielMannschaften finishes before the next match is handled.
    /// </summary>
    public IEnumerator FuelleSpiele_nachLaden()
    {
        for (int i = 0; i < m_dSpiele.Count; i++)
        {
            yield return m_dSpiele[i].FuelleSpielMannschaften();
        }
    }
    /// <summary>
    /// Pairs slot j with the mirrored slot AnzahlTeams-j-1, and the parity of the match day picks
    /// who is home. With 4 slots on an even Spieltag, slot 0 hosts slot 3 and slot 1 hosts slot 2;
    /// on an odd Spieltag the roles flip, so consecutive days swap home rights. With an odd count
    /// the middle slot gets no match: 5 slots give pairs 0-4 and 1-3, and slot 2 is idle.
    /// </summary>
    public void GeneriereSpiele(int AnzahlTeams, int aktRunde, int Spieltag, Pokal pPokal)
    {
        bool HeimUmdrehen = false;
        if (Spieltag % 2 == 0)
        {
            HeimUmdrehen = true;
        }
        else
        {
            HeimUmdrehen = false;
        }

        if (HeimUmdrehen)
        {
            for (int j = 0; j < AnzahlTeams / 2; j++)
            {
                int dTeam1 = pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[j];
                int dTeam2 = pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[AnzahlTeams - j - 1];

                AddPokalSpiel((int)dTeam1, (int)dTeam2);
            }
        }
        else
        {
            for (int j = 0; j < AnzahlTeams / 2; j++)
            {
                int dTeam1 = pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[AnzahlTeams - j - 1];
                int dTeam2 = pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[j];

                AddPokalSpiel((int)dTeam1, (int)dTeam2);
            }
        }
    }
    public bool CheckeAufGleichesNutzerTeam()
    {
        return false;
    }

    /// <summary>
    /// Draws friendly pairings from a random order of the round's slot values, pairing position j
    /// with AnzahlTeams-j-1 as GeneriereSpiele does.
    /// </summary>
    public void GeneriereFreundschaftsspiele(int AnzahlTeams, int aktRunde, int Spieltag, Pokal pPokal)
    {
        List<ushort> TeamsIdLinks = TeamsMischen(pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID);

        // In multiplayer no opponent history is kept or checked; the random order is used as
        // drawn.
        if (Game.istMultiplayerSpiel)
        {
            for (int j = 0; j < AnzahlTeams / 2; j++)
            {
                int dTeam1 = (int)TeamsIdLinks[j];
                int dTeam2 = (int)TeamsIdLinks[AnzahlTeams - j - 1];
                AddPokalSpiel(dTeam1, dTeam2);
            }
            return;
        }

        // A history exists: if the current player's club would meet the first recorded opponent
        // again and more than two teams take part, the whole draw is repeated.
        if (TeamsFreundschaft.Count > 0)
        {
            for (int j = 0; j < AnzahlTeams / 2; j++)
            {
                // dVerein is indexed with the shuffled slot values, so those values must be valid
                // positions in this round's dVerein list.
                if ((pPokal.m_RundenTeilnehmer[aktRunde - 1].dVerein[TeamsIdLinks[j]] == Game.getcurrentPlayer().m_SpielVerein) ||
                    (pPokal.m_RundenTeilnehmer[aktRunde - 1].dVerein[TeamsIdLinks[AnzahlTeams - j - 1]] == Game.getcurrentPlayer().m_SpielVerein))
                {
                    // Nochmal mischen
                    if (AnzahlTeams > 2 && (TeamsIdLinks[j] == TeamsFreundschaft[0] || TeamsIdLinks[AnzahlTeams - j - 1] == TeamsFreundschaft[0]))
                    {
                        // The redraw is recursive with no limit, so it only ends when a random
                        // draw avoids that pairing; with only two teams no such draw exists, so
                        // no redraw is made then.
                        GeneriereFreundschaftsspiele(AnzahlTeams, aktRunde, Spieltag, pPokal);
                        return;
                    }
                }
            }
            // No repeat was needed, so the drawn order is turned into matches.
            for (int j = 0; j < AnzahlTeams / 2; j++)
            {
                int dTeam1 = TeamsIdLinks[j];
                int dTeam2 = TeamsIdLinks[AnzahlTeams - j - 1];
                AddPokalSpiel(dTeam1, dTeam2);
            }
        }
        else
        {
            // First draw: the opponent of the current player's club is recorded so later draws can
            // avoid it; the match is added either way.
            for (int j = 0; j < AnzahlTeams / 2; j++)
            {
                if (pPokal.m_RundenTeilnehmer[aktRunde - 1].dVerein[TeamsIdLinks[j]] == Game.getcurrentPlayer().m_SpielVerein)
                {
                    TeamsFreundschaft.Add(TeamsIdLinks[AnzahlTeams - j - 1]);
                }
                else if (pPokal.m_RundenTeilnehmer[aktRunde - 1].dVerein[TeamsIdLinks[AnzahlTeams - j - 1]] == Game.getcurrentPlayer().m_SpielVerein)
                {
                    TeamsFreundschaft.Add(TeamsIdLinks[j]);
                }

                int dTeam1 = TeamsIdLinks[j];
                int dTeam2 = TeamsIdLinks[AnzahlTeams - j - 1];
                AddPokalSpiel(dTeam1, dTeam2);
            }
        }
    }
    /// <summary>
    /// Builds a random order by repeatedly picking an index with RandN.Int from the not-yet-drawn
    /// list TeamsIdRechts, appending that entry and removing it there, so no entry is picked twice.
    /// For example [4,7,9] could come out as [9,4,7].
    /// </summary>
    private List<ushort> TeamsMischen(List<ushort> TeamList)
    {
        int i = 0;
        int lSize = TeamList.GetSize();
        List<ushort> TeamsIdRechts = new List<ushort>(); // noch nicht ausgelost
        List<ushort> TeamsIdLinks = new List<ushort>(); // ausgelost
        int aktTeam = 0;
        TeamsIdRechts.Copy(TeamList);
        for (; i < lSize; i++)
        {
            aktTeam = RandN.Int(TeamsIdRechts.GetSize());
            TeamsIdLinks.Add(TeamsIdRechts[aktTeam]);
            TeamsIdRechts.RemoveAt((int)aktTeam);
        }
        return TeamsIdLinks;
    }
    /// <summary>
    /// Creates one match between two indices into pPokal.m_Teilnehmer, appends it to this day and
    /// tags it with the day's round. Both indices are looked up, so a bye is built with the same
    /// team on both sides.
    /// </summary>
    public void AddPokalSpiel(int HeimTeam, int AuswTeam, bool spielfrei = false)
    {
        PokalSpiel p = new PokalSpiel(pPokal);
        p.m_Spieltag = (byte)m_Runde;
        m_dSpiele.Add(p);
        Verein Mannschaft1 = pPokal.m_Teilnehmer[HeimTeam];
        Verein Mannschaft2 = pPokal.m_Teilnehmer[AuswTeam];
        bool bVauschen = false;
        // Cup types 3 and 17 apply the home rule of VerteileDFBPokal; a true result means the away
        // team hosts.
        if ((pPokal.m_Pokaltyp == 3) || (pPokal.m_Pokaltyp == 17))
            bVauschen = VerteileDFBPokal(Mannschaft1, Mannschaft2, pPokal);
        if (!bVauschen)
            p.SetVereine(Mannschaft1, Mannschaft2);
        else
            p.SetVereine(Mannschaft2, Mannschaft1);
        // Each new match starts as a rough date; a bye is relabelled afterwards, overriding that
        // state.
        p.m_ArtEnum = PokalSpiel.Spielart.grobtermin;
        p.m_TerminArt = Termin.TerminArt.pokalspiel;
        if (spielfrei)
        {
            p.m_ArtEnum = PokalSpiel.Spielart.spielfrei;
        }
    }
    /// <summary>
    /// Rebuilds the list grouped by date over a three-day window starting at the earliest jahresTag
    /// of any match. Matches on days 120, 121, 120 and 122 become 120, 120, 121, 122; a match on
    /// day 125 would not be in the new list.
    /// </summary>
    public void SortSpieltagDate()
    {
        List<PokalSpiel> NeuListe = new List<PokalSpiel>();
        // GetTermin returns 399 when the list is empty or no match day lies below 399.
        int curTag = GetTermin(399);
        for (int j = 0; j < 3; j++)
        {
            for (int i = 0; i < m_dSpiele.Count; i++)
            {
                if (curTag == m_dSpiele[i].jahresTag)
                {
                    NeuListe.Add(m_dSpiele[i]);
                }
            }
            curTag++;
        }
        m_dSpiele = NeuListe;
    }
    /// <summary>
    /// Finds the smallest jahresTag among the matches, starting the search from 399.
    /// </summary>
    private int GetTermin(int Start)
    {
        int LiegtAhead = 399;
        for (int i = 0; i < m_dSpiele.Count; i++)
        {
            if (LiegtAhead > m_dSpiele[i].jahresTag)
            {
                LiegtAhead = m_dSpiele[i].jahresTag;
            }
        }
        return LiegtAhead;
    }
    /// <summary>
    /// Decides home and away for a pairing of round-robin slots k and i; the first half (Hinrunde)
    /// and the second half give opposite results for the same pair. Without Joker the parity of k+i
    /// decides: an even sum puts the larger slot at home, an odd sum the smaller. Example: k=3, i=5
    /// in the first half gives sum 8, even, so 5 hosts 3; in the second half 3 hosts 5.
    /// </summary>
    public static void GetHeimAuswTeam(ref int HeimTeam, ref int AuswTeam, int k, int i, bool Hinrunde, bool Joker = false)
    {
        if (Hinrunde)
        {
            // With Joker, an i from 8 to 16 makes k the home team in the first half; any other i
            // hosts.
            if (Joker)
            {
                if (i > 7 && i < 17)
                {
                    HeimTeam = k;
                    AuswTeam = i;
                }
                else
                {
                    AuswTeam = k;
                    HeimTeam = i;
                }
            }
            else if ((k + i) % 2 == 0)
            {
                if (i > k)
                {
                    HeimTeam = i;
                    AuswTeam = k;
                }
                else
                {
                    HeimTeam = k;
                    AuswTeam = i;
                }
            }
            else
            {
                if (i < k)
                {
                    HeimTeam = i;
                    AuswTeam = k;
                }
                else
                {
                    HeimTeam = k;
                    AuswTeam = i;
                }
            }
        }
        else
        {
            //RückRunde
            if (Joker)
            {
                if (i > 7 && i < 17)
                {
                    AuswTeam = k;
                    HeimTeam = i;
                }
                else
                {
                    HeimTeam = k;
                    AuswTeam = i;
                }
            }
            else if ((k + i) % 2 == 0)
            {
                if (i > k)
                {
                    AuswTeam = i;
                    HeimTeam = k;
                }
                else
                {
                    AuswTeam = k;
                    HeimTeam = i;
                }
            }
            else
            {
                if (i < k)
                {
                    AuswTeam = i;
                    HeimTeam = k;
                }
                else
                {
                    AuswTeam = k;
                    HeimTeam = i;
                }
            }
        }
    }
    /// <summary>
    /// Writes every match involving checkVerein into the given team calendar at that match's
    /// jahresTag.
    /// </summary>
    public void MannschaftstermineFuellen(Verein checkVerein, MannschaftsKalender tempMannschaftsKalender)
    {
        for (int j = 0; j < m_dSpiele.Count; j++)
        {
            if (m_dSpiele[j].istVereinBetroffen(checkVerein))
            {
                tempMannschaftsKalender.SetTermin(m_dSpiele[j], m_dSpiele[j].jahresTag);
            }
        }
    }
    /// <summary>
    /// Advancement for cups with m_Sondermode 1: each group sends its best EntnehmerCount teams,
    /// and the third-placed teams of all groups are ranked against each other, with the best four
    /// added. Example: 6 groups, a round of 16 and no newcomers give 16/6 = 2 per group, 12 teams,
    /// plus four thirds = 16.
    /// </summary>
    public static void PrepareWeiterGruppeEM(Pokal pPokal, int aktRunde, ref List<ushort> Teilnehmer)
    {
        int gesamtCount = pPokal.GetTeilnehmer(aktRunde);
        // Places still free in the next round after the newcomers already in Teilnehmer; integer
        // division by the group count then gives the quota per group.
        int dCounttemp = gesamtCount - Teilnehmer.GetSize();
        int GruppenCount = 0;
        int Entnehmer = 0;
        GruppenCount = pPokal.m_Gruppenanzahl;
        Entnehmer = pPokal.m_Gruppenmannschaften;
        int EntnehmerCount = dCounttemp / GruppenCount;

        List<Verein> dGruppe = new List<Verein>();
        List<Verein> dGruppe3 = new List<Verein>();

        for (int i = 0; i < GruppenCount; i++)
        {
            dGruppe.Clear();
            // Group i occupies positions i*m_Gruppenmannschaften up to, but not including, the
            // next group's start in the group round's dVerein list.
            int Start = i * pPokal.m_Gruppenmannschaften;
            int ende = Start + pPokal.m_Gruppenmannschaften;

            if (pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein.Count > 0)
            {
                for (int j = Start; j < ende; j++)
                {
                    dGruppe.Add(pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein[j]);
                }
                // The ranking is read back from the static Liga_H.s_Rangfolge, so every read must
                // follow the CalcRangfolge call for the same list.
                Liga_H.CalcRangfolge(dGruppe, true, false, pPokal);
                for (int j = 0; j < (EntnehmerCount); j++)
                {
                    Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
                }

                // Index 2 after ranking is the group's third place.
                dGruppe3.Add(Liga_H.s_Rangfolge[2]);
            }
        }
        Liga_H.CalcRangfolge(dGruppe3, true, false, pPokal);
        for (int j = 0; j < 4; j++)
        {
            Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
        }
    }
    /// <summary>
    /// Every placed team advances, ordered by place: all group winners ranked against each other,
    /// then all runners-up, and so on down to seventh place. Example: 3 groups of 4 give 12
    /// entries, with the three winners first. Teilnehmer is cleared first, so entries added before
    /// the call are dropped.
    /// </summary>
    public static void PrepareWeiterQualiAlle(Pokal pPokal, int aktRunde, ref List<ushort> Teilnehmer)
    {
        // kommen alle 1,2,3 weiter    
        int GruppenCount = 0;
        int Entnehmer = 0;
        GruppenCount = pPokal.m_Gruppenanzahl;
        Entnehmer = pPokal.m_Gruppenmannschaften;
        Teilnehmer.Clear();
        List<Verein> dGruppe = new List<Verein>();
        List<Verein> dGruppe0 = new List<Verein>();
        List<Verein> dGruppe1 = new List<Verein>();
        List<Verein> dGruppe2 = new List<Verein>();
        List<Verein> dGruppe3 = new List<Verein>();
        List<Verein> dGruppe4 = new List<Verein>();
        List<Verein> dGruppe5 = new List<Verein>();
        List<Verein> dGruppe6 = new List<Verein>();

        for (int i = 0; i < GruppenCount; i++)
        {
            dGruppe.Clear();
            int Start = i * pPokal.m_Gruppenmannschaften;
            int ende = Start + pPokal.m_Gruppenmannschaften;

            if (pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein.Count > 0)
            {
                for (int j = Start; j < ende; j++)
                {
                    dGruppe.Add(pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein[j]);
                }
                Liga_H.CalcRangfolge(dGruppe, true, false, pPokal);
                // Places beyond the group size are skipped, and places after the seventh are not
                // collected.
                int count = dGruppe.Count;
                if (count > 0)
                {
                    dGruppe0.Add(Liga_H.s_Rangfolge[0]);
                }
                if (count > 1)
                {
                    dGruppe1.Add(Liga_H.s_Rangfolge[1]);
                }
                if (count > 2)
                {
                    dGruppe2.Add(Liga_H.s_Rangfolge[2]);
                }
                if (count > 3)
                {
                    dGruppe3.Add(Liga_H.s_Rangfolge[3]);
                }
                if (count > 4)
                {
                    dGruppe4.Add(Liga_H.s_Rangfolge[4]);
                }
                if (count > 5)
                {
                    dGruppe5.Add(Liga_H.s_Rangfolge[5]);
                }
                if (count > 6)
                {
                    dGruppe6.Add(Liga_H.s_Rangfolge[6]);
                }
            }
        }
        // Each place bucket is ranked across groups and appended in turn, so a lower place never
        // comes before a higher one.
        if (dGruppe0.Count > 0)
        {
            Liga_H.CalcRangfolge(dGruppe0, true, false, pPokal);
            for (int j = 0; j < (dGruppe0.Count); j++)
            {
                Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
            }
        }
        if (dGruppe1.Count > 0)
        {
            Liga_H.CalcRangfolge(dGruppe1, true, false, pPokal);
            for (int j = 0; j < (dGruppe1.Count); j++)
            {
                Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
            }
        }
        if (dGruppe2.Count > 0)
        {
            Liga_H.CalcRangfolge(dGruppe2, true, false, pPokal);
            for (int j = 0; j < (dGruppe2.Count); j++)
            {
                Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
            }
        }
        if (dGruppe3.Count > 0)
        {
            Liga_H.CalcRangfolge(dGruppe3, true, false, pPokal);
            for (int j = 0; j < (dGruppe3.Count); j++)
            {
                Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
            }
        }
        if (dGruppe4.Count > 0)
        {
            Liga_H.CalcRangfolge(dGruppe4, true, false, pPokal);
            for (int j = 0; j < (dGruppe4.Count); j++)
            {
                Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
            }
        }
        if (dGruppe5.Count > 0)
        {
            Liga_H.CalcRangfolge(dGruppe5, true, false, pPokal);
            for (int j = 0; j < (dGruppe5.Count); j++)
            {
                Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
            }
        }
        if (dGruppe6.Count > 0)
        {
            Liga_H.CalcRangfolge(dGruppe6, true, false, pPokal);
            for (int j = 0; j < (dGruppe6.Count); j++)
            {
                Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
            }
        }

    }
    /// <summary>
    /// Qualification advancement: Teilnehmer is cleared, then each group sends one team, or two for
    /// QualiTyp 2, 4, 5 and 6, and QualiTyp 2 also adds the single best third-placed team. QualiTyp
    /// 7 and cup type 18 let every placed team advance instead. Example: 4 groups under QualiTyp 2
    /// give 8 + 1 = 9 teams.
    /// </summary>
    public static void PrepareWeiterQuali(Pokal pPokal, int aktRunde, ref List<ushort> Teilnehmer)
    {
        int EntnehmerCount = 1;
        int GruppenCount = 0;
        int Entnehmer = 0;
        GruppenCount = pPokal.m_Gruppenanzahl;
        Entnehmer = pPokal.m_Gruppenmannschaften;
        Teilnehmer.Clear();
        List<Verein> dGruppe = new List<Verein>();
        List<Verein> dGruppe3 = new List<Verein>();

        if (pPokal.m_QualiTyp == 7 || pPokal.m_Pokaltyp == 18)
        {
            PrepareWeiterQualiAlle(pPokal, aktRunde, ref Teilnehmer);
            return;
        }

        // i.D. kommen die 1. u. 2. weiter, spezielle können es sein wie DFB-Cup
        if (pPokal.m_QualiTyp == 4 || pPokal.m_QualiTyp == 2 || pPokal.m_QualiTyp == 5 || pPokal.m_QualiTyp == 6)
            EntnehmerCount = 2;
        for (int i = 0; i < GruppenCount; i++)
        {
            dGruppe.Clear();
            int Start = i * pPokal.m_Gruppenmannschaften;
            int ende = Start + pPokal.m_Gruppenmannschaften;

            if (pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein.Count > 0)
            {
                for (int j = Start; j < ende; j++)
                {
                    dGruppe.Add(pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein[j]);
                }
                Liga_H.CalcRangfolge(dGruppe, true, false, pPokal);
                for (int j = 0; j < (EntnehmerCount); j++)
                {
                    Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
                }
                // Third places are only collected from groups whose ranking holds at least three
                // teams; otherwise the case is logged and that group adds no third.
                if (Liga_H.s_Rangfolge.Count > 2)
                {
                    dGruppe3.Add(Liga_H.s_Rangfolge[2]);
                }
                else
                {
                    UnityEngine.Debug.Log(pPokal.m_Name + " hier wäre der Crash gewesen - keine Mannschaft");
                }
            }
        }
        if (pPokal.m_QualiTyp == 2)
        {
            Liga_H.CalcRangfolge(dGruppe3, true, false, pPokal);
            for (int j = 0; j < (1); j++)
            {
                Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
            }
        }
    }
    /// <summary>
    /// Appends the group-phase advancers after any newcomers already in Teilnehmer. Quota per group
    /// = (places in round aktRunde - teams already listed) / number of groups; for example 16
    /// places, no newcomers and 8 groups give 2.
    /// </summary>
    public static void PrepareWeiterNachderGruppenphase(Pokal pPokal, int aktRunde, ref List<ushort> Teilnehmer)
    {
        int gesamtCount = pPokal.GetTeilnehmer(aktRunde);
        int dCounttemp = gesamtCount - Teilnehmer.GetSize();
        int lSondermode = pPokal.m_Sondermode;
        int GruppenCount = 0;
        int Entnehmer = 0;
        GruppenCount = pPokal.m_Gruppenanzahl;
        Entnehmer = pPokal.m_Gruppenmannschaften;

        int EntnehmerCount = dCounttemp / GruppenCount;
        // Cup type 1: if the quota would take whole groups, only the top half of each group goes
        // on.
        if ((pPokal.m_Pokaltyp == 1) && (EntnehmerCount >= Entnehmer))
            // champions-league : Champions-League-Playoffs
            EntnehmerCount = (int)Entnehmer / 2;
        // Sondermode 1 hands the whole task to PrepareWeiterGruppeEM, which computes its own
        // quota.
        if (lSondermode == 1)
        {
            PrepareWeiterGruppeEM(pPokal, aktRunde, ref Teilnehmer);
            return;
        }

        List<Verein> dGruppe = new List<Verein>();
        for (int i = 0; i < GruppenCount; i++)
        {
            dGruppe.Clear();
            int Start = i * pPokal.m_Gruppenmannschaften;
            int ende = Start + pPokal.m_Gruppenmannschaften;

            if (pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein.Count > 0)
            {
                for (int j = Start; j < ende; j++)
                {
                    dGruppe.Add(pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein[j]);
                }
                Liga_H.CalcRangfolge(dGruppe, true, false, pPokal);
                for (int j = 0; j < (EntnehmerCount); j++)
                {
                    Teilnehmer.Add((ushort)pPokal.ArrayPosmitVerein(Liga_H.s_Rangfolge[j]));
                }
            }
        }
    }
    /// <summary>
    /// Used for cup type 1 from PrepareNextRunde: fills a round whose planned size differs from the
    /// teams collected by pulling in clubs from other cups of the same continent. It acts only when
    /// the cup is active, has rounds, the match days of all rounds so far equal m_aktSpieltag - 1,
    /// and the planned and collected counts differ.
    /// </summary>
    public static void InsertTeams(Pokal MeinPokal, int dRunde, ref List<ushort> Teilnehmer)
    {
        if (!MeinPokal.m_Aktiviert)
        {
            return;
        }
        int l_Lost = MeinPokal.m_RundenTeilnehmer.GetSize();
        if (l_Lost == 0)
        {
            return;
        }

        int l_Runden = MeinPokal.GetSpieltageAnzahl(l_Lost);

        // The new round must start right after the last drawn round's final match day.
        int l_SpieltagAlt = MeinPokal.m_aktSpieltag - 1;

        if (l_Runden != l_SpieltagAlt)
        {
            return;
        }

        TeamRunde pRundeTeams = MeinPokal.m_RundenTeilnehmer[l_Lost - 1];
        TeamRunde mTemp;
        TeamRunde dNewRunde = new TeamRunde();

        int dCountOld = MeinPokal.GetTeilnehmer(dRunde);
        int dCountNew = Teilnehmer.Count;
        if (dCountOld == dCountNew)
            return;
        Kontinent kontichecker = null;
        // Finds the continent whose cup list holds this cup; the break leaves only the inner loop.
        for (int kontiIndex = 0; kontiIndex < Main.instance.GetSpielewelt().m_Kontinente.Count; kontiIndex++)
        {
            for (int cupIndex = 0; cupIndex < Main.instance.GetSpielewelt().m_Kontinente[kontiIndex].m_Europapokale.Count; cupIndex++)
            {
                if (Main.instance.GetSpielewelt().m_Kontinente[kontiIndex].m_Europapokale[cupIndex] == MeinPokal)
                {
                    kontichecker = Main.instance.GetSpielewelt().m_Kontinente[kontiIndex];
                    break;
                }
            }
        }
        if (kontichecker == null)
        {
            Deb.LogFehler("kein Kontinent gefudnen");
            return;
        }
        int NOT_FOUND = -1, i = 0, pokalSize = 0, jj = 0, rundenSize = 0, ii = 0, rundenteamsize = 0;
        int rundenmod = 0;
        Pokal mTempPokal;
        pokalSize = kontichecker.m_Europapokale.GetSize();
        // NOT_FOUND ends up as this cup's position in the continent's list; the cup at position 0
        // gets no teams inserted.
        for (i = 0; i < pokalSize; i++)
        {
            if (kontichecker.m_Europapokale.GetAt((int)i) == MeinPokal)
            {
                NOT_FOUND = (int)i;
                break;
            }
        }
        if (NOT_FOUND <= 0)
        {
            Deb.LogFehler("PokalIndex 0 oder kleiner -> raus");
            return;
        }
        // For every other cup, the first round whose cumulative match days lie beyond the current
        // match day is found. If GetWeiterTeams reports teams for this cup at that round, the
        // clubs of the round at index rundenmod-1 that ObTeilnehmerInRundeVerein does not find in
        // round rundenmod+1 are taken over.
        for (i = 0; i < pokalSize; i++)
        {
            if (i != NOT_FOUND)
            {
                mTempPokal = kontichecker.m_Europapokale.GetAt((int)i);

                rundenSize = mTempPokal.m_Runden;
                for (jj = 0; jj < rundenSize; jj++)
                {
                    int SpieltagsVorher = mTempPokal.GetSpieltageAnzahl((int)(jj + 1));
                    if (SpieltagsVorher > MeinPokal.m_aktSpieltag)
                    {
                        rundenmod = (int)jj;

                        // noch weiter suchen und der Runde vorher nehmen
                        if (mTempPokal.GetWeiterTeams((int)NOT_FOUND, (int)rundenmod) > 0)
                        {
                            mTemp = mTempPokal.m_RundenTeilnehmer.GetAt((int)rundenmod - 1);
                            if (mTempPokal.m_Runden > rundenmod)
                            {
                                dNewRunde.dVerein.RemoveAll();
                                dNewRunde.dVerein.Append(mTemp.dVerein);

                                // Removing shifts later entries down, so ii and the bound step
                                // back to test the entry that moved into place.
                                for (ii = 0, rundenteamsize = dNewRunde.dVerein.GetSize(); ii < rundenteamsize; ii++)
                                {
                                    int dUnit = 0;
                                    int mThi = rundenmod + 1;
                                    if (mTempPokal.ObTeilnehmerInRundeVerein(mThi, dNewRunde.dVerein.GetAt((int)ii), ref dUnit))
                                    {
                                        dNewRunde.dVerein.RemoveAt((int)ii);
                                        ii--;
                                        rundenteamsize--;
                                    }
                                }

                                // Each remaining club is appended to this cup's participant, ID
                                // and origin lists and to the latest round's club list, and its
                                // new position in the cup goes into Teilnehmer.
                                for (ii = dNewRunde.dVerein.GetSize(), rundenteamsize = 0; rundenteamsize < ii; rundenteamsize++)
                                {
                                    MeinPokal.m_Teilnehmer.Add(dNewRunde.dVerein[rundenteamsize]);
                                    MeinPokal.m_TeilnehmerID.Add(dNewRunde.dVerein[rundenteamsize].m_MannschaftsID);
                                    MeinPokal.m_Herkunft.Add((byte)dNewRunde.dVerein[rundenteamsize].GetNation().m_LandID);

                                    pRundeTeams.dVerein.Add(dNewRunde.dVerein[rundenteamsize]);
                                    pRundeTeams.TeamArrayID.Add((ushort)rundenteamsize);
                                    int add = MeinPokal.ArrayPosmitVerein(dNewRunde.dVerein[rundenteamsize]);
                                    Teilnehmer.Add((ushort)add);
                                }
                            }
                        }
                        // Only the first matching round of each other cup is used.
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// m_Teilnehmerbeginn holds, per team index, the round in which that team enters; every team
    /// whose entry equals aktRunde is appended by its index.
    /// </summary>
    public static void AddTeamsWeiter(Pokal pPokal, int aktRunde, ref List<ushort> Teilnehmer)
    {
        int size = pPokal.m_Teilnehmerbeginn.GetSize();
        for (int teamID = 0; teamID < size; teamID++)
        { // Alle Teilnehmer in dieser Runde
            if (pPokal.m_Teilnehmerbeginn.GetAt((int)teamID) == aktRunde)
            {
                Teilnehmer.Add((ushort)teamID);
            }
        }
    }
    /// <summary>
    /// Same selection as AddTeamsWeiter; PrepareNextRunde calls this first so newcomers lead the
    /// list.
    /// </summary>
    public static void AddTeamsBeginnerRunde(Pokal pPokal, int aktRunde, ref List<ushort> Teilnehmer)
    {
        int size = pPokal.m_Teilnehmerbeginn.GetSize();
        for (int teamID = 0; teamID < size; teamID++)
        { // Alle Teilnehmer in dieser Runde
            if (pPokal.m_Teilnehmerbeginn.GetAt((int)teamID) == aktRunde)
            {
                Teilnehmer.Add((ushort)teamID);
            }
        }
    }
    /// <summary>
    /// Writes Teilnehmer into the slot array pArray, whose size the caller has set. Tournament
    /// games and the non-group rounds of cup types 10 and 18 keep the given order. Group rounds,
    /// the first half of the rounds and cup types 7, 10 and 18 use a parity draw; later rounds of
    /// other cups are drawn fully at random.
    /// </summary>
    public static void SpielpaarungenMischen(Pokal pPokal, int aktRunde, ref List<ushort> Teilnehmer, ref TeamRunde pArray)
    {
        int teamID;
        int ThisTeam;
        int ii_size = 0;
        int ptrannTT = 0;
        if (Game.IstTurnier())
        {
            SpielpaarungenMischenTurnier(pPokal, aktRunde, ref Teilnehmer, ref pArray);
            return;
        }
        if (pPokal.m_Pokaltyp == 10 || pPokal.m_Pokaltyp == 18)
        {
            if (aktRunde != pPokal.m_Gruppenphase)
            {
                for (int i = 0; i < Teilnehmer.Count; i++)
                {
                    pArray.TeamArrayID.SetAt(i, Teilnehmer[i]);
                }
                return;
            }
        }
        // m_Runden >> 1 is half the round count, rounded down: with 7 rounds, rounds 1 to 3
        // qualify here.
        if ((pPokal.m_Gruppenphase > 0 && aktRunde <= pPokal.m_Gruppenphase) || aktRunde <= pPokal.m_Runden >> 1 || pPokal.m_Pokaltyp == 10 || pPokal.m_Pokaltyp == 18 || pPokal.m_Pokaltyp == 7)
        {
            List<ushort> begi;
            List<ushort> neede;
            begi = new List<ushort>();
            neede = new List<ushort>();
            // begi gets the even slots 0,2,4..., neede the odd slots 1,3,5..., and an odd team
            // count adds the last slot to begi. Since the pairing joins slot j with slot n-1-j, an
            // even n always pairs an even slot with an odd one: 6 teams give pairs 0-5, 1-4 and
            // 2-3.
            begi.SetSizeN(Teilnehmer.GetSize() >> 1);
            neede.SetSizeN(begi.GetSize());
            if ((Teilnehmer.GetSize() & 1) != 0)
            {
                begi.Add((ushort)(Teilnehmer.GetSize() - 1));
            }
            teamID = 0;
            ii_size = neede.GetSize();
            for (; teamID < ii_size; teamID++)
            {
                begi.SetAt(teamID, (ushort)(teamID << 1));
                neede.SetAt(teamID, (ushort)((teamID << 1) + 1));
            }
            ii_size = Teilnehmer.GetSize();
            teamID = 0;
            for (; teamID < ii_size; teamID++)
            {
                // Teams with an odd GetQuelle value take a random odd slot and all others a random
                // even slot, falling back to the other pool once their own is empty. So teams with
                // odd and even GetQuelle values meet each other as far as the pool sizes allow.
                if ((pPokal.GetQuelle(Teilnehmer[teamID]) & 1) == 1)
                {
                    ThisTeam = neede.GetSize();
                    bool corner_sit;
                    if (ThisTeam == 0)
                    {
                        ThisTeam = begi.GetSize();
                        corner_sit = true;
                    }
                    else
                    {
                        corner_sit = false;
                    }
                    ptrannTT = RandN.Int(ThisTeam);
                    switch (corner_sit)
                    {
                        case true:
                            pArray.TeamArrayID.SetAt((int)begi[(int)ptrannTT], Teilnehmer[teamID]);
                            begi.RemoveAt((int)ptrannTT);
                            break;
                        default:
                            pArray.TeamArrayID.SetAt((int)neede[(int)ptrannTT], Teilnehmer[teamID]);
                            neede.RemoveAt((int)ptrannTT);
                            break;
                    }
                }
                else
                {
                    ThisTeam = begi.GetSize();
                    bool corner_sit;
                    if (ThisTeam == 0)
                    {
                        ThisTeam = neede.GetSize();
                        corner_sit = true;
                    }
                    else
                    {
                        corner_sit = false;
                    }
                    ptrannTT = RandN.Int(ThisTeam);
                    switch (corner_sit)
                    {
                        case true:
                            pArray.TeamArrayID.SetAt((int)neede[(int)ptrannTT], Teilnehmer[teamID]);
                            neede.RemoveAt((int)ptrannTT);
                            break;
                        default:
                            pArray.TeamArrayID.SetAt((int)begi[(int)ptrannTT], Teilnehmer[teamID]);
                            begi.RemoveAt((int)ptrannTT);
                            break;
                    }
                }
            }
            // Cup type 6 with 8 slots, when the current match day lies after the match days of
            // round m_Runden-3 and within those of round m_Runden-2: the draw is replaced by a
            // fixed layout. With the mirrored pairing this yields Teilnehmer 0-1, 2-3, 4-5 and
            // 6-7; for example slot 0 holds Teilnehmer[0] and slot 7 holds Teilnehmer[1].
            if (pPokal.m_Pokaltyp == 6 && pPokal.m_aktSpieltag > pPokal.GetSpieltageAnzahl(pPokal.m_Runden - 3) && pPokal.m_aktSpieltag <= pPokal.GetSpieltageAnzahl(pPokal.m_Runden - 2) && pArray.TeamArrayID.GetSize() == 8)
            {
                List<ushort> templist = new List<ushort>();
                templist.Copy(Teilnehmer);

                List<ushort> half1 = new List<ushort>();
                List<ushort> half2 = new List<ushort>();

                half1.SetSizeN(4);
                half2.SetSizeN(4);
                half1.SetAt(0, Teilnehmer.GetAt(0));
                half1.SetAt(1, Teilnehmer.GetAt(2));
                half1.SetAt(2, Teilnehmer.GetAt(4));
                half1.SetAt(3, Teilnehmer.GetAt(6));
                half2.SetAt(0, Teilnehmer.GetAt(1));
                half2.SetAt(1, Teilnehmer.GetAt(3));
                half2.SetAt(2, Teilnehmer.GetAt(5));
                half2.SetAt(3, Teilnehmer.GetAt(7));

                pArray.TeamArrayID.SetAt(0, half1.GetAt(0));
                pArray.TeamArrayID.SetAt(1, half2.GetAt(3));
                pArray.TeamArrayID.SetAt(2, half1.GetAt(1));
                pArray.TeamArrayID.SetAt(3, half2.GetAt(2));
                pArray.TeamArrayID.SetAt(4, half1.GetAt(2));
                pArray.TeamArrayID.SetAt(5, half2.GetAt(1));
                pArray.TeamArrayID.SetAt(6, half1.GetAt(3));
                pArray.TeamArrayID.SetAt(7, half2.GetAt(0));
            }
        }
        else
        {
            // Plain random draw: each slot takes a random remaining entry, which is then removed,
            // so the caller's Teilnehmer list is empty afterwards while templist keeps the
            // original order.
            teamID = 0;
            ii_size = Teilnehmer.GetSize();
            List<ushort> templist = new List<ushort>();
            templist.Copy(Teilnehmer);
            for (; teamID < ii_size; teamID++)
            {
                ThisTeam = Teilnehmer.GetSize();
                ptrannTT = RandN.Int(ThisTeam);
                pArray.TeamArrayID.SetAt(teamID, (ushort)Teilnehmer[(int)ptrannTT]);
                Teilnehmer.RemoveAt((int)ptrannTT);
            }
            // Cup type 5 semi-final with 4 slots: if the draw pairs entries 0 and 2 or entries 1
            // and 3 of the original list (slots 0-3 or 1-2 under the mirrored pairing), one random
            // swap of two slots is made.
            if (pPokal.m_Pokaltyp == 5 && pPokal.m_aktSpieltag > pPokal.GetSpieltageAnzahl(pPokal.m_Runden - 2) && pPokal.m_aktSpieltag <= pPokal.GetSpieltageAnzahl(pPokal.m_Runden - 1) && pArray.TeamArrayID.GetSize() == 4)
            {
                int mirror_option = RandN.Int(4), xtemp;
                //4 Topteams halbfinale + Pruefung falsch gemischte
                if (pArray.TeamArrayID.GetAt(0) == templist.GetAt(0) && pArray.TeamArrayID.GetAt(3) == templist.GetAt(2)
                    || pArray.TeamArrayID.GetAt(0) == templist.GetAt(2) && pArray.TeamArrayID.GetAt(3) == templist.GetAt(0) || pArray.TeamArrayID.GetAt(1) == templist.GetAt(0) && pArray.TeamArrayID.GetAt(2) == templist.GetAt(2)
                    || pArray.TeamArrayID.GetAt(1) == templist.GetAt(2) && pArray.TeamArrayID.GetAt(2) == templist.GetAt(0) || pArray.TeamArrayID.GetAt(0) == templist.GetAt(1) && pArray.TeamArrayID.GetAt(3) == templist.GetAt(3)
                    || pArray.TeamArrayID.GetAt(0) == templist.GetAt(3) && pArray.TeamArrayID.GetAt(3) == templist.GetAt(1) || pArray.TeamArrayID.GetAt(1) == templist.GetAt(1) && pArray.TeamArrayID.GetAt(2) == templist.GetAt(3)
                    || pArray.TeamArrayID.GetAt(1) == templist.GetAt(3) && pArray.TeamArrayID.GetAt(2) == templist.GetAt(1))
                {
                    // Every case moves one team out of each pair, so afterwards original entries 0
                    // and 2 each meet entry 1 or 3. Example: slots [A,B,C,D] pair A-D and B-C;
                    // case 0 gives [C,B,A,D], pairing C-D and B-A.
                    switch (mirror_option)
                    {
                        case 0:
                            xtemp = pArray.TeamArrayID.GetAt(0);
                            pArray.TeamArrayID.SetAt(0, pArray.TeamArrayID.GetAt(2));
                            pArray.TeamArrayID.SetAt(2, (ushort)xtemp);
                            break;
                        case 1:
                            xtemp = pArray.TeamArrayID.GetAt(3);
                            pArray.TeamArrayID.SetAt(3, pArray.TeamArrayID.GetAt(2));
                            pArray.TeamArrayID.SetAt(2, (ushort)xtemp);
                            break;
                        case 2:
                            xtemp = pArray.TeamArrayID.GetAt(0);
                            pArray.TeamArrayID.SetAt(0, pArray.TeamArrayID.GetAt(1));
                            pArray.TeamArrayID.SetAt(1, (ushort)xtemp);
                            break;
                        default:
                            xtemp = pArray.TeamArrayID.GetAt(1);
                            pArray.TeamArrayID.SetAt(1, pArray.TeamArrayID.GetAt(3));
                            pArray.TeamArrayID.SetAt(3, (ushort)xtemp);
                            break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Keeps the order of Teilnehmer; pArray must already have at least as many slots.
    /// </summary>
    public static void SpielpaarungenMischenTurnier(Pokal pPokal, int aktRunde, ref List<ushort> Teilnehmer, ref TeamRunde pArray)
    {
        for (int i = 0; i < Teilnehmer.Count; i++)
        {
            pArray.TeamArrayID.SetAt(i, Teilnehmer[i]);
        }
    }
    /// <summary>
    /// True if any match on this day involves the given club.
    /// </summary>
    public bool FuerSpielerRelevant(Verein Spielerverein)
    {
        for (int j = 0; j < m_dSpiele.Count; j++)
        {
            if (m_dSpiele[j].istVereinBetroffen(Spielerverein))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Resizes the group tables for wins, losses, draws and goal figures to one entry per team of
    /// the group round and sets every entry to zero.
    /// </summary>
    public static void PrepareGruppenPhase(Pokal pPokal, ref List<ushort> RTeilnehmer)
    {
        int ii, jj;
        int size, teamcount;
        teamcount = 1;
        // halbe Spiele müssen gerechnet werden: 4 Mannschaften eingeteilt
        jj = Liga_H.LigaGetSpieltage(pPokal.m_Gruppenmannschaften, pPokal.m_Gruppenspielegg);
        jj *= RTeilnehmer.GetSize();
        size = RTeilnehmer.GetSize() * teamcount;
        pPokal.m_GrSiege.SetSizeN(size);
        pPokal.m_GrNiederlagen.SetSizeN(size);
        pPokal.m_GrUnentschieden.SetSizeN(size);
        pPokal.m_GrTorVerhaeltnis.SetSizeN(size);
        ii = 0;
        for (; ii < size; ii++)
        {
            pPokal.m_GrSiege.SetAt(ii, (byte)0);
            pPokal.m_GrNiederlagen.SetAt(ii, (byte)0);
            pPokal.m_GrUnentschieden.SetAt(ii, (byte)0);
            pPokal.m_GrTorVerhaeltnis.SetAt(ii, (ushort)0);
        }
    }
    /// <summary>
    /// Sets up the next round once obRundeVorbei reports the current one done; the new round number
    /// is the count of rounds so far plus one. Order: newcomers, then winners of the previous
    /// knockout round or the group advancers, then inserts for type 1, group tables, the slot draw
    /// and finally the match days of the new round. If rounds 1 and 2 end after match days 2 and 4,
    /// round 2 fills Pokalpieltage[2] and [3].
    /// </summary>
    public static void PrepareNextRunde(Pokal pPokal)
    {
        int i_Runde = pPokal.m_RundenTeilnehmer.GetSize();
        Verein pMannschaft = Verein_H.leerMannschaft;
        if (!pPokal.obRundeVorbei())
        {
            Deb.Log(pPokal.m_Name + " Runde nicht vorbei");
            return;
        }
        TeamRunde pRundenArray = new TeamRunde();
        List<ushort> Teilnehmer = new List<ushort>();
        i_Runde++;
        //alle Neueingestiegenen zurerst dazurechnen
        AddTeamsBeginnerRunde(pPokal, i_Runde, ref Teilnehmer);

        // Round 1 has no previous round, so it holds only newcomers plus any type 1 inserts.
        if (i_Runde > 1)
        {
            if (i_Runde - 1 != pPokal.m_Gruppenphase)
            {
                pPokal.GetRundenSieger(i_Runde - 1, ref Teilnehmer);
            }
            else
            {
                PrepareWeiterNachderGruppenphase(pPokal, i_Runde, ref Teilnehmer);
            }
        }
        if (pPokal.m_Pokaltyp == 1) // ergänzt für die Einfügung in eine bestehende Runde
        {
            InsertTeams(pPokal, i_Runde, ref Teilnehmer);
        }

        if (i_Runde == pPokal.m_Gruppenphase)
        {
            PrepareGruppenPhase(pPokal, ref Teilnehmer);
        }
        // The slot array needs its size before SpielpaarungenMischen writes slots by index; that
        // call may empty Teilnehmer.
        pRundenArray.TeamArrayID.SetSizeN(Teilnehmer.GetSize());
        pRundenArray.m_Runde = (byte)i_Runde;
        int spt = pPokal.m_aktSpieltag;
        SpielpaarungenMischen(pPokal, i_Runde, ref Teilnehmer, ref pRundenArray);
        pPokal.m_RundenTeilnehmer.Add(pRundenArray);

        // The round is appended before FuelleSpiele runs, since FuelleSpiele reads
        // m_RundenTeilnehmer[i_Runde - 1].
        pPokal.m_RundenTeilnehmer[i_Runde - 1].GetVerein(pPokal);

        // Momentan noch alle neuen im Team - ganz unten eintragen ueberpruefen
        if (i_Runde > 1)
        {
            // GetPramienZahlung runs only from round 2 on.
            pPokal.GetPramienZahlung(ref pRundenArray);
        }
        int LastSpieltagFromHere = pPokal.GetSpieltageAnzahl(i_Runde - 1);
        for (int ende = pPokal.GetSpieltageAnzahl(i_Runde), i = LastSpieltagFromHere; i < ende; i++)
        {
            pPokal.Pokalpieltage[i].FuelleSpiele(i_Runde, i);
        }
    }
    /// <summary>
    /// Home rule for single-leg cups without a group phase: returns true, meaning the away club
    /// hosts, when the intended home club's league has m_Rang 1 or 2 and the away club's does not.
    /// A club without a league counts as rank 100000. Example: ranks 1 against 3 swap, ranks 1
    /// against 2 stay.
    /// </summary>
    public static bool VerteileDFBPokal(Verein pMannschaftH, Verein pMannschaftA, Pokal pPokal)
    {
        int aktRang = 0;
        int AnusgenomenRang = 0;
        Liga pLiga;
        uint dNummer = 0;
        Welt pWelt = Main.instance.GetSpielewelt();
        dNummer = pWelt.GetMID(pMannschaftH);
        pLiga = (Liga)pWelt.GetFromMID(dNummer, true);

        if (pLiga != null)
        {
            aktRang = pLiga.m_Rang;
        }
        else { aktRang = 100000; }

        dNummer = pWelt.GetMID(pMannschaftA);
        pLiga = (Liga)pWelt.GetFromMID(dNummer, true);
        if (pLiga != null)
        {
            AnusgenomenRang = pLiga.m_Rang;
        }
        else { AnusgenomenRang = 100000; }

        // ab DFB-Pokal 2019 nicht mehr gebraucht, weil schon in der richtigen Reihenfolge erstellt, aber die 1/2-Bundesliga müssen die vorgegebene Reihenfolge aushebeln
        if (pPokal.m_Spielegg == 1 && pPokal.m_Gruppenphase == 0)
        {
            if (aktRang == 1 || aktRang == 2)
            {
                if (AnusgenomenRang == 0 || AnusgenomenRang > 2)
                {
                    return true;
                }
                if (AnusgenomenRang != 1 && AnusgenomenRang != 2)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Generates the round-robin matches of this match day for each group in turn.
    /// </summary>
    public void GeneriereAlleSpieleLigaRunde(int AnzahlTeams, int Spieltag, int aktRunde)
    {
        // Jede Gruppe absolvieren
        int AnzahlTeamsP = 0;
        AnzahlTeamsP = pPokal.m_Gruppenmannschaften;
        int Gruppenpartien = pPokal.m_Gruppenanzahl;

        for (int i = 0; i < Gruppenpartien; i++)
        {
            GeneriereSpieleLigaRunde(i, AnzahlTeamsP, Spieltag, aktRunde);
        }
    }
    /// <summary>
    /// Round-robin pairing for one group whose slots are numbered 1 to AnzahlTeams. An odd group
    /// gets an extra slot k so every day is complete, and the team drawn against it gets a bye.
    /// Slots i and j meet on the day where (i+j) mod (AnzahlTeams-1) equals RetSpieltag, and the
    /// slot left over meets k. With 4 teams and RetSpieltag 1, slot 1 meets 3 and slot 2 meets 4.
    /// </summary>
    public void GeneriereSpieleLigaRunde(int Gruppe, int AnzahlTeams, int Spieltag, int aktRunde)
    {
        bool odd = false;
        if (AnzahlTeams % 2 != 0)
        {
            AnzahlTeams++;
            odd = true;
        }
        int Start = pPokal.m_Gruppenmannschaften * Gruppe;

        int k = AnzahlTeams;
        bool Heim;
        List<int> TeamsGepaart = new List<int>();
        TeamsGepaart.Clear();
        bool Hinrunde = true;
        int RetSpieltag = Spieltag;
        // GetRechenSpieltag turns the match day into the day within the cycle and sets whether it
        // lies in the first or second half.
        LigaSpieltag.GetRechenSpieltag(Spieltag, AnzahlTeams, ref Hinrunde, ref RetSpieltag);

        for (int i = 1; i < AnzahlTeams; i++)
        {
            if (!TeamsGepaart.Contains(i))
            {
                Heim = false;
                for (int j = 1; j < AnzahlTeams; j++)
                {
                    if (j != i && j != k)
                    {
                        int dWert = j + i;
                        // The remainder ranges from 0 to AnzahlTeams-2, so this test can only
                        // match when RetSpieltag is below AnzahlTeams-1.
                        if (RetSpieltag != AnzahlTeams - 1)
                        {    // RetSpieltag abfangen wird immer ResetTeam in allen Mannschaften eingesetzt
                            if (dWert % (AnzahlTeams - 1) == RetSpieltag)
                            {
                                int HeimTeam = 0;
                                int AuswTeam = 0;
                                // j fills the k parameter here: in the 4-team example, pair 1-3
                                // has sum 4, even, so slot 3 hosts in the first half.
                                GetHeimAuswTeam(ref HeimTeam, ref AuswTeam, j, i, Hinrunde);
                                // Slots are 1-based; minus 1 plus the group offset Start gives the
                                // index into the round's slot array.
                                HeimTeam = HeimTeam - 1 + Start;
                                AuswTeam = AuswTeam - 1 + Start;

                                // Weil nur 1-AnzahlTeams
                                AddPokalSpiel((int)pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[HeimTeam], (int)pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[AuswTeam]);
                                Heim = true;
                                TeamsGepaart.Add(i);
                                TeamsGepaart.Add(j);
                            }
                        }
                    }
                }
                if (!Heim)
                {
                    if (odd)
                    {
                        // A bye: the team plays itself with spielfrei set, which
                        // AlleSpieleGespielt counts as played.
                        int HeimTeam = i + Start - 1;
                        int AuswTeam = -1; // Freispiel

                        AddPokalSpiel((int)pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[HeimTeam], (int)pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[HeimTeam], true);
                    }
                    else
                    {
                        int HeimTeam = 0;
                        int AuswTeam = 0;
                        GetHeimAuswTeam(ref HeimTeam, ref AuswTeam, k, i, Hinrunde);
                        HeimTeam = HeimTeam - 1 + Start;
                        AuswTeam = AuswTeam - 1 + Start;

                        // Weil nur 1-AnzahlTeams
                        AddPokalSpiel((int)pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[HeimTeam], (int)pPokal.m_RundenTeilnehmer[aktRunde - 1].TeamArrayID[AuswTeam]);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Gathers the squad players of both teams of every match; a missing team is skipped, and a
    /// club in several matches adds its players again.
    /// </summary>
    public List<Spieler> getSpieltagsSpieler()
    {
        List<Spieler> retList = new List<Spieler>();
        retList.Clear();
        foreach (PokalSpiel dSpiel in m_dSpiele)
        {
            Mannschaft HeimEinheit = dSpiel.getHeimMannschaft();
            Mannschaft AuswEinheit = dSpiel.getAuswaertsMannschaft();
            if (HeimEinheit != null)
            {
                List<Spieler> dSpieler = new List<Spieler>();
                dSpieler.Clear();
                foreach (Spieler wStatus in HeimEinheit.m_mannschaftsAufstellung.getKaderSpieler())
                {
                    retList.Add(wStatus);
                }
            }
            if (AuswEinheit != null)
            {
                List<Spieler> dSpieler = new List<Spieler>();
                dSpieler.Clear();
                foreach (Spieler wStatus in AuswEinheit.m_mannschaftsAufstellung.getKaderSpieler())
                {
                    retList.Add(wStatus);
                }
            }
        }
        return retList;
    }
}
