/*
 * Holds one team's schedule for a year as 365 slots indexed by day of the year. Each slot is a
 * MannschaftsTermin whose TerminArt says whether the day is free, a training day, a league match
 * or a cup match. Saisonstart wipes the slots, has the club's league and every activated
 * competition write their dates, and then hands the filled calendar to the co-trainer. The query
 * methods read a slot's kind through getTerminArt, which treats indexes past the end as free, and
 * cast the slot to LigaSpiel, PokalSpiel or TrainingsTag by that kind. Save and Load walk the same
 * 365-day order, and only training days carry extra data.
 */
using System;
using UnityEngine;

public class MannschaftsKalender
{
    public Mannschaft m_Mannschaft;
    /// <summary>
    /// One slot per day of the year, with index 0 as the first day. The constructor and
    /// TermineLoeschen keep every slot non-null by filling it with a free MannschaftsTermin. In
    /// Saisonstart this calendar is passed to Liga.FillSpielTermine.
    /// </summary>
    public MannschaftsTermin[] m_MannschaftsTermine = new MannschaftsTermin[365];


    public MannschaftsKalender()
    {
        // Fill all 365 slots so every lookup can call getTerminArt without a null check.
        for (int i = 0; i < 365; i++)
        {
            m_MannschaftsTermine[i] = new MannschaftsTermin();
        }
    }

    public int GetTrainingsDurchschnitt()
    {
        return 0;
    }

    /// <summary>
    /// Rebuilds the season schedule for the user's club. Nothing happens when the user has no club.
    /// With a club but no team, the slots are already cleared and only a log entry is written.
    /// </summary>
    public void Saisonstart(Nutzer pNutzer)
    {
        // Clearing first keeps last season's entries from surviving on days the new schedule
        // leaves free.
        TermineLoeschen();
        if (pNutzer.m_SpielVerein != null)
        {
            if (pNutzer.m_SpielVerein.m_mannschaft != null)
            {
                // The league is looked up from the world by club, and that league then writes its
                // matches into this calendar.
                Liga tempLiga = Main.instance.GetSpielewelt().getLigaVonVerein(pNutzer.m_SpielVerein);
                if (tempLiga != null)
                {
                    tempLiga.FillSpielTermine(pNutzer.m_SpielVerein, this);
                }
                else
                {
                    Debug.Log("<color=red>tempLiga null</color>");
                    // No league holds the club, so a replacement club is searched for the user.
                    // When one is found, the user gets a mail and a popup, a contract with that
                    // club is initialised, and the user moves there. The method then returns at
                    // once, so this call adds no cup dates and runs no co-trainer step.
                    Verein neuVerein = Welt_Search.UebernahmevereinFinden(pNutzer);
                    if (neuVerein != null)
                    {

                        string ueberschrift = Sprache.Text2(113);
                        string absender = pNutzer.m_SpielVerein.GetNamen();
                        string nachricht = absender + " " + Sprache.Text2(114);
                        nachricht += "\n\n" + neuVerein.GetNamen() + " " + Sprache.Text2(115);

                        pNutzer.m_NutzerNotification.NotifyNutzer(pNutzer, NutzerNotification.notificationArt.mailUndPopup, ueberschrift, absender, nachricht, "", NutzerNotification.notificationInputZiel.keines, "");
                        pNutzer.m_Verhandlungen.initVereinsVertrag(neuVerein, false, 1);
                        pNutzer.Wechsel(pNutzer.m_SpielVerein, neuVerein);
                        return;
                    }
                    else
                    {
                        // Without a replacement club, only a log entry is written and the method
                        // goes on with the cup dates below.
                        Debug.Log("<color=red>Ueberhaupt kein Rettungsverein gefunden, Game Over!!!</color>");
                    }

                }
                // Cup dates come after league dates, and the co-trainer call comes after both, so
                // it receives the calendar with every match day already set.
                FillPokalTermine(pNutzer);
                pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.JahrestrainingCoTrainer(this, true);

                pNutzer.m_NutzerNextGegner.Saisonstart();
            }
            else
            {
                Debug.Log("<color=red>m_mannschaft null</color>");
            }

        }
    }

