/*
 * Aggregates one club's match statistics from its players' per-match stats, keeps goals and
 * substitutions in minute order, and picks a man of the match. FillStatistik resets everything via
 * Nullstellen, sums the squad, sorts goals with SortTorStatistik, records squad IDs and stats
 * while GetMoM compares each player, and stores lineup slots. Save and Load stream the fields
 * through LoadClass in the same order. Load ends with FillWerte, which turns stored IDs back into
 * players and rebuilds the substitution lists through FillWechsel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Spiel_Statistik
{
    public byte Abseits;

    /// <summary>
    /// Holds one counter per chance kind, filled by adding each player's chancenArt entry at the
    /// same index.
    /// </summary>
    public byte[] chancenArt = new byte[30];

    public byte m_Chancenanzahl;

    /// <summary>
    /// Index 0 counts gelb, 1 gelbrot and 2 rot cards, as FillStatistik assigns them.
    /// </summary>
    public byte[] m_Strafe = new byte[3];

    public byte m_Torschuesse;

    /// <summary>
    /// Stored in thousandths; FillStatistik and FillWerte format it with two decimals, so 1500
    /// becomes "1.50".
    /// </summary>
    public ushort XGoals;


    /// <summary>
    /// Also stored in thousandths and shown via LaufLeistungString, so 11250 appears as "11.25".
    /// </summary>
    public uint Laufleitung;


    public float Noten;

    public byte EingesetztSpieler;

    public byte Wechsel;

    public Spieler ManoftheMatch;

    public uint ManoftheMatchID;

    public List<Spieler> SpielKader = new List<Spieler>();

    public List<TorStat> ToreSt = new List<TorStat>();
    public string LaufLeistungString;
    public string XGoalString;

    /// <summary>
    /// SpielKaderID and SpielKaderStats are parallel lists, with the entry at each index belonging
    /// to the same player, which Save, Load and FillWerte rely on.
    /// </summary>
    public List<uint> SpielKaderID = new List<uint>();
    public List<SpielStats> SpielKaderStats = new List<SpielStats>();

    private Nutzer pNutzer;

    public Enums.Aufstellung SpielTaktik;

    /// <summary>
    /// Filled by FillWechsel with the substituted-off, substituted-on and injured players; the
    /// first two lists are sorted by minute.
    /// </summary>
    public List<Spieler> tAusgewechselt = new List<Spieler>();
    public List<Spieler> tEingewechselt = new List<Spieler>();
    public List<Spieler> tVerletzung = new List<Spieler>();

    public Spiel_Statistik(Nutzer dNutzer)
    {
        pNutzer = dNutzer;
        ManoftheMatch = null;
        ManoftheMatchID = 0u;

        SpielTaktik = Enums.Aufstellung.DreiFuenfZweiFluegel;
        tAusgewechselt.Clear();
        tEingewechselt.Clear();
        tVerletzung.Clear();
    }

    /// <summary>
    /// Zeroes the counters and clears goals, squad lists and man of the match, but leaves the three
    /// substitution lists and the formatted strings as they are.
    /// </summary>
    public void Nullstellen()
    {
        Abseits = 0;
        for (int i = 0; i < 30; i++) chancenArt[i] = 0;


        m_Chancenanzahl = 0;
        m_Strafe[0] = (m_Strafe[1] = (m_Strafe[2] = 0));
        m_Torschuesse = 0;
        XGoals = 0;

        Laufleitung = 0u;

        Noten = 0f;

        Wechsel = 0;
        EingesetztSpieler = 0;

        ToreSt.Clear();
        ManoftheMatch = null;
        ManoftheMatchID = 0u;
        SpielKader.Clear();
        SpielKaderID.Clear();
        SpielKaderStats.Clear();

        SpielTaktik = Enums.Aufstellung.DreiFuenfZweiFluegel;
    }

    public void ClearWechselStatistik()
    {
        tAusgewechselt.Clear();
        tEingewechselt.Clear();
        tVerletzung.Clear();
    }

    public void FillWechsel(List<Spieler> dKader)
    {
        tAusgewechselt.Clear();
        tEingewechselt.Clear();
        tVerletzung.Clear();
        Spieler item = null;


        Wechsel = 0;


        List<Spieler> eingewechselte = new List<Spieler>();
        List<Spieler> ausgewechselte = new List<Spieler>();

        for (int i = 0; i < dKader.Count; i++)
        {
            item = dKader[i];
            if (item.spielStats.wurdeVerletzt())
            {
                tVerletzung.Add(item);
            }
        }

        for (int i = 0; i < dKader.Count; i++)
        {
            item = dKader[i];
            // A player counts as brought on when m_wechsel is wurdeeingewechselt or
            // VerletztnachWechsel, or wurdausgewechselt with an m_EinwechselNr above 0; each such
            // player adds one to Wechsel.
            if (item.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt ||
                item.spielStats.m_wechsel == Enums.SpielPlatz.VerletztnachWechsel ||
                item.spielStats.m_wechsel == Enums.SpielPlatz.wurdausgewechselt && item.spielStats.m_EinwechselNr > 0)
            {
                Wechsel += 1;
                eingewechselte.Add(item);
            }
        }

        for (int i = 0; i < dKader.Count; i++)
        {
            item = dKader[i];
            // Taken-off players include every injured one, so an injured player can appear both
            // here and in tVerletzung.
            if (item.spielStats.m_wechsel == Enums.SpielPlatz.wurdausgewechselt || item.spielStats.wurdeVerletzt())
            {
                ausgewechselte.Add(item);
            }
        }

        // Repeatedly removes the player with the earliest m_AuswechselZeit. The strict comparison
        // keeps squad order on ties, so times 70, 55, 70 yield 55, then the first 70, then the
        // second.
        while (ausgewechselte.Count > 0)
        {
            int fruehesteMinute = 200;
            int index = 200;
            for (int i = 0; i < ausgewechselte.Count; i++)
            {
                if (ausgewechselte[i].spielStats.m_AuswechselZeit < fruehesteMinute)
                {
                    index = i;
                    fruehesteMinute = ausgewechselte[i].spielStats.m_AuswechselZeit;
                }
            }

            tAusgewechselt.Add(ausgewechselte[index]);
            ausgewechselte.RemoveAt(index);
        }

        // Uses the same selection by earliest m_EinwechselZeit for the players brought on.
        while (eingewechselte.Count > 0)
        {
            int fruehesteMinute = 200;
            int index = 200;
            for (int i = 0; i < eingewechselte.Count; i++)
            {
                if (eingewechselte[i].spielStats.m_EinwechselZeit < fruehesteMinute)
                {
                    index = i;
                    fruehesteMinute = eingewechselte[i].spielStats.m_EinwechselZeit;
                }
            }

            tEingewechselt.Add(eingewechselte[index]);
            eingewechselte.RemoveAt(index);
        }
    }

    /// <summary>
    /// Rebuilds ToreSt in ascending goal minute by copying it out and repeatedly taking the
    /// earliest remaining entry; equal minutes keep their previous order.
    /// </summary>
    public void SortTorStatistik()
    {
        List<TorStat> list = new List<TorStat>();
        for (int i = 0; i < ToreSt.Count; i++)
        {
            list.Add(ToreSt[i]);
        }

        ToreSt.Clear();

        while (list.Count > 0)
        {
            int fruehesteMinute = 200;
            int index = 200;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].getTorZeitMinute() < fruehesteMinute)
                {
                    fruehesteMinute = list[i].getTorZeitMinute();
                    index = i;
                }
            }

            if (index != 200)
            {
                ToreSt.Add(list[index]);
                list.RemoveAt(index);
            }
        }
    }

    public void FillStatistik(Verein dVerein)
    {
        Spieler item = null;

        // The reset comes first because every counter below is added to rather than assigned.
        Nullstellen();
        Mannschaft m_mannschaft = dVerein.m_mannschaft;

        SpielTaktik = m_mannschaft.m_mannschaftsAufstellung.m_Aufstellung;
        for (int i = 0; i < m_mannschaft.m_Kader.Count; i++)
        {
            item = m_mannschaft.m_Kader[i];
            if (item != null)
            {
                Abseits += item.spielStats.m_Abseits;
                for (int j = 0; j < item.spielStats.chancenArt.Length; j++)
                {
                    // Each player's chancenArt is added position by position, and the total over
                    // all positions also goes into m_Chancenanzahl.
                    chancenArt[j] += item.spielStats.chancenArt[j];
                    m_Chancenanzahl += item.spielStats.chancenArt[j];
                }

                if (item.spielStats.m_Strafe == Enums.Strafe.gelb) m_Strafe[0] += 1;
                else if (item.spielStats.m_Strafe == Enums.Strafe.gelbrot) m_Strafe[1] += 1;
                else if (item.spielStats.m_Strafe == Enums.Strafe.rot) m_Strafe[2] += 1;

                m_Torschuesse += item.spielStats.m_Torschuesse;
                XGoals += item.spielStats.m_XGoals;

                Laufleitung += item.spielStats.m_Laufleistung;
                Noten += item.spielStats.m_Note;
                // Only the first m_Toranzahl entries of the player's m_TorStats are taken as his
                // goals.
                for (int j = 0; j < item.spielStats.m_Toranzahl; j++)
                {
                    ToreSt.Add(item.spielStats.m_TorStats[j]);
                }

                EingesetztSpieler += 1;
            }
        }

        SortTorStatistik();

        // Like the loop above, a null squad entry is skipped.
        for (int i = 0; i < m_mannschaft.m_Kader.Count; i++)
        {
            item = m_mannschaft.m_Kader[i];
            if (item == null) continue;

            SpielKader.Add(item);
            SpielKaderID.Add(item.m_spielerUID);
            SpielKaderStats.Add(item.spielStats);
            // GetMoM is called once per non-null player in squad order, so the final ManoftheMatch
            // is the best by its rules, with later players winning full ties.
            GetMoM(item);
        }

        for (int i = 0; i < m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots.Count; i++)
        {
            Spieler m_spieler = m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[i].m_spieler;
            if (m_spieler != null)
            {
                m_spieler.spielStats.m_FeldPosition = m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[i]
                    .m_Position;
                // Starting slots are numbered by their index from 0, and bench players follow from
                // 11.
                m_spieler.spielStats.m_derAufstellungsSlot = (byte)i;
            }
        }

        for (int i = 0; i < m_mannschaft.m_mannschaftsAufstellung.m_ersatzbank.Count; i++)
        {
            Spieler m_spieler = m_mannschaft.m_mannschaftsAufstellung.m_ersatzbank[i].m_spieler;
            if (m_spieler != null)
            {
                m_spieler.spielStats.m_FeldPosition = m_mannschaft.m_mannschaftsAufstellung.m_ersatzbank[i]
                    .m_Position;
                // For example, the third bench entry (index 2) is stored as slot 13.
                m_spieler.spielStats.m_derAufstellungsSlot = (byte)(i + 11);
            }
        }

        float xG = Laufleitung / 1000f;
        LaufLeistungString = string.Format("{0:F2}", xG);

        float xG2 = XGoals / 1000f;
        XGoalString = string.Format("{0:F2}", xG2);
    }

    /// <summary>
    /// Looks up by position in the minute-sorted tAusgewechselt; an index at or past its end logs
    /// and returns null.
    /// </summary>
    public Spieler SucheAuswechlung_zurEinwechselung(int ArrayNr, int Wechselnr, int Minute)
    {
        if (ArrayNr >= tAusgewechselt.Count)
        {
            Debug.Log("Fehler kein Auswechselspieler da " + ArrayNr);
            return null;
        }

        return tAusgewechselt[ArrayNr];
    }

    /// <summary>
    /// Returns the ArrayNr-th earliest player brought on, taken from tEingewechselt.
    /// </summary>
    public Spieler SucheEinwechselung_zurAuswechselung(int ArrayNr, int Wechselnr, int Minute)
    {
        return tEingewechselt[ArrayNr];
    }

    /// <summary>
    /// A lower positive m_Note is better: on the first call the player is adopted, and after that a
    /// candidate replaces the holder if its note is positive and lower, or if the holder's note is
    /// 0 or less. On equal notes, more goals win, then fewer chances, then greater or equal running
    /// distance. For example, holder 2.0 against candidate 1.5 switches, while candidate 0 against
    /// holder 2.0 keeps the holder.
    /// </summary>
    public void GetMoM(Spieler pSpieler)
    {
        if (ManoftheMatch == null)
        {
            ManoftheMatch = pSpieler;
        }

        if (pSpieler.spielStats.m_Note > 0f && pSpieler.spielStats.m_Note < ManoftheMatch.spielStats.m_Note ||
            ManoftheMatch.spielStats.m_Note <= 0f)
        {
            ManoftheMatch = pSpieler;
        }
        else if (pSpieler.spielStats.m_Note == ManoftheMatch.spielStats.m_Note)
        {
            if (pSpieler.spielStats.m_Toranzahl > ManoftheMatch.spielStats.m_Toranzahl)
            {
                ManoftheMatch = pSpieler;
            }
            else if (pSpieler.spielStats.m_Toranzahl == ManoftheMatch.spielStats.m_Toranzahl)
            {
                if (pSpieler.spielStats.m_Chancenanzahl < ManoftheMatch.spielStats.m_Chancenanzahl)
                {
                    ManoftheMatch = pSpieler;
                }
                else if (pSpieler.spielStats.m_Chancenanzahl == ManoftheMatch.spielStats.m_Chancenanzahl &&
                         pSpieler.spielStats.m_Laufleistung >= ManoftheMatch.spielStats.m_Laufleistung)
                {
                    ManoftheMatch = pSpieler;
                }
            }
        }

        ManoftheMatchID = ManoftheMatch.m_spielerUID;
    }

    /// <summary>
    /// The write order must mirror Load exactly: Abseits, chancenArt, cards, goals, counters, IDs
    /// and tactic, then squad IDs and stats. The counts returned by SaveByteAnzahl and
    /// SaveByteAnzahlLang bound each loop.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        byte zeile_anzahl = 0;

        LoadClass.SaveByte(Abseits);

        zeile_anzahl = LoadClass.SaveByteAnzahl((byte)chancenArt.Length);
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveByte(chancenArt[i]);
        }

        LoadClass.SaveByte(m_Strafe[0]);
        LoadClass.SaveByte(m_Strafe[1]);
        LoadClass.SaveByte(m_Strafe[2]);

        ushort ushort_zeile_anzahl = 0;
        ushort_zeile_anzahl = LoadClass.SaveByteAnzahlLang(ToreSt.Count);
        for (int i = 0; i < ushort_zeile_anzahl; i++)
        {
            yield return ToreSt[i].Save(vers);
        }

        LoadClass.SaveByte(m_Chancenanzahl);
        LoadClass.SaveByte(m_Torschuesse);
        LoadClass.SaveUShort(XGoals);

        LoadClass.SaveUInt(Laufleitung);

        LoadClass.SaveFloat(Noten);

        LoadClass.SaveByte(EingesetztSpieler);
        LoadClass.SaveByte(Wechsel);
        LoadClass.SaveUInt(ManoftheMatchID);

        LoadClass.SaveByte((byte)SpielTaktik);


        zeile_anzahl = LoadClass.SaveByteAnzahl(SpielKaderID.Count);
        for (int i = 0; i < zeile_anzahl; i++)
        {
            LoadClass.SaveUInt(SpielKaderID[i]);
        }

        zeile_anzahl = LoadClass.SaveByteAnzahl(SpielKaderStats.Count);
        for (int i = 0; i < zeile_anzahl; i++)
        {
            yield return SpielKaderStats[i].Save(vers);
        }

        yield return null;
    }


    public IEnumerator Load(int vers = 0)
    {
        // Only ToreSt is cleared before reading; the squad ID and stats lists are appended to as
        // they are read.
        ToreSt.Clear();

        byte zeile_anzahl = 0;

        Abseits = LoadClass.LadeByte("Abseits");

        zeile_anzahl = LoadClass.LadeByte("Lade chancenArt:");
        for (int i = 0; i < zeile_anzahl; i++)
        {
            chancenArt[i] = LoadClass.LadeByte("chancenArt[i]");
        }

        m_Strafe[0] = LoadClass.LadeByte("m_Strafe[0]");
        m_Strafe[1] = LoadClass.LadeByte("m_Strafe[1]");
        m_Strafe[2] = LoadClass.LadeByte("m_Strafe[2]");

        ushort ushort_zeile_anzahl = 0;
        // The goal count is read with LadeUShort and the other counts with LadeByte, at the same
        // places where Save writes them.
        ushort_zeile_anzahl = LoadClass.LadeUShort("Lade m_TorStats:" + ushort_zeile_anzahl, true);

        for (int i = 0; i < ushort_zeile_anzahl; i++)
        {
            TorStat tempTorStat = new TorStat();

            // TorStats einlesen
            yield return tempTorStat.Load(vers);

            ToreSt.Add(tempTorStat);
        }

        m_Chancenanzahl = LoadClass.LadeByte("m_Chancenanzahl");
        m_Torschuesse = LoadClass.LadeByte("m_Torschuesse");
        XGoals = LoadClass.LadeUShort("XGoals", true);

        Laufleitung = LoadClass.LadeUInt("Laufleitung");

        Noten = LoadClass.LadeFloat("Noten");

        EingesetztSpieler = LoadClass.LadeByte("EingesetztSpieler");
        Wechsel = LoadClass.LadeByte("Wechsel");
        ManoftheMatchID = LoadClass.LadeUInt("ManoftheMatchID");

        SpielTaktik = (Enums.Aufstellung)LoadClass.LadeByte("SpielTaktik");

        zeile_anzahl = LoadClass.LadeByte("Lade SpielKaderID:");

        for (int i = 0; i < zeile_anzahl; i++)
        {
            uint m_spielerUID = LoadClass.LadeUInt("SpielKaderID");
            SpielKaderID.Add(m_spielerUID);
        }

        // Spielerkaderstatistik geladen
        zeile_anzahl = LoadClass.LadeByte("Lade SpielKaderStats:");

        for (int i = 0; i < zeile_anzahl; i++)
        {
            SpielStats tempSpielStat = new SpielStats();
            yield return tempSpielStat.Load(vers);

            SpielKaderStats.Add(tempSpielStat);
        }

        // FillWerte runs last because it needs the loaded IDs, stats, ManoftheMatchID and both
        // thousandths values.
        yield return FillWerte(vers);
        yield return null;
    }

    public IEnumerator FillWerte(int vers = 0)
    {
        float xG = Laufleitung / 1000f;
        LaufLeistungString = string.Format("{0:F2}", xG);

        float xG2 = XGoals / 1000f;
        XGoalString = string.Format("{0:F2}", xG2);
        List<SpielStats> gefundenStats = new List<SpielStats>();
        for (int i = 0; i < SpielKaderID.Count; i++)
        {
            // A UID that Welt_Search cannot resolve drops that player and his stats, so SpielKader
            // and gefundenStats stay the same length and index-aligned.
            Spieler pSpieler = Welt_Search.getSpielermitUID(SpielKaderID[i]);

            if (pSpieler != null)
            {
                SpielKader.Add(pSpieler);
                gefundenStats.Add(SpielKaderStats[i]);
                if (pSpieler.m_spielerUID == ManoftheMatchID)
                {
                    ManoftheMatch = pSpieler;
                }
            }
        }

        for (int i = 0; i < SpielKader.Count; i++)
        {
            // Pairs each found player with the stats saved at the index of his UID.
            SpielKader[i].spielStats = gefundenStats[i];
            gefundenStats[i].FilldSpieler(SpielKader[i]);
        }

        // The substitution lists are rebuilt from the rebound stats, since they are not saved.
        FillWechsel(SpielKader);
        yield return null;
    }
}
