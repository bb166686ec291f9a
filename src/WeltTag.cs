/*
 * Represents one day of the game world: its date plus the league games, cup match days and cup
 * games on it. The Berechnen methods let both co-trainers set up and then play every game not yet
 * finished or free. The query methods search the lists for the current player's nation, club or
 * national team to report competition, round and opponent. Equality compares only day, month and
 * year.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

//Zur Verwaltung des aktuellen Welttages

public class WeltTag
{
    /// <summary>
    /// League games of the day; spielfrei entries are byes that LigaSpieleBerechnen skips and
    /// istVereinBetroffen does not report as a match.
    /// </summary>
    public List<LigaSpiel> m_LigaSpiele;
    /// <summary>
    /// Cup match days, searched by cup type in istSpielerLandBetroffen.
    /// </summary>
    public List<PokalSpielTag> m_PokalSpielTage;
    public List<PokalSpiel> m_PokalSpiele;

    public WeltKalender.TagArt KalenderRahmen;
    public WeltKalender.TagArt KalenderSonder;
    public WeltKalender.TagArt KalenderFeier;
    /// <summary>
    /// Date parts, all 0 after Nullstellen; GetDatumString prints that as is, but getTagGetDate
    /// cannot convert it.
    /// </summary>
    public byte Tag;
    public byte Monat;
    public uint Jahr;
    public ushort Welttag;   //Datum in Tagen

    public WeltTag() //Konstruktor
    {
        // The lists must exist before Nullstellen runs, because it calls RemoveAll on each of
        // them.
        m_LigaSpiele = new List<LigaSpiel>();
        m_PokalSpiele = new List<PokalSpiel>();
        m_PokalSpielTage = new List<PokalSpielTag>();
        Nullstellen();
    }

    /// <summary>
    /// Zeroes day, month, year and Welttag and calls RemoveAll on all three lists; the three
    /// Kalender fields are left unchanged.
    /// </summary>
    public void Nullstellen()
    {
        Tag = 0;
        Monat = 0;
        Jahr = 0;
        Welttag = 0;

        m_LigaSpiele.RemoveAll();
        m_PokalSpiele.RemoveAll();
        m_PokalSpielTage.RemoveAll();
    }

    //influenced by game language
    public string GetDatumString(bool mitWoche = false, bool kurz = false)
    {
        // Builds day.month.year without zero padding; with mitWoche, the weekday text from
        // Kalender_H (short when kurz is set) comes first, followed by a space.
        string datum;
        if (mitWoche)
        {
            datum = Kalender_H.GetWochentagString(Tag, Monat, (int)Jahr, kurz) + " " + Tag + "." + Monat + "." + Jahr;  
        }
        else
        {
            datum = Tag + "." + Monat + "." + Jahr;   
        }

        return datum;
    }

    public string getTagGetDatumStringKurz()
    {
        // Day and month only, in the same dotted form.
        string datum = Tag + "." + Monat;
        return datum;
    }

    public string getTagGetDatumStringSave()
    {
        // The same three parts joined with underscores instead of dots.
        string datum = Tag + "_" + Monat + "_" + Jahr;
        return datum;
    }

    public void getTagGetDate(ref DateTime CZeit)
    {
        // DateTime rejects a year, month or day of 0 with ArgumentOutOfRangeException, so this
        // throws until a real date is set.
        CZeit = new DateTime((int)Jahr, (int)Monat, (int)Tag);
    }

    public int GetWochentag()
    {
        if (Tag > 0 && Jahr > 0)
        {
            Kalender_H.GetWochentag(Tag, Monat, Jahr);
        }

        return Kalender_H.GetWochentag(Tag, Monat, Jahr);
    }

    #region RückmeldungSpiele

    public bool istSpielerLandBetroffen(ref int Spieltag, ref string Wettbewerb, ref string SpieltagText)
    {
        // Walks the cup match days in order and stops at the first one concerning the current
        // player. Types 3, 4, 7 and 17 match when the player's nation is the cup's nation; 1, 2, 9
        // and 13 when the player's club takes part; 6, 10, 18 and 19 when the player's national
        // team takes part. Other types never match. Without a match, the ref outputs stay
        // untouched and false is returned.
        Nation Spielernation = Game.getcurrentPlayer().m_Spielnation;
        // Receives ObTeilnehmer's ref output, which is not used further.
        int ID = 0;
        for (int i = 0; i < m_PokalSpielTage.Count; i++)
        {
            switch (m_PokalSpielTage[i].pPokal.m_Pokaltyp)
            {
                case 3:  //international NL
                    if (Spielernation == m_PokalSpielTage[i].pPokal.pNation)
                    {
                        Wettbewerb = m_PokalSpielTage[i].pPokal.m_Name;
                        // A single-round cup reports round 0 and empty text; otherwise it reports
                        // the round number and its name from GetRundenName.
                        if (m_PokalSpielTage[i].pPokal.m_Runden == 1)
                        {
                            Spieltag = 0;
                            SpieltagText = "";
                        }
                        else
                        {
                            Spieltag = m_PokalSpielTage[i].m_Runde;
                            SpieltagText = m_PokalSpielTage[i].pPokal.GetRundenName(m_PokalSpielTage[i].m_Runde);
                        }

                        return true;
                    }
                    break;
                case 4:  //liga pokal
                case 7:
                case 17:
                    if (Spielernation == m_PokalSpielTage[i].pPokal.pNation)
                    {
                        Wettbewerb = m_PokalSpielTage[i].pPokal.m_Name;
                        if (m_PokalSpielTage[i].pPokal.m_Runden == 1)
                        {
                            Spieltag = 0;
                            SpieltagText = "";
                        }
                        else
                        {
                            Spieltag = m_PokalSpielTage[i].m_Runde;
                            SpieltagText = m_PokalSpielTage[i].pPokal.GetRundenName(m_PokalSpielTage[i].m_Runde);
                        }

                        return true;
                    }
                    break;
                case 1:  //dok
                case 2:  //liga
                    if (m_PokalSpielTage[i].pPokal.ObTeilnehmer(Game.getcurrentPlayer().m_SpielVerein, ref ID))
                    {
                        Wettbewerb = m_PokalSpielTage[i].pPokal.m_Name;

                        if (m_PokalSpielTage[i].pPokal.m_Runden == 1)
                        {
                            Spieltag = 0;
                            SpieltagText = "";
                        }
                        else
                        {
                            Spieltag = m_PokalSpielTage[i].m_Runde;
                            SpieltagText = m_PokalSpielTage[i].pPokal.GetRundenName(m_PokalSpielTage[i].m_Runde);

                        }
                        return true;
                    }
                    break;

                case 13:  //champ league  
                    if (m_PokalSpielTage[i].pPokal.ObTeilnehmer(Game.getcurrentPlayer().m_SpielVerein, ref ID))
                    {
                        Wettbewerb = m_PokalSpielTage[i].pPokal.m_Name;
                        if (m_PokalSpielTage[i].pPokal.m_Runden == 1)
                        {
                            Spieltag = 0;
                            SpieltagText = "";
                        }
                        else
                        {
                            Spieltag = m_PokalSpielTage[i].m_Runde;
                            SpieltagText = m_PokalSpielTage[i].pPokal.GetRundenName(m_PokalSpielTage[i].m_Runde);
                        }

                        return true;
                    }
                    break;

                case 6:  //Nationalmannschaftswettbewerb / EM
                    if (m_PokalSpielTage[i].pPokal.ObTeilnehmer(Game.getcurrentPlayer().m_Nationalteam, ref ID))
                    {
                        Wettbewerb = m_PokalSpielTage[i].pPokal.m_Name;
                        if (m_PokalSpielTage[i].pPokal.m_Runden == 1)
                        {
                            Spieltag = 0;
                            SpieltagText = "";
                        }
                        else
                        {
                            Spieltag = m_PokalSpielTage[i].m_Runde;
                            SpieltagText = m_PokalSpielTage[i].pPokal.GetRundenName(m_PokalSpielTage[i].m_Runde);
                        }

                        return true;
                    }
                    break;

                case 9: 
                    if (m_PokalSpielTage[i].pPokal.ObTeilnehmer(Game.getcurrentPlayer().m_SpielVerein, ref ID))
                    {
                        Wettbewerb = m_PokalSpielTage[i].pPokal.m_Name;
                        if (m_PokalSpielTage[i].pPokal.m_Runden == 1)
                        {
                            Spieltag = 0;
                            SpieltagText = "";
                        }
                        else
                        {
                            Spieltag = m_PokalSpielTage[i].m_Runde;
                            // Types 9, 10, 18 and 19 show the plain round number instead of a
                            // round name.
                            SpieltagText = Spieltag.ToString();
                        }
                        return true;
                    }
                    break;

                case 10:
                case 18:
                case 19:
                    if (m_PokalSpielTage[i].pPokal.ObTeilnehmer(Game.getcurrentPlayer().m_Nationalteam, ref ID))
                    {
                        Wettbewerb = m_PokalSpielTage[i].pPokal.m_Name;
                        if (m_PokalSpielTage[i].pPokal.m_Runden == 1)
                        {
                            Spieltag = 0;
                            SpieltagText = "";
                        }
                        else
                        {
                            Spieltag = m_PokalSpielTage[i].m_Runde;
                            SpieltagText = Spieltag.ToString();
                        }

                        return true;
                    }
                    break;

            }
        }

        return false;
    }

    public bool istVereinBetroffen(Mannschaft checkVerein)
    {
        // Runs the full search with throwaway outputs, for callers that only need to know whether
        // the club plays that day.
        Mannschaft gegner = null;
        bool heim = false;
        int spieltag = 0;
        string wettbewerb = "";
        string spieltagText = "";

        return istVereinBetroffen(checkVerein, ref gegner, ref heim, ref spieltag, ref wettbewerb, ref spieltagText);
    }

    public bool istVereinBetroffen(Mannschaft checkVerein, ref Mannschaft Gegner, ref bool heim, ref int Spieltag, ref string Wettbewerb, ref string SpieltagText)
    {
        // League games are searched before cup games. A spielfrei entry fills the outputs but does
        // not end the search, so a later real game overwrites them. If only a bye is found, false
        // is returned with the bye's data left in the outputs.
        for (int i = 0; i < m_LigaSpiele.Count; i++)
        {
            if (checkVerein == m_LigaSpiele[i].getHeimMannschaft())
            {
                heim = true;
                Gegner = m_LigaSpiele[i].getAuswaertsMannschaft();
                Spieltag = m_LigaSpiele[i].m_Runde;
                SpieltagText = (m_LigaSpiele[i].m_Runde).ToString();
                Wettbewerb = m_LigaSpiele[i].pLiga.m_Name;
                if (m_LigaSpiele[i].m_ArtEnum != LigaSpiel.Spielart.spielfrei)
                {
                    return true;
                }
            }

            if (checkVerein == m_LigaSpiele[i].getAuswaertsMannschaft())
            {
                heim = false;
                Gegner = m_LigaSpiele[i].getHeimMannschaft();
                Spieltag = m_LigaSpiele[i].m_Runde;
                SpieltagText = Spieltag.ToString();
                Wettbewerb = m_LigaSpiele[i].pLiga.m_Name;
                if (m_LigaSpiele[i].m_ArtEnum != LigaSpiel.Spielart.spielfrei)
                {
                    return true;
                }
            }
        }

        // Any cup game with the club ends the search with true, whatever its state.
        for (int i = 0; i < m_PokalSpiele.Count; i++)
        {
            if (checkVerein == m_PokalSpiele[i].getHeimMannschaft())
            {
                heim = true;
                Gegner = m_PokalSpiele[i].getAuswaertsMannschaft();
                Spieltag = m_PokalSpiele[i].m_Spieltag;
                SpieltagText = m_PokalSpiele[i].pPokal.GetRundenName(Spieltag);
                // When m_Runden and m_Spielegg are both 1, round 0 is reported; SpieltagText was
                // set before this, so it keeps the round name.
                if (m_PokalSpiele[i].pPokal.m_Runden == 1 && m_PokalSpiele[i].pPokal.m_Spielegg == 1)
                {
                    Spieltag = 0;
                }
                Wettbewerb = m_PokalSpiele[i].pPokal.m_Name;
                return true;
            }

            if (checkVerein == m_PokalSpiele[i].getAuswaertsMannschaft())
            {
                heim = false;
                Gegner = m_PokalSpiele[i].getHeimMannschaft();
                Spieltag = m_PokalSpiele[i].m_Spieltag;
                SpieltagText = m_PokalSpiele[i].pPokal.GetRundenName(Spieltag);
                if (m_PokalSpiele[i].pPokal.m_Runden == 1 && m_PokalSpiele[i].pPokal.m_Spielegg == 1)
                {
                    Spieltag = 0;
                }
                Wettbewerb = m_PokalSpiele[i].pPokal.m_Name;
                return true;
            }
        }

        return false;
    }
    #endregion

    public void LigaSpieleBerechnen()
    {
        for (int i = 0; i < m_LigaSpiele.Count; i++)
        {
            // Finished games and byes are skipped. For the rest, both sides' co-trainers run
            // SpielAufstCoTrainer in league mode (false, false, 0) before LigaSpielBerechnen is
            // called.
            if (m_LigaSpiele[i].m_ArtEnum != LigaSpiel.Spielart.fertig && m_LigaSpiele[i].m_ArtEnum != LigaSpiel.Spielart.spielfrei)
            {
                m_LigaSpiele[i].getHeimMannschaft().m_coTrainer.SpielAufstCoTrainer(false, false, 0);
                m_LigaSpiele[i].getAuswaertsMannschaft().m_coTrainer.SpielAufstCoTrainer(false, false, 0);
                m_LigaSpiele[i].LigaSpielBerechnen(0);
            }
        }
    }

    public void PokalSpieleBerechnen()
    {
        for (int i = 0; i < m_PokalSpiele.Count; i++)
        {
            // Like the league loop, but SpielAufstCoTrainer gets the cup flag, whether it is a
            // national-team game, and the cup type.
            if (m_PokalSpiele[i].m_ArtEnum != PokalSpiel.Spielart.fertig && m_PokalSpiele[i].m_ArtEnum != PokalSpiel.Spielart.spielfrei)
            {
                m_PokalSpiele[i].getHeimMannschaft().m_coTrainer.SpielAufstCoTrainer(true, m_PokalSpiele[i].istNationalspiel(), m_PokalSpiele[i].pPokal.m_Pokaltyp);
                m_PokalSpiele[i].getAuswaertsMannschaft().m_coTrainer.SpielAufstCoTrainer(true, m_PokalSpiele[i].istNationalspiel(), m_PokalSpiele[i].pPokal.m_Pokaltyp);

                m_PokalSpiele[i].PokalSpielBerechnen(0);
            }
        }
    }

    public override bool Equals(object obj)
    {
        // Requires the exact same runtime type, so a derived instance never equals a base one.
        // Welttag, the Kalender fields and the game lists are ignored, so two days with the same
        // date are equal.
        if (obj == null || !this.GetType().Equals(obj.GetType()))
        {
            return false;
        }

        WeltTag wtag = (WeltTag)obj;

        return (Tag == wtag.Tag) && (Monat == wtag.Monat) && (Jahr == wtag.Jahr);
    }
}