    /// <summary>
    /// Asks each activated competition the user can take part in to write its dates; null entries
    /// and entries with m_Aktiviert false are skipped. The second argument is 0 for the nation's
    /// cups, the continent's cups, the supercup, VTTests and the club world championship. It is 1
    /// for the world championship and for every entry read from m_NationKontinent.
    /// </summary>
    public void FillPokalTermine(Nutzer pNutzer)
    {
        Pokal pPokal = null;
        int I;
        // Only the first three national cup slots are read, so m_natPokale must hold at least
        // three entries.
        for (int r = 0; r < 3; r++)
        {
            pPokal = pNutzer.m_Spielnation.m_natPokale[r];
            if (pPokal != null)
            {

                if ((pPokal.m_Aktiviert))
                {
                    pPokal.FillSpielTermine(pNutzer, 0);
                }
            }
        }
        I = pNutzer.m_Spielkontinent.m_Europapokale.Count;
        for (int i = 0; i < I; i++)
        {
            pPokal = pNutzer.m_Spielkontinent.m_Europapokale[i];
            if (pPokal != null)
            {

                if ((pPokal.m_Aktiviert))
                {
                    pPokal.FillSpielTermine(pNutzer, 0);
                }
            }
        }
        pPokal = pNutzer.m_Spielkontinent.m_Supercup;
        if (pPokal != null)
        {
            if ((pPokal.m_Aktiviert))
            {
                pPokal.FillSpielTermine(pNutzer, 0);
            }
        }

        pPokal = Main.instance.GetSpielewelt().m_ClubWeltmeisterschaft;
        if (pPokal != null)
        {

            if ((pPokal.m_Aktiviert))
            {
                pPokal.FillSpielTermine(pNutzer, 0);
            }
        }
        pPokal = Main.instance.GetSpielewelt().m_Weltmeisterschaft;
        if (pPokal != null)
        {
            if ((pPokal.m_Aktiviert))
            {
                pPokal.FillSpielTermine(pNutzer, 1);
            }
        }
        pPokal = pNutzer.m_NationKontinent.m_KonTurnier;
        if (pPokal != null)
        {
            if ((pPokal.m_Aktiviert))
            {
                pPokal.FillSpielTermine(pNutzer, 1);
            }
        }
        pPokal = pNutzer.m_NationKontinent.m_NationKonTurnier;
        if (pPokal != null)
        {
            if ((pPokal.m_Aktiviert))
            {
                pPokal.FillSpielTermine(pNutzer, 1);
            }
        }
        // Qualification slot 1 is filled before slot 0.
        pPokal = pNutzer.m_NationKontinent.m_Qualifikationen[1];
        if (pPokal != null)
        {
            if ((pPokal.m_Aktiviert))
            {
                pPokal.FillSpielTermine(pNutzer, 1);
            }
        }
        pPokal = pNutzer.m_NationKontinent.m_Qualifikationen[0];
        if (pPokal != null)
        {
            if ((pPokal.m_Aktiviert))
            {
                pPokal.FillSpielTermine(pNutzer, 1);
            }
        }
        pPokal = pNutzer.m_NationKontinent.m_NTTests;
        if (pPokal != null)
        {
            if ((pPokal.m_Aktiviert))
            {
                pPokal.FillSpielTermine(pNutzer, 1);
            }
        }
        pPokal = pNutzer.m_Spielkontinent.m_VTTests;
        if (pPokal != null)
        {
            if ((pPokal.m_Aktiviert))
            {
                pPokal.FillSpielTermine(pNutzer, 0);
            }
        }
    }



    /// <summary>
    /// Puts a prepared entry on a day and replaces whatever was there; an index outside 0..364
    /// throws IndexOutOfRangeException.
    /// </summary>
    public void SetTermin(MannschaftsTermin newTermin, int zielTag)
    {
        m_MannschaftsTermine[zielTag] = newTermin;
    }


    /// <summary>
    /// Resets every day to a fresh free entry, dropping all matches and training.
    /// </summary>
    public void TermineLoeschen()
    {
        for (int i = 0; i < 365; i++)
        {
            m_MannschaftsTermine[i] = new MannschaftsTermin();
        }
    }

