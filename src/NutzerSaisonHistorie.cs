/*
 * Records one season of a user's career: awards, private data, national-team data and the clubs
 * played for. It also turns these into career and ranking texts. Saisonstart clears everything and
 * opens a club entry for the current club, Wechsel may add one more entry per season, and
 * Saisonende closes whichever entry is current. Match events such as goals, games, assists, cups
 * and cards go either to the current club entry or to the award or national-team history. Most
 * readers treat index 1 of the club list as the current club when it exists and fall back to index
 * 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NutzerSaisonHistorie
{
    public AuszeichnungenSaisonHistorie m_AuszeichnungenSaisonHistorie;
    public PrivatSaisonHistorie m_PrivatSaisonHistorie;
    /// <summary>
    /// Private, unlike the other two histories, so outside code reaches national-team data only
    /// through the methods of this class.
    /// </summary>
    private NationalteamSaisonHistorie m_NationalteamSaisonHistorie;
    /// <summary>
    /// Saisonstart, Wechsel and fakeSaisonHistorie add no more than two entries per season. Index 0
    /// is the club the season began with and index 1 the club after a transfer.
    /// </summary>
    public List<VereinsSaisonHistorie> m_VereinsHistorienEintraege = new List<VereinsSaisonHistorie>();
    /// <summary>
    /// Loan flag of the season, 0 or 1. Wechsel sets it to 1 only when the second club entry is a
    /// loan, Reset clears it, Load restores it, and Saisonende copies it onto the second entry.
    /// </summary>
    private byte verliehen = 0;
    /// <summary>
    /// Readable from outside but writable only inside the class, so the flag changes only through
    /// Reset, Wechsel and Load.
    /// </summary>
    public byte m_verliehen
    {
        get
        {
            return verliehen;
        }

        private set
        {
            verliehen = value;
        }
    }

    public NutzerSaisonHistorie()
    {
        Reset();
    }

    /// <summary>
    /// Creates any missing sub-history and puts every part back into its empty state. Club entries
    /// are reset in place but not removed, so the list keeps its length; Saisonstart clears it
    /// separately.
    /// </summary>
    public void Reset()
    {
        if (m_AuszeichnungenSaisonHistorie == null)
        {
            m_AuszeichnungenSaisonHistorie = new AuszeichnungenSaisonHistorie();
        }
        m_AuszeichnungenSaisonHistorie.Reset();

        if (m_PrivatSaisonHistorie == null)
        {
            m_PrivatSaisonHistorie = new PrivatSaisonHistorie();
        }
        m_PrivatSaisonHistorie.Reset();

        if (m_NationalteamSaisonHistorie == null)
        {
            m_NationalteamSaisonHistorie = new NationalteamSaisonHistorie();
        }
        m_NationalteamSaisonHistorie.Reset();

        if (m_VereinsHistorienEintraege == null)
        {
            m_VereinsHistorienEintraege = new List<VereinsSaisonHistorie>();
        }
        foreach (VereinsSaisonHistorie item in m_VereinsHistorienEintraege)
        {
            item.Reset();
        }

        m_verliehen = 0;
    }

    /// <summary>
    /// Begins a new season. After Reset, a null user leaves the history with whatever reset entries
    /// the list held. Otherwise the list is rebuilt with exactly one entry for the user's current
    /// club, stamped with today's day and month from the world calendar. The private and national
    /// histories then take their starting values from the user.
    /// </summary>
    public void Saisonstart(Nutzer nutzer)
    {
        Reset();
        if (nutzer != null)
        {
            ushort Tag = (ushort)Main.instance.GetSpielewelt().weltKalender.getMonatstag();
            ushort Monat = (ushort)Main.instance.GetSpielewelt().weltKalender.getMonat();

            // Clearing drops the previous season's entries, so the entry added next is index 0,
            // the start club.
            m_VereinsHistorienEintraege.Clear();
            VereinsSaisonHistorie pNeuer = new VereinsSaisonHistorie(nutzer.m_SpielVerein.m_MannschaftsID, Tag, Monat);
            pNeuer.Reset();
            m_VereinsHistorienEintraege.Add(pNeuer);

            if (m_AuszeichnungenSaisonHistorie == null)
            {
                m_AuszeichnungenSaisonHistorie = new AuszeichnungenSaisonHistorie();
            }
            m_AuszeichnungenSaisonHistorie.Reset();

            if (m_PrivatSaisonHistorie == null)
            {
                m_PrivatSaisonHistorie = new PrivatSaisonHistorie();
            }
            m_PrivatSaisonHistorie.Reset();
            m_PrivatSaisonHistorie.Saisonstart(nutzer);

            if (m_NationalteamSaisonHistorie == null)
            {
                m_NationalteamSaisonHistorie = new NationalteamSaisonHistorie();
            }
            m_NationalteamSaisonHistorie.Reset();
            m_NationalteamSaisonHistorie.Saisonstart(nutzer);
        }
    }

    /// <summary>
    /// Closes the season for a non-null user. Only the current club entry is closed. With two
    /// entries the second receives the season's loan flag before closing; with one entry its loan
    /// marker is set to 0.
    /// </summary>
    public void Saisonende(Nutzer nutzer)
    {
        if (nutzer != null)
        {
            if (m_PrivatSaisonHistorie != null)
            {
                m_PrivatSaisonHistorie.Saisonende(nutzer);
            }

            if (m_VereinsHistorienEintraege.Count > 1)
            {
                if (m_VereinsHistorienEintraege[1] != null)
                {
                    // The loan marker on the entry is taken from the season's loan flag set by
                    // Wechsel.
                    m_VereinsHistorienEintraege[1].m_verliehen = m_verliehen;
                    m_VereinsHistorienEintraege[1].Saisonende();
                }
            }
            else if (m_VereinsHistorienEintraege.Count > 0)
            {
                if (m_VereinsHistorienEintraege[0] != null)
                {
                    // A lone entry is closed as not loaned, whatever m_verliehen holds.
                    m_VereinsHistorienEintraege[0].m_verliehen = 0;
                    m_VereinsHistorienEintraege[0].Saisonende();
                }
            }

            // The national history is created on demand here so its season end is recorded even if
            // the field had been nulled.
            if (m_NationalteamSaisonHistorie == null)
            {
                m_NationalteamSaisonHistorie = new NationalteamSaisonHistorie();
            }
            m_NationalteamSaisonHistorie.Saisonende(nutzer);
        }
    }

    /// <summary>
    /// Records a transfer at today's calendar day and month. The new entry takes its club from
    /// nutzer.m_SpielVerein at call time, so the user's club must already point to the new club for
    /// the entry to name it.
    /// </summary>
    public void Wechsel(Nutzer nutzer, bool leihe = false)
    {
        ushort Tag = (ushort)Main.instance.GetSpielewelt().weltKalender.getMonatstag();
        ushort Monat = (ushort)Main.instance.GetSpielewelt().weltKalender.getMonat();
        VereinsSaisonHistorie pNeuer = new VereinsSaisonHistorie(nutzer.m_SpielVerein.m_MannschaftsID, Tag, Monat);
        if (nutzer != null)
        {
            // With no entry yet, the new one becomes the first and the loan argument is ignored.
            // With one entry it becomes the current club and a loan sets the season flag. A
            // further transfer in the same season is only logged and dropped.
            switch (m_VereinsHistorienEintraege.Count)
            {
                case 0:
                    {
                        m_VereinsHistorienEintraege.Add(pNeuer);
                    }
                    break;

                case 1:
                    {
                        if (leihe)
                        {
                            m_verliehen = 1;
                        }
                        m_VereinsHistorienEintraege.Add(pNeuer);
                    }
                    break;

                default:
                    {
                        Debug.Log("<color=red>Fehler - nur ein Wechsel je Saison</color>");
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Returns the club ID of the current entry, or -99 when the list is empty or that entry is
    /// null. With two entries, a null second entry also gives -99 rather than falling back to the
    /// first.
    /// </summary>
    public int getVereinFuerSaison()
    {
        if (m_VereinsHistorienEintraege.Count > 1)
        {
            if (m_VereinsHistorienEintraege[1] != null)
            {
                return m_VereinsHistorienEintraege[1].m_VereinsID;
            }
        }
        else if (m_VereinsHistorienEintraege.Count > 0)
        {
            if (m_VereinsHistorienEintraege[0] != null)
            {
                return m_VereinsHistorienEintraege[0].m_VereinsID;
            }
        }
        return -99;
    }

    /// <summary>
    /// Routes a goal. Codes 0 to 2 go with the same code to the current club entry, and code 3 goes
    /// to the national-team history, which takes no code. Any other value is ignored.
    /// </summary>
    public void tor(int welches)
    {
        switch (welches)
        {
            case 0:
            case 1:
            case 2:
                {
                    if (m_VereinsHistorienEintraege.Count > 1)
                    {
                        if (m_VereinsHistorienEintraege[1] != null)
                        {
                            m_VereinsHistorienEintraege[1].tor(welches);
                        }
                    }
                    else if (m_VereinsHistorienEintraege.Count > 0)
                    {
                        if (m_VereinsHistorienEintraege[0] != null)
                        {
                            m_VereinsHistorienEintraege[0].tor(welches);
                        }
                    }
                }
                break;

            case 3:
                {
                    if (m_NationalteamSaisonHistorie != null)
                    {
                        m_NationalteamSaisonHistorie.tor();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Same routing as tor, for a game played.
    /// </summary>
    public void spiel(int welches)
    {
        switch (welches)
        {
            case 0:
            case 1:
            case 2:
                {
                    if (m_VereinsHistorienEintraege.Count > 1)
                    {
                        if (m_VereinsHistorienEintraege[1] != null)
                        {
                            m_VereinsHistorienEintraege[1].spiel(welches);
                        }
                    }
                    else if (m_VereinsHistorienEintraege.Count > 0)
                    {
                        if (m_VereinsHistorienEintraege[0] != null)
                        {
                            m_VereinsHistorienEintraege[0].spiel(welches);
                        }
                    }
                }
                break;

            case 3:
                {
                    if (m_NationalteamSaisonHistorie != null)
                    {
                        m_NationalteamSaisonHistorie.spiel();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Same routing as tor, for an assist.
    /// </summary>
    public void assist(int welches)
    {
        switch (welches)
        {
            case 0:
            case 1:
            case 2:
                {
                    if (m_VereinsHistorienEintraege.Count > 1)
                    {
                        if (m_VereinsHistorienEintraege[1] != null)
                        {
                            m_VereinsHistorienEintraege[1].assist(welches);
                        }
                    }
                    else if (m_VereinsHistorienEintraege.Count > 0)
                    {
                        if (m_VereinsHistorienEintraege[0] != null)
                        {
                            m_VereinsHistorienEintraege[0].assist(welches);
                        }
                    }
                }
                break;

            case 3:
                {
                    if (m_NationalteamSaisonHistorie != null)
                    {
                        m_NationalteamSaisonHistorie.assist();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Maps a cup code to a slot in the award history. Codes 0 to 4 pass unchanged, 5 to 7 become
    /// national slots 0 to 2, 8 becomes club slot 5, 9 and 10 become national slots 3 and 4, and 11
    /// becomes club slot 7. For example, pokal(8) ends in pokal(5) and pokal(10) in
    /// pokalNational(4). Club slot 6 is not reached from here, and codes outside 0 to 11 do
    /// nothing.
    /// </summary>
    public void pokal(int welcher)
    {
        switch (welcher)
        {
            //Verein
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
                {
                    if (m_AuszeichnungenSaisonHistorie != null)
                    {
                        m_AuszeichnungenSaisonHistorie.pokal(welcher);
                    }
                }
                break;

            //Nationalteam
            case 5:
                {
                    if (m_AuszeichnungenSaisonHistorie != null)
                    {
                        m_AuszeichnungenSaisonHistorie.pokalNational(0);
                    }
                }
                break;

            case 6:
                {
                    if (m_AuszeichnungenSaisonHistorie != null)
                    {
                        m_AuszeichnungenSaisonHistorie.pokalNational(1);
                    }
                }
                break;

            case 7:
                {
                    if (m_AuszeichnungenSaisonHistorie != null)
                    {
                        m_AuszeichnungenSaisonHistorie.pokalNational(2);
                    }
                }
                break;

            case 8:
                {
                    if (m_AuszeichnungenSaisonHistorie != null)
                    {
                        m_AuszeichnungenSaisonHistorie.pokal(5);
                    }
                }
                break;

            //EU
            case 9:
                {
                    if (m_AuszeichnungenSaisonHistorie != null)
                    {
                        m_AuszeichnungenSaisonHistorie.pokalNational(3);
                    }
                }
                break;

            case 10:
                {
                    if (m_AuszeichnungenSaisonHistorie != null)
                    {
                        m_AuszeichnungenSaisonHistorie.pokalNational(4);
                    }
                }
                break;

            case 11:
                {
                    if (m_AuszeichnungenSaisonHistorie != null)
                    {
                        m_AuszeichnungenSaisonHistorie.pokal(7);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Forwards card codes 0 to 2 and ignores others. It has no null check and relies on the award
    /// history that Reset creates.
    /// </summary>
    public void karte(int welche)
    {
        switch (welche)
        {
            case 0:
            case 1:
            case 2:
                {
                    m_AuszeichnungenSaisonHistorie.karte(welche);
                }
                break;
        }
    }

    /// <summary>
    /// Also relies on the award history existing, with no null check.
    /// </summary>
    public void allstar(bool international)
    {
        m_AuszeichnungenSaisonHistorie.allstar(international);
    }

    public void auszeichnung(int welche)
    {
        if (m_AuszeichnungenSaisonHistorie != null)
        {
            m_AuszeichnungenSaisonHistorie.auszeichnung(welche);
        }
    }

    /// <summary>
    /// Forwards to the private history and does nothing if that public field has been set to null.
    /// </summary>
    public void Verletzung(ushort welche)
    {
        if (m_PrivatSaisonHistorie != null)
        {
            m_PrivatSaisonHistorie.Verletzung(welche);
        }
    }

    public void Krankheit(ushort welche)
    {
        if (m_PrivatSaisonHistorie != null)
        {
            m_PrivatSaisonHistorie.Krankheit(welche);
        }
    }

    /// <summary>
    /// setKonto and updateBeziehung forward without a null check, so they need the private history
    /// that Reset creates.
    /// </summary>
    public void setKonto(long neuerBetrag)
    {
        m_PrivatSaisonHistorie.setKonto(neuerBetrag);
    }

    public void updateBeziehung(Nutzer pNutzer)
    {
        m_PrivatSaisonHistorie.updateBeziehung(pNutzer);
    }

    /// <summary>
    /// Returns the ID of the club the season started with, regardless of any transfer, or -99 if
    /// there is no such entry.
    /// </summary>
    public int getErstvereinID()
    {
        int ret = -99;
        if (m_VereinsHistorienEintraege.Count > 0)
        {
            if (m_VereinsHistorienEintraege[0] != null)
            {
                ret = m_VereinsHistorienEintraege[0].m_VereinsID;
            }
        }
        return ret;
    }

    /// <summary>
    /// True only when a second entry exists, that is after a transfer this season. It does not
    /// check whether that entry is null.
    /// </summary>
    public bool hatZweiVereine()
    {
        bool ret = false;
        if (m_VereinsHistorienEintraege.Count > 1)
        {
            ret = true;
        }
        return ret;
    }

    /// <summary>
    /// Coroutine that writes award, private and national-team data, then the club entries, then the
    /// loan flag. Each nested Save is yielded so the caller can step through it. The order must
    /// match Load step for step.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        yield return m_AuszeichnungenSaisonHistorie.Save(vers);
        yield return m_PrivatSaisonHistorie.Save(vers);
        yield return m_NationalteamSaisonHistorie.Save(vers);
        byte zeile_anzahl = 0;
        // The byte returned by SaveByteAnzahl bounds the loop, so that many entries follow it.
        // Load reads this count back as a single byte.
        zeile_anzahl = LoadClass.SaveByteAnzahl(m_VereinsHistorienEintraege.Count);
        for (int i = 0; i < zeile_anzahl; i++)
        {
            yield return m_VereinsHistorienEintraege[i].Save(vers);
        }
        // Written last, after all entries, as Load expects.
        LoadClass.SaveByte(m_verliehen);
        yield return true;
    }

    /// <summary>
    /// Reads the parts back in the same order Save wrote them.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        yield return m_AuszeichnungenSaisonHistorie.Load(vers);
        yield return m_PrivatSaisonHistorie.Load(vers);
        yield return m_NationalteamSaisonHistorie.Load(vers);
        byte zeile_anzahl = 0;
        zeile_anzahl = LoadClass.LadeByte();
        // Missing entries are created empty before loading, and entries already in the list are
        // reused and overwritten in place. For example, a stored count of 2 read into a list
        // holding one entry keeps that object, appends a new one, and loads both.
        for (int i = 0; i < zeile_anzahl; i++)
        {
            if (m_VereinsHistorienEintraege.Count <= i)
            {
                VereinsSaisonHistorie pTmp = new VereinsSaisonHistorie();
                m_VereinsHistorienEintraege.Add(pTmp);
            }
            yield return m_VereinsHistorienEintraege[i].Load(vers);
        }
        // Read last to mirror Save.
        m_verliehen = LoadClass.LadeByte("m_verliehen");
        yield return true;
    }

    /// <summary>
    /// Builds the award block of the career text. Section 0 starts with heading text 805, and other
    /// sections get no heading but still the line break. The award info and two blank lines follow.
    /// The result is empty when the award history is null.
    /// </summary>
    public string getAuszeichnungenLebenslaufString(int abschnitt, Nutzer nutzer, NutzerSaisonHistorie vorjahrStatistik = null)
    {
        string ret = "";
        if (m_AuszeichnungenSaisonHistorie != null)
        {
            if (abschnitt == 0)
            {
                ret += Sprache.Text(805);
            }
            else
            {
                ret += "";
            }
            ret += "\n";
            ret += m_AuszeichnungenSaisonHistorie.getInfoString(abschnitt, nutzer) + "\n";
            ret += "\n\n";
        }
        return ret;
    }

    /// <summary>
    /// Same layout with heading 996 for the private history. When a previous season's history is
    /// passed, its private part is handed to getInfoString as well.
    /// </summary>
    public string getPrivatLebenslaufString(int abschnitt, Nutzer nutzer, NutzerSaisonHistorie vorjahrStatistik = null)
    {
        string ret = "";
        if (m_PrivatSaisonHistorie != null)
        {
            if (abschnitt == 0)
            {
                ret += Sprache.Text(996);
            }
            else
            {
                ret += "";
            }
            ret += "\n";
            if (vorjahrStatistik != null)
            {
                ret += m_PrivatSaisonHistorie.getInfoString(abschnitt, nutzer, vorjahrStatistik.m_PrivatSaisonHistorie) + "\n";
            }
            else
            {
                ret += m_PrivatSaisonHistorie.getInfoString(abschnitt, nutzer) + "\n";
            }
            ret += "\n\n";
        }
        return ret;
    }

    /// <summary>
    /// Injury list: heading 1091 followed directly by the injury string, with no section handling.
    /// The result is empty if the private history is null.
    /// </summary>
    public string getVerletzungsLebenslaufString(Nutzer nutzer, NutzerSaisonHistorie vorjahrStatistik = null)
    {
        string ret = "";
        if (m_PrivatSaisonHistorie != null)
        {
            ret += Sprache.Text(1091);
            ret += m_PrivatSaisonHistorie.getVerletzungsString() + "\n";
        }
        return ret;
    }

    /// <summary>
    /// Illness list built like the injury list, under heading 2069.
    /// </summary>
    public string getKrankheitsLebenslaufString(Nutzer nutzer, NutzerSaisonHistorie vorjahrStatistik = null)
    {
        string ret = "";
        if (m_PrivatSaisonHistorie != null)
        {
            ret += Sprache.Text(2069);
            ret += m_PrivatSaisonHistorie.getKrankheitString() + "\n";
        }
        return ret;
    }

    /// <summary>
    /// National-team block in the same layout as the award block, under heading 496.
    /// </summary>
    public string getNationalteamLebenslaufString(int abschnitt, Nutzer nutzer, NutzerSaisonHistorie vorjahrStatistik = null)
    {
        string ret = "";
        if (m_NationalteamSaisonHistorie != null)
        {
            if (abschnitt == 0)
            {
                ret += Sprache.Text(496);
            }
            else
            {
                ret += "";
            }
            ret += "\n";
            ret += m_NationalteamSaisonHistorie.getInfoString(abschnitt) + "\n";
            ret += "\n\n";
        }
        return ret;
    }

    /// <summary>
    /// Builds the club block. With two entries the current club comes first, headed by 2070 when
    /// its loan marker is 1 or by 2071 otherwise, then the start club under heading 2072. With one
    /// entry only that club appears, under heading 125. The loan test reads the marker on the entry
    /// itself, which Saisonende copies from m_verliehen.
    /// </summary>
    public string getVereinLebenslaufString(int abschnitt, Nutzer nutzer, NutzerSaisonHistorie vorjahrStatistik = null)
    {
        string ret = "";
        if (m_VereinsHistorienEintraege.Count > 1)
        {
            if (m_VereinsHistorienEintraege[1] != null)
            {
                if (abschnitt == 0)
                {
                    if (m_VereinsHistorienEintraege[1].m_verliehen == 1)
                    {
                        ret += Sprache.Text(2070);
                    }
                    else
                    {
                        ret += Sprache.Text(2071);
                    }
                }
                else
                {
                    ret += "";
                }
                ret += "\n";
                ret += m_VereinsHistorienEintraege[1].getInfoString(abschnitt) + "\n";
                ret += "\n";
            }
            if (m_VereinsHistorienEintraege[1] != null)
            {
                if (abschnitt == 0)
                {
                    ret += Sprache.Text(2072);
                }
                else
                {
                    ret += "";
                }
                ret += "\n";
                ret += m_VereinsHistorienEintraege[0].getInfoString(abschnitt) + "\n";
                ret += "\n\n";
            }
        }
        else if (m_VereinsHistorienEintraege.Count > 0)
        {
            if (m_VereinsHistorienEintraege[0] != null)
            {
                if (abschnitt == 0)
                {
                    ret += Sprache.Text(125);
                }
                else
                {
                    ret += "";
                }
                ret += "\n";
                ret += m_VereinsHistorienEintraege[0].getInfoString(abschnitt) + "\n";
                ret += "\n\n";
            }
        }
        return ret;
    }

    /// <summary>
    /// Fills the history with random data, seeded from the previous season where one is given. Club
    /// entries are created only when the list is empty; existing entries are kept.
    /// </summary>
    public void fakeSaisonHistorie(Nutzer pNutzer, int saison, NutzerSaisonHistorie vorsaisonHistorie = null)
    {
        if (m_VereinsHistorienEintraege.Count == 0)
        {
            // Unity's integer Random.Range excludes its upper bound, so the day is 1 to 25 and the
            // month 1 to 11.
            ushort Tag = (ushort)UnityEngine.Random.Range(1, 26);
            ushort Monat = (ushort)UnityEngine.Random.Range(1, 12);
            Verein pVerein = pNutzer.m_SpielVerein;
            // Values 81 to 99 pass, so about 19 in 100 seasons start at a club found by a
            // worldwide search instead of the user's own. A failed search falls back to the user's
            // club.
            if (UnityEngine.Random.Range(0, 100) > 80)
            {
                pVerein = Welt_Search.getPassendenVerein(0, 100, pNutzer, 0, Enums.MannschaftsSuchRadius.weltweit);
                if (pVerein == null)
                {
                    pVerein = pNutzer.m_SpielVerein;
                }
            }

            VereinsSaisonHistorie pNeuer = new VereinsSaisonHistorie(pVerein.m_MannschaftsID, Tag, Monat);
            pNeuer.Reset();
            m_VereinsHistorienEintraege.Add(pNeuer);

            // Values 11 to 99 pass, so in 89 of 100 cases a second, transfer entry is tried. It is
            // skipped when the search finds no club.
            if (UnityEngine.Random.Range(0, 100) > 10)
            {
                Tag = (ushort)UnityEngine.Random.Range(1, 26);
                Monat = (ushort)UnityEngine.Random.Range(1, 12);
                pVerein = Welt_Search.getPassendenVerein(0, 100, pNutzer, 0, Enums.MannschaftsSuchRadius.weltweit);
                if (pVerein != null)
                {
                    pNeuer = new VereinsSaisonHistorie(pVerein.m_MannschaftsID, Tag, Monat);
                    pNeuer.Reset();
                    m_VereinsHistorienEintraege.Add(pNeuer);
                }
            }
        }

        m_AuszeichnungenSaisonHistorie.fakeSaisonHistorie();
        // Only entry 0 gets generated statistics, seeded from the previous season's entry 0 when
        // given, and a second entry keeps its reset values. The private history is seeded the same
        // way.
        if(vorsaisonHistorie != null)
        {
            if(vorsaisonHistorie.m_PrivatSaisonHistorie != null)
            {
                m_PrivatSaisonHistorie.fakeSaisonHistorie(pNutzer, vorsaisonHistorie.m_PrivatSaisonHistorie);
            }
            else
            {
                m_PrivatSaisonHistorie.fakeSaisonHistorie(pNutzer);
            }
            if (vorsaisonHistorie.m_VereinsHistorienEintraege[0] != null)
            {
                m_VereinsHistorienEintraege[0].fakeSaisonHistorie(pNutzer, vorsaisonHistorie.m_VereinsHistorienEintraege[0]);
            }
            else
            {
                m_VereinsHistorienEintraege[0].fakeSaisonHistorie(pNutzer);
            }
        }
        else
        {
            m_PrivatSaisonHistorie.fakeSaisonHistorie(pNutzer);
            m_VereinsHistorienEintraege[0].fakeSaisonHistorie(pNutzer);
        }
        
        // The national-team part also takes the season number.
        m_NationalteamSaisonHistorie.fakeSaisonHistorie(pNutzer, saison);
    }

    /// <summary>
    /// Returns the award history's title count for codes 0 to 20, 22 and 23. Code 21 and all other
    /// codes give 0 without asking it.
    /// </summary>
    public int getTitelAnzahl(int welcher)
    {
        int ret = 0;

        switch (welcher)
        {
            // Saisonligatitel
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            //Nationale Pokale
            case 18:
            case 19:
            case 20:
            //EIntagsfliege
            case 22:
            case 23:
                {
                    ret = m_AuszeichnungenSaisonHistorie.getTitelAnzahl(welcher);
                }
                break;
        }

        return ret;
    }

    /// <summary>
    /// Returns a number from the current club entry: code 0 gives its league place at season end
    /// and code 13 its season goals. Codes 14 to 22 and all others give 0. Cases 0 and 13 expect at
    /// least one entry.
    /// </summary>
    public int getPlatzInfoWert(int welcher)
    {
        int ret = 0;

        switch (welcher)
        {
            case 0:
                {
                    if (m_VereinsHistorienEintraege.Count > 1)
                    {
                        ret += m_VereinsHistorienEintraege[1].m_platzZuSaisonEnde;
                    }
                    else
                    {
                        ret += m_VereinsHistorienEintraege[0].m_platzZuSaisonEnde;
                    }
                }

                break;

            //hersteller -> Tore
            case 13:
                {
                    if (m_VereinsHistorienEintraege.Count > 1)
                    {
                        ret += m_VereinsHistorienEintraege[1].m_Saisontore;
                    }
                    else
                    {
                        ret += m_VereinsHistorienEintraege[0].m_Saisontore;
                    }
                }
                break;

            case 14:
                break;

            case 15:
                break;

            case 16:
                break;

            case 17:
                break;

            case 18:
                break;

            case 19:
                break;

            case 20:
                break;

            case 21:
                break;

            case 22:
                break;
        }

        return ret;
    }

    /// <summary>
    /// Builds a best-placement text for one season. The season label is the start year plus
    /// chosenSaison, then the following year: with start year S and chosenSaison 2 it reads
    /// S+2/S+3.
    /// </summary>
    public string getBestPlatzierungString(int welcher, int chosenSaison)
    {
        string ret = "";
        ushort startjahr = Main.instance.GetSpielewelt().m_Startjahr;
        int saisonjahr = startjahr + chosenSaison;
        int ansaison = startjahr + chosenSaison + 1;
        string topinfo = Sprache.Text(2073) + " " + saisonjahr.ToString() + "/" + ansaison.ToString() + "\n";
        switch (welcher)
        {
            //Vereins
            case 0:
                {
                    ret = Sprache.Text(2074);
                    // Details are appended only once the world is past its first season; before
                    // that only heading 2074 is returned.
                    if (Main.instance.GetSpielewelt().aktSaison > 1)
                    {
                        ret += "\n" + topinfo;
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].getVereinsNamenString();
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].getVereinsNamenString();
                        }
                        ret += "\n" + Sprache.Text(579) + ": ";
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].m_platzZuSaisonEnde;
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].m_platzZuSaisonEnde;
                        }
                    }
                }
                break;

            //Nationalteam / Verband
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
                {
                    ret = Sprache.Text(2074);
                }
                break;

            //hersteller-Tore
            case 13:
            case 17:
                {
                    // Same pattern as code 0, showing season goals under label 741 after the club
                    // name.
                    ret = Sprache.Text(2075);
                    if (Main.instance.GetSpielewelt().aktSaison > 1)
                    {
                        ret += "\n" + topinfo;
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].getVereinsNamenString();
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].getVereinsNamenString();
                        }
                        ret += "\n" + Sprache.Text(741) + ": ";
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].m_Saisontore;
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].m_Saisontore;
                        }
                    }
                }
                break;
            // These codes return only heading 2075, and codes outside 0 to 22 return an empty
            // string.
            case 14:
            case 15:
            case 16:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
                {
                    ret = Sprache.Text(2075);
                }
                break;
        }
        return ret;
    }

    /// <summary>
    /// Builds either the heading line or the detail line of a season entry in a ranking list,
    /// chosen by ueberschrift.
    /// </summary>
    public string getPlatzInfoString(int welcher, int chosenSaison, bool ueberschrift)
    {
        string ret = "";
        ushort startjahr = Main.instance.GetSpielewelt().m_Startjahr;
        int saisonjahr = startjahr + chosenSaison;
        int ansaison = startjahr + chosenSaison + 1;

        // In the world's first season, season 0 returns text 1727 as its heading instead of a
        // season label.
        if (chosenSaison == 0 && Main.instance.GetSpielewelt().aktSaison == 1 && ueberschrift)
        {
            return Sprache.Text(1727); // Nix in Historie
        }
        // Codes 21 and 22 have no heading, and every other code gets text 755 with the season
        // label.
        if (ueberschrift)
        {
            switch (welcher)
            {

                //eigene Statistiken >  andere Statistiken
                case 21:
                case 22:
                    {
                        ret = "";
                    }
                    break;

                default:
                    {
                        ret += Sprache.Text(755) + " " + saisonjahr.ToString() + "/" + ansaison.ToString() + "\n";
                    }
                    break;
            }

        }
        else
        {
            // The detail line is built in two passes. This switch writes a context prefix (club,
            // national-team info, league or nation name, then a comma), and the next switch
            // appends a label and a value.
            switch (welcher)
            {
                //Vereinsligen
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    {
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].getVereinsNamenString() + ", ";
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].getVereinsNamenString() + ", ";
                        }
                    }
                    break;

                //Nationalteam / Verband
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                    {
                        ret += m_NationalteamSaisonHistorie.getNationalInfoString() + ", ";
                    }
                    break;

                //hersteller
                case 13:
                    {
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].getLigaNamenString() + ", ";
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].getLigaNamenString() + ", ";
                        }
                    }
                    break;

                //Name Nationen
                case 14:
                case 15:
                case 16:
                    {
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].getNationNamenString() + ", ";
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].getNationNamenString() + ", ";
                        }
                    }
                    break;

                //eigene Statistiken - andere Statistiken
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                    {
                        ret = "";
                    }
                    break;
            }

            // Cases that assign an empty string here discard the prefix, so codes 2, 6, 7, 12, 21
            // and 22 yield an empty line. For example, code 1 with two entries gives the second
            // club's name, a comma, text 1744 and its cup appearances.
            switch (welcher)
            {
                case 0:
                    {
                        ret += Sprache.Text(579) + ": ";
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].m_platzZuSaisonEnde + "\n";
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].m_platzZuSaisonEnde + "\n";
                        }
                    }
                    break;

                // Pokal
                case 1:
                    {
                        ret += Sprache.Text(1744) + ": ";
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].m_EinsaetzePokal + "\n";
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].m_EinsaetzePokal + "\n";
                        }
                    }
                    break;

                //national
                case 2:
                    {
                        ret = "";
                    }
                    break;

                // EU-Cup
                case 3:
                case 4:
                case 5:
                    {
                        ret += Sprache.Text(1745) + ": ";
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].m_EinsaetzeEU + "\n";
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].m_EinsaetzeEU + "\n";
                        }
                    }
                    break;

                case 6:
                    {
                        ret = "";
                    }
                    break;

                case 7:
                    {
                        ret = "";
                    }
                    break;

                // Nationalteam / Verband
                case 8:
                case 9:
                case 10:
                case 11:
                    {
                        // Codes 8 to 11 show the season's international matches after the national
                        // info prefix.
                        ret += Sprache.Text(495) + ": ";
                        ret += m_NationalteamSaisonHistorie.m_Laenderspiele + "\n";
                    }
                    break;

                case 12:
                    {
                        ret = "";
                    }
                    break;

                //hersteller - Tore
                case 13:
                // Code 13 keeps its league-name prefix, while code 17 starts empty and shows only
                // the goals.
                case 17:
                    {
                        ret += Sprache.Text(741) + ": ";
                        if (m_VereinsHistorienEintraege.Count > 1)
                        {
                            ret += m_VereinsHistorienEintraege[1].m_Saisontore + "\n";
                        }
                        else
                        {
                            ret += m_VereinsHistorienEintraege[0].m_Saisontore + "\n";
                        }
                    }
                    break;

                case 14:
                case 15:
                case 16:
                case 18:
                case 19:
                case 20:
                    {
                        // Codes 14 to 16 put the nation name first, while 18 to 20 start empty.
                        // All of them show the strength value from the private history.
                        ret += Sprache.Text(27) + ": ";
                        ret += m_PrivatSaisonHistorie.m_staerke + "\n";
                    }
                    break;

                case 21:
                    {
                        ret = "";
                    }
                    break;

                case 22:
                    {
                        ret = "";
                    }
                    break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Returns text only when the award history reports the title for this code; otherwise the
    /// result is empty. With ueberschrift it is the season heading, else a context line naming
    /// club, national team, league or nation.
    /// </summary>
    public string getTitelInfo(int welcher, int chosenSaison, bool ueberschrift)
    {
        string ret = "";
        if (m_AuszeichnungenSaisonHistorie.hatTitel(welcher))
        {
            ushort startjahr = Main.instance.GetSpielewelt().m_Startjahr;
            int saisonjahr = startjahr + chosenSaison;
            int ansaison = startjahr + chosenSaison + 1;

            if (ueberschrift)
            {
                ret += Sprache.Text(755) + " " + saisonjahr.ToString() + "/" + ansaison.ToString() + "\n";
            }
            else
            {
                switch (welcher)
                {
                    //Vereinsligen
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                        {
                            if (m_VereinsHistorienEintraege.Count > 1)
                            {
                                ret += m_VereinsHistorienEintraege[1].getVereinsNamenString() + "\n";
                            }
                            else
                            {
                                ret += m_VereinsHistorienEintraege[0].getVereinsNamenString() + "\n";
                            }
                        }
                        break;

                    //Nationalteam / Verband
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        {
                            ret += m_NationalteamSaisonHistorie.getNationalInfoString() + "\n";
                        }
                        break;

                    //hersteller
                    case 13:
                        {
                            if (m_VereinsHistorienEintraege.Count > 1)
                            {
                                ret += m_VereinsHistorienEintraege[1].getLigaNamenString() + "\n";
                            }
                            else
                            {
                                ret += m_VereinsHistorienEintraege[0].getLigaNamenString() + "\n";
                            }
                        }
                        break;

                    //Name Nationen
                    case 14:
                    case 15:
                    case 16:
                        {
                            if (m_VereinsHistorienEintraege.Count > 1)
                            {
                                ret += m_VereinsHistorienEintraege[1].getNationNamenString() + "\n";
                            }
                            else
                            {
                                ret += m_VereinsHistorienEintraege[0].getNationNamenString() + "\n";
                            }
                        }
                        break;

                    //eigene Statistiken - andere Statistiken
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                        {
                            // These codes give only a line break, so the detail list keeps one
                            // line per season.
                            ret += "\n";
                        }
                        break;
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Forwards codes 0 to 2 to the current club entry's statistics and returns 0 for all other
    /// codes. It expects at least one entry.
    /// </summary>
    public int getVereinsStatistiken(int welcher)
    {
        int ret = 0;

        switch (welcher)
        {
            case 0:
            case 1:
            case 2:
                {
                    if (m_VereinsHistorienEintraege.Count > 1)
                    {
                        ret = m_VereinsHistorienEintraege[1].getVereinsStatistiken(welcher);
                    }
                    else
                    {
                        ret = m_VereinsHistorienEintraege[0].getVereinsStatistiken(welcher);
                    }
                }
                break;
        }

        return ret;
    }
}
