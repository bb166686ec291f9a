/*
 * Stores one cup match as a calendar slot: the two clubs, the goals, the state, the round and how
 * the match ended. The pairing is set with SetVereine, or after Load it is restored from the
 * stored IDs by FuelleSpielMannschaften through the owning Pokal. PokalSpielBerechnen plays the
 * match through Spiel_H, records group-phase statistics and marks the match fertig, which the
 * winner getters require. The other methods build display texts and report the result per club
 * into statistics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PokalSpiel : MannschaftsTermin

{

    /// <summary>
    /// Load only restores the IDs below; FuelleSpielMannschaften turns them back into these
    /// references.
    /// </summary>
    private Verein heimVerein;


    private Verein auswaertsVerein;
    /// <summary>
    /// IDs kept alongside the references so Load can restore the pairing; Save writes the IDs taken
    /// from the references, or 0 for a missing club.
    /// </summary>
    private ushort heimVereinID;
    private ushort auswaertsVereinID;

    public ushort jahresTag;
    public byte m_HeimTore = 0;
    public byte m_AuswTore = 0;

    /// <summary>
    /// Byte copy of m_ArtEnum used for saving: Save recomputes it from the enum, and Load rebuilds
    /// the enum from it.
    /// </summary>
    public byte m_Art = 0;
    public Spielart m_ArtEnum;

    public enum Spielart
    {
        keine = 0,
        termin = 1,
        normal = 2,
        spielfrei = 3,
        grobtermin = 4,
        fertig = 5
    }

    /// <summary>
    /// Round index passed to Pokal.GetRundenName for the display texts.
    /// </summary>
    public byte m_Spieltag;

    /// <summary>
    /// Byte copy of m_SpielendeEnum, kept in step the same way as m_Art.
    /// </summary>
    public byte m_Spielende = 0;
    public SpielEnde m_SpielendeEnum;

    public enum SpielEnde
    {
        normal = 0,
        Verlaengerung = 1,
        Elfmeterschiessen = 2,
    }


    public Pokal pPokal;

    public MannschaftsAufstellung heimAufstellung;
    public MannschaftsAufstellung gastAufstellung;

    /// <summary>
    /// Indexed by SpielEnde: normal maps to the empty string, while extra time and penalties map to
    /// language texts read when the match object is built.
    /// </summary>
    public string[] SpielEndeText = new string[] { "", Sprache.Text(337), Sprache.Text(338) };



    /// <summary>
    /// A new match starts as a scheduled termin with no goals, a normal ending and empty lineups;
    /// the clubs are set later.
    /// </summary>
    public PokalSpiel(Pokal dPokal)
    {
        pPokal = dPokal;
        m_HeimTore = 0;
        m_AuswTore = 0;
        m_Art = 0;
        m_Spieltag = 0;
        m_ArtEnum = Spielart.termin;
        m_Spielende = 0;
        m_SpielendeEnum = SpielEnde.normal;
        heimAufstellung = new MannschaftsAufstellung();
        gastAufstellung = new MannschaftsAufstellung();
    }

    /// <summary>
    /// Both clubs must be non-null, since their IDs are read here.
    /// </summary>
    public void SetVereine(Verein heim, Verein gast)
    {
        heimVerein = heim;
        auswaertsVerein = gast;
        heimVereinID = heim.m_MannschaftsID;
        auswaertsVereinID = auswaertsVerein.m_MannschaftsID;
    }

    /// <summary>
    /// A normal ending gives an empty string either way. Otherwise mitLeer puts one space before
    /// the text, so after extra time the result is a space followed by Sprache.Text(337).
    /// </summary>
    public string GetSpielendeText(bool mitLeer = true)
    {
        if (mitLeer)
        {
            string leer = " ";
            if (m_SpielendeEnum == SpielEnde.normal)
            {
                return "";
            }
            leer += SpielEndeText[(int)m_SpielendeEnum];
            return leer;
        }
        else
        {
            if (m_SpielendeEnum == SpielEnde.normal)
            {
                return "";
            }
            return SpielEndeText[(int)m_SpielendeEnum];
        }
    }

    /// <summary>
    /// Returns an empty string unless both clubs are set and neither is Verein_H.leerMannschaft.
    /// Cup types 9 and 19 show only the cup name; every other type adds the round name on a new
    /// line.
    /// </summary>
    public string getTagPokalSpieltagString()
    {
        string aktPokalspielString = "";
        if (heimVerein != null && heimVerein != Verein_H.leerMannschaft && auswaertsVerein != null && auswaertsVerein != Verein_H.leerMannschaft)
        {

            if ((pPokal.m_Pokaltyp == 9) || (pPokal.m_Pokaltyp == 19))
            {
                aktPokalspielString = pPokal.m_Name + " ";
            }
            else
            {
                aktPokalspielString = pPokal.m_Name + "\n" + pPokal.GetRundenName(m_Spieltag);
            }
        }

        return aktPokalspielString;
    }

    /// <summary>
    /// Follows the same rules as getTagPokalSpieltagString, adding the pairing with
    /// Sprache.Text(336) between the names on the next line. With mitResultat, the score follows on
    /// a further line; a 2:1 adds "2 : 1".
    /// </summary>
    public string getTagPokalSpielString(bool mitResultat = false)
    {
        string aktPokalspielString = "";
        if (heimVerein != null && heimVerein != Verein_H.leerMannschaft && auswaertsVerein != null && auswaertsVerein != Verein_H.leerMannschaft)
        {

            if ((pPokal.m_Pokaltyp == 9) || (pPokal.m_Pokaltyp == 19))
            {
                aktPokalspielString = pPokal.m_Name + " \n" + heimVerein.GetNamen() + " " + Sprache.Text(336) + " " + auswaertsVerein.GetNamen();
            }
            else
            {
                aktPokalspielString = pPokal.m_Name + "\n" + pPokal.GetRundenName(m_Spieltag) + "\n" + heimVerein.GetNamen() + " " + Sprache.Text(336) + " " + auswaertsVerein.GetNamen();
            }

            if (mitResultat)
            {
                aktPokalspielString = aktPokalspielString + "\n" + m_HeimTore.ToString() + " : " + m_AuswTore.ToString();
            }
        }

        return aktPokalspielString;
    }


    /// <summary>
    /// Returns the other side of the match, or null when the club plays in neither role.
    /// </summary>
    public Verein getGegnerVerein(Verein checkVerein)
    {

        if (checkVerein == heimVerein)
        {
            return auswaertsVerein;
        }
        else if (checkVerein == auswaertsVerein)
        {
            return heimVerein;
        }

        return null;
    }

    /// <summary>
    /// A spielfrei match involves no club, even when clubs are stored in it.
    /// </summary>
    public bool istVereinBetroffen(Verein checkVerein)
    {
        if (m_ArtEnum == Spielart.spielfrei)
        {
            return false;
        }
        if (checkVerein == heimVerein || checkVerein == auswaertsVerein)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Adds this match to dasTeam's arrays at TeamArrayPos, seen from checkVerein's side. t_TV gets
    /// the signed goal difference, computed in int: a 3:1 home win adds 2, a 1:3 home loss adds -2,
    /// and a draw adds nothing there. spielfrei matches and clubs not in the match leave dasTeam
    /// untouched.
    /// </summary>
    public void GetVereinResult(Verein checkVerein, TeamRunde dasTeam, int TeamArrayPos)
    {
        if (m_ArtEnum == Spielart.spielfrei)
        {
            return;
        }
        if (checkVerein == heimVerein)
        {
            if (m_HeimTore == m_AuswTore)
            {
                dasTeam.t_Unentschieden[TeamArrayPos]++;
            }
            else if (m_HeimTore > m_AuswTore)
            {
                dasTeam.t_TV[TeamArrayPos] += m_HeimTore - m_AuswTore;

                dasTeam.t_Siege[TeamArrayPos]++;

            }
            else if (m_AuswTore > m_HeimTore)
            {
                dasTeam.t_TV[TeamArrayPos] += m_HeimTore - m_AuswTore;

                dasTeam.t_Niederlagen[TeamArrayPos]++;

            }
        }
        else if (checkVerein == auswaertsVerein)
        {
            if (m_HeimTore == m_AuswTore)
            {
                dasTeam.t_Unentschieden[TeamArrayPos]++;
            }
            else if (m_AuswTore > m_HeimTore)
            {
                dasTeam.t_TV[TeamArrayPos] += m_AuswTore - m_HeimTore;
                dasTeam.t_Siege[TeamArrayPos]++;
            }
            else if (m_HeimTore > m_AuswTore)
            {
                dasTeam.t_TV[TeamArrayPos] += m_AuswTore - m_HeimTore;
                dasTeam.t_Niederlagen[TeamArrayPos]++;

            }
        }
        else
        {
            return;
        }
    }


    public Verein getHeimVerein()
    {
        return heimVerein;
    }
    public Verein getAuswaertsVerein()
    {
        return auswaertsVerein;
    }

    /// <summary>
    /// Varriante is passed on to Spiel_H.SpielBerechnenPokal unchanged. Club statistics are written
    /// only when the cup's current round equals its group phase. Afterwards both state fields are
    /// set to fertig (5), which GetSieger, GetSiegerID and GetSiegerArrayPosimPokal require.
    /// </summary>
    public void PokalSpielBerechnen(int Varriante = 0)
    {
        Spiel_H.SpielBerechnenPokal(heimVerein, auswaertsVerein, true, this, Varriante);


        if (pPokal.GetAktuelleRunde() == pPokal.m_Gruppenphase)
        {
            SpielErgebnisEintragen(pPokal);
        }

        m_ArtEnum = Spielart.fertig;
        m_Art = 5;
    }

    /// <summary>
    /// Writes the result into both clubs' statistics, using the Pokal passed in rather than the
    /// field. Cup types 10 and 18 go to the PokalQuali counters and return; every other type goes
    /// to the Pokal counters. Each club gets a win, a loss or a draw plus its goals scored and
    /// conceded, so the home side's Tore are the away side's GTore.
    /// </summary>
    public void SpielErgebnisEintragen(Pokal pPokal)
    {
        if ((pPokal.m_Pokaltyp == 9) && (pPokal.m_Pokaltyp == 19))
        {
            return;
        }
        if ((pPokal.m_Pokaltyp == 10)
            || (pPokal.m_Pokaltyp == 18))
        {
            if (m_HeimTore == m_AuswTore)
            {
                heimVerein.m_vereinsStatistik.m_PokalQuali_Unentschieden++;
                auswaertsVerein.m_vereinsStatistik.m_PokalQuali_Unentschieden++;
            }
            else if (m_HeimTore > m_AuswTore)
            {
                heimVerein.m_vereinsStatistik.m_PokalQuali_Siege++;
                auswaertsVerein.m_vereinsStatistik.m_PokalQualiNiederlagen++;

            }
            else if (m_AuswTore > m_HeimTore)
            {
                heimVerein.m_vereinsStatistik.m_PokalQualiNiederlagen++;
                auswaertsVerein.m_vereinsStatistik.m_PokalQuali_Siege++;
            }
            heimVerein.m_vereinsStatistik.m_PokalQuali_Tore += m_HeimTore;
            heimVerein.m_vereinsStatistik.m_PokalQuali_GTore += m_AuswTore;

            auswaertsVerein.m_vereinsStatistik.m_PokalQuali_Tore += m_AuswTore;
            auswaertsVerein.m_vereinsStatistik.m_PokalQuali_GTore += m_HeimTore;
            return;
        }
        if (m_HeimTore == m_AuswTore)
        {
            heimVerein.m_vereinsStatistik.m_Pokal_Unentschieden++;
            auswaertsVerein.m_vereinsStatistik.m_Pokal_Unentschieden++;
        }
        else if (m_HeimTore > m_AuswTore)
        {
            heimVerein.m_vereinsStatistik.m_Pokal_Siege++;
            auswaertsVerein.m_vereinsStatistik.m_PokalNiederlagen++;

        }
        else if (m_AuswTore > m_HeimTore)
        {
            heimVerein.m_vereinsStatistik.m_PokalNiederlagen++;
            auswaertsVerein.m_vereinsStatistik.m_Pokal_Siege++;
        }
        heimVerein.m_vereinsStatistik.m_Pokal_Tore += m_HeimTore;
        heimVerein.m_vereinsStatistik.m_Pokal_GTore += m_AuswTore;

        auswaertsVerein.m_vereinsStatistik.m_Pokal_Tore += m_AuswTore;
        auswaertsVerein.m_vereinsStatistik.m_Pokal_GTore += m_HeimTore;
    }

    /// <summary>
    /// An unfinished match logs an error and returns 0. A draw counts the home club as winner, as
    /// in GetSieger and GetSiegerArrayPosimPokal.
    /// </summary>
    public ushort GetSiegerID()
    {
        if (m_ArtEnum != Spielart.fertig)
        {
            Deb.LogFehler("FEHLER SPIEL NICHT FERTIG");
            return 0;
        }
        if (m_HeimTore == m_AuswTore)
        {
            return heimVerein.m_MannschaftsID;
        }
        else if (m_HeimTore > m_AuswTore)
        {
            return heimVerein.m_MannschaftsID;
        }
        else if (m_AuswTore > m_HeimTore)
        {
            return auswaertsVerein.m_MannschaftsID;
        }
        return heimVerein.m_MannschaftsID;
    }

    /// <summary>
    /// Finds the winner's position in pPokal.m_Teilnehmer by reference; it returns 0 when the match
    /// is unfinished or the winner is not in the list.
    /// </summary>
    public ushort GetSiegerArrayPosimPokal()
    {
        if (m_ArtEnum != Spielart.fertig)
        {
            Deb.LogFehler("FEHLER SPIEL NICHT FERTIG");
            return 0;
        }
        Verein sieger = null;
        if (m_HeimTore == m_AuswTore)
        {
            sieger = heimVerein;
        }
        else if (m_HeimTore > m_AuswTore)
        {
            sieger = heimVerein;
        }
        else if (m_AuswTore > m_HeimTore)
        {
            sieger = auswaertsVerein;
        }

        if (pPokal.m_Teilnehmer.Count > 0)
        {
            for (int i = 0; i < pPokal.m_Teilnehmer.Count; i++)
            {
                if (sieger == pPokal.m_Teilnehmer[i])
                {
                    return (ushort)i;
                }
            }
        }
        return (ushort)0;
    }

    /// <summary>
    /// Returns null for an unfinished match, and otherwise the same club GetSiegerID picks.
    /// </summary>
    public Verein GetSieger()
    {
        if (m_ArtEnum != Spielart.fertig)
        {
            Deb.LogFehler("FEHLER SPIEL NICHT FERTIG");
            return null;
        }
        if (m_HeimTore == m_AuswTore)
        {
            return heimVerein;
        }
        else if (m_HeimTore > m_AuswTore)
        {
            return heimVerein;
        }
        else if (m_AuswTore > m_HeimTore)
        {
            return auswaertsVerein;
        }
        return heimVerein;
    }

    /// <summary>
    /// Returns null when no away club is set.
    /// </summary>
    public Mannschaft getAuswaertsMannschaft()
    {
        if (auswaertsVerein != null)
        {
            return auswaertsVerein.m_mannschaft;
        }

        return null;
    }


    public Mannschaft getHeimMannschaft()
    {
        if (heimVerein != null)
        {
            return heimVerein.m_mannschaft;
        }

        return null;
    }

    /// <summary>
    /// A match is national when either side is a national team; an unset side is skipped.
    /// </summary>
    public bool istNationalspiel()
    {
        if (heimVerein != null)
        {
            if (heimVerein.istNationalteam())
            {
                return true;
            }
        }

        if (auswaertsVerein != null)
        {
            if (auswaertsVerein.istNationalteam())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns false while TestBott.AlleSpieleSimulieren is set. For a national match it returns
    /// whether pNutzer's player is in the national team's squad, and for any other match it returns
    /// true.
    /// </summary>
    public bool Nationalkader(Nutzer pNutzer)
    {
        if (TestBott.AlleSpieleSimulieren == true)
        {
            return false;
        }
        if (istNationalspiel())
        {
            if (pNutzer.m_Nationalteam.istimAufgebot(pNutzer.m_NutzerSpieler) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Both clubs and their teams must be set. The co-trainers run before the copies, so
    /// heimAufstellung and gastAufstellung take the lineups they produce.
    /// </summary>
    public void AufstellungVorbereiten()
    {
        getHeimMannschaft().m_coTrainer.SpielAufstCoTrainer(true, istNationalspiel(), pPokal.m_Pokaltyp);
        getAuswaertsMannschaft().m_coTrainer.SpielAufstCoTrainer(true, istNationalspiel(), pPokal.m_Pokaltyp);

        heimAufstellung.CopyAufstellung(getHeimMannschaft().m_mannschaftsAufstellung);
        gastAufstellung.CopyAufstellung(getAuswaertsMannschaft().m_mannschaftsAufstellung);
    }

    /// <summary>
    /// True when the league match has the same two clubs in either home/away order; checkTag must
    /// not be null.
    /// </summary>
    public bool mannschaftenIdentisch(LigaSpiel checkTag)
    {
        if (((heimVerein == checkTag.getHeimVerein()) && (auswaertsVerein == checkTag.getAuswaertsVerein()))
             || ((auswaertsVerein == checkTag.getHeimVerein()) && (heimVerein == checkTag.getAuswaertsVerein())))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Writes the base data first, then both club IDs (0 for a missing club), jahresTag, the goals,
    /// the state, the round and the ending; Load reads the same fields in the same order. ob_alles
    /// is not used, and the base always gets true.
    /// </summary>
    public override void Save(bool ob_alles, int vers = 0)
    {
        base.Save(true, vers);
        m_Art = Convert.ToByte(m_ArtEnum);
        if (heimVerein != null)
        {
            LoadClass.SaveUShort(heimVerein.m_MannschaftsID);
        }
        else
        {
            LoadClass.SaveUShort(0);
        }

        if (auswaertsVerein != null)
        {
            LoadClass.SaveUShort(auswaertsVerein.m_MannschaftsID);
        }
        else
        {
            LoadClass.SaveUShort(0);
        }
        LoadClass.SaveUShort(jahresTag);
        LoadClass.SaveByte(m_HeimTore);
        LoadClass.SaveByte(m_AuswTore);
        LoadClass.SaveByte(m_Art);

        LoadClass.SaveByte(m_Spieltag);
        m_Spielende = Convert.ToByte(m_SpielendeEnum);
        LoadClass.SaveByte(m_Spielende);
    }

    /// <summary>
    /// Restores only the club IDs, not the clubs. FuelleSpielMannschaften must run afterwards, with
    /// pPokal set, before any getter that uses the clubs.
    /// </summary>
    public override void Load(bool ob_alles, int vers = 0)
    {
        base.Load(true, vers);
        heimVereinID = LoadClass.LadeUShort("heimVerein.m_MannschaftsID", true);
        auswaertsVereinID = LoadClass.LadeUShort("auswaertsVerein.m_MannschaftsID", true);
        jahresTag = LoadClass.LadeUShort("jahresTag", true);
        m_HeimTore = LoadClass.LadeByte("HeimTore");
        m_AuswTore = LoadClass.LadeByte("AuswTore");
        m_Art = LoadClass.LadeByte("Art");

        m_Spieltag = LoadClass.LadeByte("m_Spieltag");
        m_Spielende = LoadClass.LadeByte("m_Spielende");
        m_ArtEnum = (Spielart)m_Art;
        m_SpielendeEnum = (SpielEnde)m_Spielende;
    }

    /// <summary>
    /// Coroutine that resolves both IDs through the owning Pokal in its first step and then yields
    /// once.
    /// </summary>
    public IEnumerator FuelleSpielMannschaften()
    {
        heimVerein = pPokal.GetVereinMitID(heimVereinID);
        auswaertsVerein = pPokal.GetVereinMitID(auswaertsVereinID);
        yield return null;
    }

    /// <summary>
    /// Gives the score as home goals, " : ", away goals, with the extra-time or penalty text on a
    /// second line when the match did not end normally.
    /// </summary>
    public string GetspielErgebnis()
    {
        if (m_SpielendeEnum == SpielEnde.Verlaengerung)
        {
            return m_HeimTore.ToString() + " : " + m_AuswTore.ToString()+"\n"+ Sprache.Text(337);
        }
        if (m_SpielendeEnum == SpielEnde.Elfmeterschiessen)
        {
            return m_HeimTore.ToString() + " : " + m_AuswTore.ToString() + "\n" + Sprache.Text(338);
        }
        return m_HeimTore.ToString() + " : " + m_AuswTore.ToString();
	}
}