    /// <summary>
    /// Any index at or past 365 counts as a free day, which lets the neighbour and week checks run
    /// past the year end; a negative index still throws.
    /// </summary>
    public Termin.TerminArt getTerminArt(int welcher)
    {

        if (welcher < m_MannschaftsTermine.Length)
        {
            return m_MannschaftsTermine[welcher].getTerminArt();
        }
        else
        {
            return Termin.TerminArt.frei;
        }
    }

    /// <summary>
    /// Never returns null: a day that is not a training day, or that lies past the year end, yields
    /// a new empty TrainingsTag.
    /// </summary>
    public TrainingsTag getTrainingsTag(int welcher)
    {
        TrainingsTag spielTag = new TrainingsTag();
        if (welcher < m_MannschaftsTermine.Length)
        {
            MannschaftsTermin termin = m_MannschaftsTermine[welcher];
            if (termin.getTerminArt() == Termin.TerminArt.mannschaftsTraining)
            {
                spielTag = (TrainingsTag)termin;
            }
        }
        return spielTag;
    }

    public string getTagTrainingString(int welcher)
    {
        return getTrainingsTag(welcher).getTagTrainingString();
    }


    /// <summary>
    /// Returns null unless the day lies inside the year and holds a league match; getPokalSpiel
    /// does the same for cup matches.
    /// </summary>
    public LigaSpiel getLigaSpiel(int welcher)
    {
        LigaSpiel spielTag = null;
        if (welcher < m_MannschaftsTermine.Length)
        {
            MannschaftsTermin termin = m_MannschaftsTermine[welcher];
            if (termin.getTerminArt() == Termin.TerminArt.ligaspiel)
            {
                spielTag = (LigaSpiel)termin;
            }
        }
        return spielTag;
    }
    public PokalSpiel getPokalSpiel(int welcher)
    {
        PokalSpiel spielTag = null;
        if (welcher < m_MannschaftsTermine.Length)
        {
            MannschaftsTermin termin = m_MannschaftsTermine[welcher];
            if (termin.getTerminArt() == Termin.TerminArt.pokalspiel)
            {
                spielTag = (PokalSpiel)termin;
            }
        }
        return spielTag;
    }

    /// <summary>
    /// The cup day is found through the match's own Pokal; a null match, or a match without a
    /// Pokal, gives null.
    /// </summary>
    public PokalSpielTag getPokalSpieltagZumSpiel(PokalSpiel checkSpiel)
    {
        PokalSpielTag thisSpieltag = null;
        if (checkSpiel != null)
        {
            Pokal dPokal = checkSpiel.pPokal;
            if (dPokal != null)
            {
                thisSpieltag = dPokal.getPokalSpieltagZumSpiel(checkSpiel);
            }
        }
        return thisSpieltag;
    }

    /// <summary>
    /// Meant for days that hold a league match, as getTagString chooses them; on any other day
    /// getLigaSpiel gives null.
    /// </summary>
    public string getTagLigaSpielString(int welcher)
    {
        return getLigaSpiel(welcher).getTagLigaSpielString(false);
    }

    public string getTagPokalSpielString(int welcher)
    {
        return getPokalSpiel(welcher).getTagPokalSpielString();
    }


    /// <summary>
    /// Builds the text shown for one calendar day. A holiday day takes priority over the slot and
    /// shows the current player's holiday text. Otherwise the text follows the slot kind, and free
    /// days, other kinds and days past the year end give an empty string.
    /// </summary>
    public string getTagString(int welcher)
    {
        string resultString = "";
        if (welcher < m_MannschaftsTermine.Length)
        {
            MannschaftsTermin termin = m_MannschaftsTermine[welcher];
            // Before each holiday test, the day index is mapped to the world calendar's Jahrestag
            // entry.
            if (Urlaub_H.tagLiegtInSommerurlaubZeit(Main.instance.GetSpielewelt().weltKalender.Jahrestag[welcher])
                || Urlaub_H.tagLiegtInWinterurlaubZeit(Main.instance.GetSpielewelt().weltKalender.Jahrestag[welcher])
                || Urlaub_H.tagLiegtInZweiterSommerurlaubZeit(Main.instance.GetSpielewelt().weltKalender.Jahrestag[welcher]))
            {
                resultString = Game.getcurrentPlayer().getUrlaubsKalenderString(Main.instance.GetSpielewelt().weltKalender.Jahrestag[welcher]);
            }
            else
            {
                switch (termin.getTerminArt())
                {
                    case Termin.TerminArt.frei:
                        break;
                    case Termin.TerminArt.mannschaftsTraining:
                        resultString = getTagTrainingString(welcher);
                        break;
                    case Termin.TerminArt.ligaspiel:
                        resultString = getTagLigaSpielString(welcher);
                        break;
                    case Termin.TerminArt.pokalspiel:
                        resultString = getTagPokalSpielString(welcher);
                        break;
                    default:
                        break;
                }
            }
        }
        return resultString;
    }

    /// <summary>
    /// Writes one kind byte per day, 365 in all, and after the byte of a training day that
    /// TrainingsTag's own data; matches are stored only as their kind. Nothing is written when
    /// ob_alles is false.
    /// </summary>
    public bool Save(bool ob_alles, int vers = 0)
    {

        ushort i = 0;
        if (ob_alles)
        {
            for (i = 0; i < 365; i++)
            {
                LoadClass.SaveByte(Convert.ToByte(m_MannschaftsTermine[i].getTerminArt()));
                switch (m_MannschaftsTermine[i].getTerminArt())
                {
                    case Termin.TerminArt.mannschaftsTraining:
                        m_MannschaftsTermine[i].Save(false, vers);
                        break;
                    default:
                        break;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Reads the layout Save writes: one kind byte per day, followed by training data only when the
    /// byte is mannschaftsTraining. For any other kind the slot keeps the entry it already holds,
    /// so this call only restores training days.
    /// </summary>
    public bool Load(bool ob_alles, int vers = 0)
    {
        int i = 0;
        if (ob_alles)
        {
            for (i = 0; i < 365; i++)
            {
                if (LoadClass.LadeByte("getTerminArt") == (int)Termin.TerminArt.mannschaftsTraining)
                {
                    TrainingsTag spielTag = new TrainingsTag();
                    spielTag.Load(false, vers);
                    m_MannschaftsTermine[i] = spielTag;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Only league and cup matches count as match days; free days, training days and days past the
    /// year end do not.
    /// </summary>
    public bool istSpieltag(int prueftag)
    {
        bool returnBool = false;
        switch (getTerminArt(prueftag))
        {
            case Termin.TerminArt.frei:
                returnBool = false;
                break;
            case Termin.TerminArt.mannschaftsTraining:
                returnBool = false;
                break;
            case Termin.TerminArt.ligaspiel:
                returnBool = true;
                break;
            case Termin.TerminArt.pokalspiel:
                returnBool = true;
                break;
        }
        return returnBool;
    }

    /// <summary>
    /// Checks the seven days of one week for matches. A week starts at pruefwoche*7 plus the world
    /// calendar's montagsVerschiebung, so with a shift of 3, week 2 covers days 17 to 23. Days past
    /// 364 count as free.
    /// </summary>
    public bool istSpielfreieWoche(int pruefwoche)
    {
        bool result = true;
        int welcherTagBeginntWoche = pruefwoche * 7 + Main.instance.GetSpielewelt().weltKalender.montagsVerschiebung;

        for (int i = 0; i < 7; i++)
        {
            if (istSpieltag(welcherTagBeginntWoche + i))
            {
                result = false;
                break;
            }
        }



        return result;
    }

    /// <summary>
    /// Looks at the day before; on day 0 it looks at day 0 itself, so day 0 counts as a post-match
    /// day only when it is itself a match day.
    /// </summary>
    public bool istNachSpieltag(int prueftag)
    {
        bool returnBool = false;
        int checktag = prueftag - 1;
        if (checktag < 0)
        {
            checktag = prueftag;
        }
        switch (getTerminArt(checktag))
        {
            case Termin.TerminArt.ligaspiel:
                returnBool = true;
                break;
            case Termin.TerminArt.pokalspiel:
                returnBool = true;
                break;
        }
        return returnBool;
    }

    /// <summary>
    /// Looks at the next day; on day 364 it falls back to day 364 itself.
    /// </summary>
    public bool istVorSpieltag(int prueftag)
    {
        bool returnBool = false;
        int checktag = prueftag + 1;
        if (checktag >= m_MannschaftsTermine.Length)
        {
            checktag = prueftag;
        }
        switch (getTerminArt(checktag))
        {
            case Termin.TerminArt.ligaspiel:
                returnBool = true;
                break;
            case Termin.TerminArt.pokalspiel:
                returnBool = true;
                break;
        }
        return returnBool;
    }


    public bool istTrainingsTag(int prueftag)
    {
        bool returnBool = false;
        switch (getTerminArt(prueftag))
        {
            case Termin.TerminArt.frei:
                returnBool = false;
                break;
            case Termin.TerminArt.mannschaftsTraining:
                returnBool = true;
                break;
            case Termin.TerminArt.ligaspiel:
                returnBool = false;
                break;
            case Termin.TerminArt.pokalspiel:
                returnBool = false;
                break;
        }
        return returnBool;
    }

    /// <summary>
    /// True when the day is a training day and the next day holds a league or cup match. Days past
    /// the end are clamped to 364, where the next day is 364 again. The two kinds are then the
    /// same, so the result there is always false.
    /// </summary>
    public bool istAbschlussTrainingsTag(int prueftag)
    {
        bool returnBool = false;
        if (prueftag >= m_MannschaftsTermine.Length) { prueftag = m_MannschaftsTermine.Length - 1; }
        Termin.TerminArt terminman = getTerminArt(prueftag);
        int neuerTag = prueftag + 1;
        if (neuerTag >= m_MannschaftsTermine.Length) { neuerTag = prueftag; }
        Termin.TerminArt terminspiel = getTerminArt(neuerTag);

        switch (terminman)
        {
            case Termin.TerminArt.mannschaftsTraining:
                switch (terminspiel)
                {
                    case Termin.TerminArt.ligaspiel:
                        returnBool = true;
                        break;
                    case Termin.TerminArt.pokalspiel:
                        returnBool = true;
                        break;
                }
                break;
        }

        return returnBool;
    }

    /// <summary>
    /// Searches from today on, today included. As in the cup version, a current day past the end
    /// of the year returns null.
    /// </summary>
    public LigaSpiel GetNextLigaSpieltag()
    {
        int aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
        LigaSpiel resultSpiel = null;
        if (m_MannschaftsTermine.Length <= aktTag)
        {
            return null;
        }
        MannschaftsTermin welcherTermin = m_MannschaftsTermine[aktTag];
        // The scan stops at the first league match; when none is left this season the result stays
        // null.
        for (int i = aktTag; i < 365; i++)
        {
            welcherTermin = m_MannschaftsTermine[i];
            if (welcherTermin.getTerminArt() == Termin.TerminArt.ligaspiel)
            {
                resultSpiel = (LigaSpiel)welcherTermin;
                break;
            }
        }
        return resultSpiel;
    }
    /// <summary>
    /// Works like GetNextLigaSpieltag but for cup matches. With national true, only matches where
    /// either side is a national team are taken; with false, only the other matches.
    /// </summary>
    public PokalSpiel GetNextPokalSpieltag(bool national)
    {
        int aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
        PokalSpiel resultSpiel = null;
        if (m_MannschaftsTermine.Length <= aktTag)
        {
            return null;
        }
        MannschaftsTermin welcherTermin = m_MannschaftsTermine[aktTag];
        for (int i = aktTag; i < 365; i++)
        {
            welcherTermin = m_MannschaftsTermine[i];
            if (welcherTermin.getTerminArt() == Termin.TerminArt.pokalspiel)
            {
                if (((PokalSpiel)welcherTermin).istNationalspiel())
                {
                    if (national)
                    {
                        resultSpiel = (PokalSpiel)welcherTermin;
                        break;
                    }
                }
                else
                {
                    if (!national)
                    {
                        resultSpiel = (PokalSpiel)welcherTermin;
                        break;
                    }
                }
            }
        }
        return resultSpiel;
    }
}
