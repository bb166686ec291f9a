/*
 * Simulates and books football matches: it sets up the user's next fixture, computes crowds, rolls
 * scores from team strengths, and records goals, cards, injuries, substitutions, grades,
 * appearances and points. SpielBerechnenLiga and SpielBerechnenPokal let the assistant coaches
 * pick lineups and then call SpielBerechnen. SpielBerechnen goes through BerechneSpielEinfach to
 * the score, an optional extra time or shootout, and goal scorers. AndereSimSpielwerteFuellen then
 * adds chances, shots and keeper statistics, and in plain simulation FillWeitereSimSpielWerte adds
 * cards, injuries and grades. KopiereSpielWerte takes a match whose score is already set, runs the
 * per-foul card and injury rolls, substitutions and grades, and hands points and statistics to the
 * user, or to both users in multiplayer. Randomness comes from RandN and tuning values from the
 * SC_Setting classes, and results are written straight into the club, player, match and fixture
 * objects passed in.
 */
using System;
using UnityEngine;
using Enums;
#nullable enable
/// <summary>
/// Has no fields and only static members, so every result lives in the objects passed in or reached
/// through Game, and callers must keep the call order described at each method.
/// </summary>
public class Spiel_H
{
    /// <summary>
    /// Moves a chance from one player to the other, both in the match stats and in the player
    /// record.
    /// </summary>
    public static void ChanceUeberlassen(MatchEvent.SpielEventArt Welche, Spieler vonSpieler, Spieler anSpieler, Spiel dasSpiel, MatchEvent Chance)
    {
        // The same chance is credited to the receiver and removed from the giver in two places
        // each: the per-match counters and the competition record. The match's cup, international
        // and cup-type flags choose which record the Spieler_H calls touch, and the two places
        // only stay consistent if both pairs run.
        anSpieler.spielStats.AddChance(Welche);
        Spieler_H.ChanceinSpielerEintragen(anSpieler, dasSpiel.istPokalspiel, dasSpiel.istLaenderspiel, dasSpiel.derPokalTyp, Chance);
        vonSpieler.spielStats.RemoveChance(Welche);
        Spieler_H.ChanceinSpielerRemove(vonSpieler, dasSpiel.istPokalspiel, dasSpiel.istLaenderspiel, dasSpiel.derPokalTyp, Chance);
    }

    /// <summary>
    /// Fills dasSpiel from the user's next fixture and returns both clubs through the ref
    /// parameters. When the league or cup fixture is missing, Demo builds a match and the clubs are
    /// read back from dasSpiel itself.
    /// </summary>
    public static void SpielAnlegen(Spiel dasSpiel, ref Verein HeimTeam, ref Verein GastTeam)
    {
        PokalSpiel? pokalSpiel = null;
        LigaSpiel? ligaSpiel = null;
        // AktuellesSpiel runs before the cup flag and the fixture fields of the same object are
        // read below.
        Game.getcurrentPlayer().m_NutzerNextGegner.AktuellesSpiel();
        if (!Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel)
        {
            dasSpiel.istPokalspiel = false;
            ligaSpiel = Game.getcurrentPlayer().m_NutzerNextGegner.pLigaSpiel;
            // A missing fixture leaves the match name empty instead of null.
            dasSpiel.derSpielName = ligaSpiel?.getTagLigaSpieltagString() ?? "";
            dasSpiel.istLaenderspiel = false;
            if (ligaSpiel != null)
            {
                dasSpiel.SpielAnlegen(ligaSpiel);
                HeimTeam = ligaSpiel.getHeimVerein();
                GastTeam = ligaSpiel.getAuswaertsVerein();
            }
            else
            {
                dasSpiel.Demo();
                HeimTeam = dasSpiel.m_HeimTeam;
                GastTeam = dasSpiel.m_GastTeam;
            }
        }
        else
        {
            dasSpiel.istPokalspiel = true;
            pokalSpiel = Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel;
            dasSpiel.derSpielName = pokalSpiel?.getTagPokalSpieltagString() ?? "";
            // Only a cup fixture can set the international flag; the league branch above always
            // clears it.
            dasSpiel.istLaenderspiel = pokalSpiel != null && pokalSpiel.istNationalspiel();
            if (pokalSpiel != null)
            {
                dasSpiel.SpielAnlegen(pokalSpiel);
                HeimTeam = pokalSpiel.getHeimVerein();
                GastTeam = pokalSpiel.getAuswaertsVerein();
            }
            else
            {
                dasSpiel.Demo();
                HeimTeam = dasSpiel.m_HeimTeam;
                GastTeam = dasSpiel.m_GastTeam;
            }
        }
    }

    public static int CalcZuschauerzahl(int Bonus, Verein Heimmannschaft, Verein Auswmannschaft)
    {
        // Tournament mode ignores both clubs and draws a random crowd, from a lower range when the
        // tournament starts before the year tested below. A national team at home also gets a
        // random 30000 to 50000 without any stadium or fan rule.
        if (Game.IstTurnier())
        {
            if (Turnier.m_Turnierstart.Year < 1960)
            {
                return RandN.GetZufallRange(30000, 50000);
            }
            return RandN.GetZufallRange(40000, 80000);
        }
        Verein heim = Heimmannschaft;
        Verein gast = Auswmannschaft;
        int zuschauer = 0;
        if (Heimmannschaft.istNationalteam())
        {
            return RandN.GetZufallRange(30000, 50000);
        }
        // The starting value is a full stadium, and it only survives when the home fan level lies
        // outside 1 to 9. Levels 1 to 9 give 40 % to 80 % of capacity in steps of 5 points, with
        // integer division.
        zuschauer = heim.m_Stadion.GetPlaetze();
        switch (heim.m_Fans.m_Fanauf)
        {
            case 1:
                zuschauer = 40 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 2:
                zuschauer = 45 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 3:
                zuschauer = 50 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 4:
                zuschauer = 55 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 5:
                zuschauer = 60 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 6:
                zuschauer = 65 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 7:
                zuschauer = 70 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 8:
                zuschauer = 75 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 9:
                zuschauer = 80 * heim.m_Stadion.GetPlaetze() / 100;
                break;
        }
        // Only the low four bits of the fan type count. Types 2, 4 and 5 raise the home crowd by
        // 10 %, type 3 cuts it to 80 % and type 6 to 70 %, each with integer division. Any other
        // type leaves the crowd unchanged.
        switch (heim.m_Fans.m_FanArt & 15)
        {
            case 2:
                zuschauer *= 11;
                zuschauer /= 10;
                break;
            case 3:
                zuschauer *= 8;
                zuschauer /= 10;
                break;
            case 4:
                zuschauer *= 11;
                zuschauer /= 10;
                break;
            case 5:
                zuschauer *= 11;
                zuschauer /= 10;
                break;
            case 6:
                zuschauer *= 7;
                zuschauer /= 10;
                break;
        }
        // Away support is a share of the home stadium's capacity, from 10 % to 50 % by the away
        // fan level. The away club's own ground plays no part.
        int gastFans = 0;
        switch (gast.m_Fans.m_Fanauf)
        {
            case 1:
                gastFans = 10 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 2:
                gastFans = 15 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 3:
                gastFans = 20 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 4:
                gastFans = 25 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 5:
                gastFans = 30 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 6:
                gastFans = 35 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 7:
                gastFans = 40 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 8:
                gastFans = 45 * heim.m_Stadion.GetPlaetze() / 100;
                break;
            case 9:
                gastFans = 50 * heim.m_Stadion.GetPlaetze() / 100;
                break;
        }
        zuschauer += gastFans;
        // A derby fills the stadium whatever the fan levels and fan type gave.
        if (obDerby(heim, gast))
        {
            zuschauer = heim.m_Stadion.GetPlaetze();
        }
        // Worked case: with 20000 seats, home level 5 gives 12000, fan type 3 makes it 9600, and
        // away level 2 adds 3000, so 12600 is returned. The cap at capacity is checked first, and
        // the floor of 100 only applies when the count is not above capacity.
        if (zuschauer > heim.m_Stadion.GetPlaetze())
        {
            zuschauer = heim.m_Stadion.GetPlaetze();
        }
        else if (zuschauer < 100)
        {
            zuschauer = 100;
        }
        if (zuschauer == 0)
        {
            zuschauer = 50;
        }
        return zuschauer;
    }

    /// <summary>
    /// Only the home club's four derby slots are compared with the away club's ID. The check is
    /// one-way: a pairing counts as a derby only if the home club lists its opponent.
    /// </summary>
    public static bool obDerby(Verein pHeim, Verein pAusw)
    {
        if (pHeim.m_DerbyVerein[0] == pAusw.m_MannschaftsID)
        {
            return true;
        }
        if (pHeim.m_DerbyVerein[1] == pAusw.m_MannschaftsID)
        {
            return true;
        }
        if (pHeim.m_DerbyVerein[2] == pAusw.m_MannschaftsID)
        {
            return true;
        }
        if (pHeim.m_DerbyVerein[3] == pAusw.m_MannschaftsID)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Pokalspiel must be a PokalSpiel or the cast throws. Both assistant coaches pick their
    /// lineups for the cup's international flag and cup type before SpielBerechnen runs.
    /// </summary>
    public static void SpielBerechnenPokal(Verein heimVerein, Verein auswaertsVerein, bool Pokal, MannschaftsTermin Pokalspiel, int Varriante = 0)
    {
        PokalSpiel pokalSpiel = null;
        pokalSpiel = (PokalSpiel)Pokalspiel;
        auswaertsVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(Pokal, pokalSpiel.istNationalspiel(), pokalSpiel.pPokal.m_Pokaltyp);
        heimVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(Pokal, pokalSpiel.istNationalspiel(), pokalSpiel.pPokal.m_Pokaltyp);
        SpielBerechnen(heimVerein, auswaertsVerein, Pokal, Pokalspiel, Varriante);
    }

    /// <summary>
    /// League version: the coaches are primed with the cup and international flags false and cup
    /// type 0. The Pokal argument is only passed on to SpielBerechnen.
    /// </summary>
    public static void SpielBerechnenLiga(Verein heimVerein, Verein auswaertsVerein, bool Pokal, MannschaftsTermin Ligaspiel, int Varriante = 0)
    {
        auswaertsVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(istPokal: false, istLaenderspiel: false, 0);
        heimVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(istPokal: false, istLaenderspiel: false, 0);
        SpielBerechnen(heimVerein, auswaertsVerein, Pokal, Ligaspiel, Varriante);
    }

    /// <summary>
    /// In multiplayer each of the two users holds home and away statistics, so all four are
    /// cleared; otherwise only the current player's pair is cleared.
    /// </summary>
    public static void ClearWechselStatistik()
    {
        if (Game.istMultiplayerSpiel)
        {
            Game.pNutzerHeim.m_letztesSpielStatsHeim.ClearWechselStatistik();
            Game.pNutzerHeim.m_letztesSpielStatsGast.ClearWechselStatistik();
            Game.pNutzerGast.m_letztesSpielStatsHeim.ClearWechselStatistik();
            Game.pNutzerGast.m_letztesSpielStatsGast.ClearWechselStatistik();
        }
        else
        {
            Game.getcurrentPlayer().m_letztesSpielStatsHeim.ClearWechselStatistik();
            Game.getcurrentPlayer().m_letztesSpielStatsGast.ClearWechselStatistik();
        }
    }

    /// <summary>
    /// The concrete fixture type must match istPokal for the casts. The score is copied from the
    /// fixture, and the rest of the match is then booked on dasSpiel in a fixed order: starting
    /// lineup, cleared substitution stats, card counts from GetKarten followed by their handout in
    /// KartenVergeben, injuries, substitutions and finally grades.
    /// </summary>
    public static void KopiereSpielWerte(bool istPokal, MannschaftsTermin polSpiel, Spiel dasSpiel)
    {
        PokalSpiel pokalSpiel = null;
        LigaSpiel ligaSpiel = null;
        RandN.GetZufall(100);
        if (istPokal)
        {
            pokalSpiel = (PokalSpiel)polSpiel;
            dasSpiel.m_HeimTore = pokalSpiel.m_HeimTore;
            dasSpiel.m_GastTore = pokalSpiel.m_AuswTore;
            dasSpiel.istLaenderspiel = pokalSpiel.istNationalspiel();
            dasSpiel.istPokalspiel = true;
            // The end type is cast between PokalSpiel.SpielEnde and Spiel.Spiellaenge here and
            // back again below, so the two enums must keep matching numeric values. League matches
            // keep whatever m_Spielende already holds.
            dasSpiel.m_Spielende = (Spiel.Spiellaenge)pokalSpiel.m_SpielendeEnum;
        }
        else
        {
            ligaSpiel = (LigaSpiel)polSpiel;
            dasSpiel.m_HeimTore = ligaSpiel.m_HeimTore;
            dasSpiel.m_GastTore = ligaSpiel.m_AuswTore;
            dasSpiel.istLaenderspiel = false;
            dasSpiel.istPokalspiel = false;
        }
        dasSpiel.StartAuftellungEintragen();
        ClearWechselStatistik();
        GetKarten(dasSpiel);
        dasSpiel.sc_strafe.KartenVergeben();
        int verletzungen = GetVerletzung(dasSpiel);
        Spieler verletzterSpieler = null;
        // Injured players are only placed when the per-foul rolls in GetVerletzung produced at
        // least one injury.
        if (verletzungen > 0)
        {
            dasSpiel.sc_wechsel.VerletzungenVerteilen(ref verletzterSpieler);
        }
        WechselSim(dasSpiel);
        dasSpiel.NotenVergeben(dasSpiel.m_Spielende);
        // Playing time is only closed for Drehbuchspiel matches, for both squads and with the same
        // competition flags.
        if (dasSpiel.m_spielart == Spiel.SpielSimArt.Drehbuchspiel)
        {
            dasSpiel.m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.SpielzeitSpielende(dasSpiel.istPokalspiel, dasSpiel.istLaenderspiel, dasSpiel.derPokalTyp, (PokalSpiel.SpielEnde)dasSpiel.m_Spielende);
            dasSpiel.m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.SpielzeitSpielende(dasSpiel.istPokalspiel, dasSpiel.istLaenderspiel, dasSpiel.derPokalTyp, (PokalSpiel.SpielEnde)dasSpiel.m_Spielende);
        }
        // wertung is false for international matches and for cup types 9 and 19, and it is passed
        // to SpielstatsInNutzer together with the points.
        bool wertung = true;
        if (dasSpiel.istLaenderspiel)
        {
            wertung = false;
        }
        int punkte;
        if (istPokal)
        {
            PokalSpiel aktuellesPokalSpiel = (PokalSpiel)polSpiel;
            if (aktuellesPokalSpiel.pPokal.m_Pokaltyp == 9 || aktuellesPokalSpiel.pPokal.m_Pokaltyp == 19)
            {
                wertung = false;
            }
        }
        punkte = 0;
        // In multiplayer each user is scored from their own side: the home user gets 3, 1 or 0 by
        // the home result and the away user by the away result. Each user then gets their own
        // statistics, match end and stats update before the early return.
        if (Game.istMultiplayerSpiel)
        {
            if (dasSpiel.m_HeimTore > dasSpiel.m_GastTore)
            {
                punkte = 3;
            }
            else if (dasSpiel.m_HeimTore == dasSpiel.m_GastTore)
            {
                punkte = 1;
            }
            Spieler_H.SpielstatsInNutzer(Game.pNutzerHeim.m_NutzerSpieler, Game.pNutzerHeim, istPokal, wertung, punkte);
            Game.pNutzerHeim.m_letztesSpielStatsHeim.FillStatistik(dasSpiel.m_HeimTeam);
            Game.pNutzerHeim.m_letztesSpielStatsGast.FillStatistik(dasSpiel.m_GastTeam);
            Game.pNutzerHeim.MatchEnde(istPokal, dasSpiel.istLaenderspiel);
            Game.pNutzerHeim.UpdateSteamSpielStats();
            punkte = 0;
            if (dasSpiel.m_GastTore > dasSpiel.m_HeimTore)
            {
                punkte = 3;
            }
            else if (dasSpiel.m_GastTore == dasSpiel.m_HeimTore)
            {
                punkte = 1;
            }
            Spieler_H.SpielstatsInNutzer(Game.pNutzerGast.m_NutzerSpieler, Game.pNutzerGast, istPokal, wertung, punkte);
            Game.pNutzerGast.m_letztesSpielStatsHeim.FillStatistik(dasSpiel.m_HeimTeam);
            Game.pNutzerGast.m_letztesSpielStatsGast.FillStatistik(dasSpiel.m_GastTeam);
            Game.pNutzerGast.MatchEnde(istPokal, dasSpiel.istLaenderspiel);
            Game.pNutzerGast.UpdateSteamSpielStats();
            return;
        }
        // In single player, 3 points go only to a win by the user's own club.
        if (dasSpiel.m_HeimTore > dasSpiel.m_GastTore)
        {
            if (dasSpiel.m_HeimTeam.m_MannschaftsID == Game.getcurrentPlayer().m_SpielVerein.m_MannschaftsID)
            {
                punkte = 3;
            }
            else
            {
                punkte = 0;
            }
        }
        else if (dasSpiel.m_HeimTore == dasSpiel.m_GastTore)
        {
            // A draw gives 1 point whoever plays. An away win by a club other than the user's
            // leaves punkte at its initial 0.
            punkte = 1;
        }
        else if (dasSpiel.m_GastTeam.m_MannschaftsID == Game.getcurrentPlayer().m_SpielVerein.m_MannschaftsID)
        {
            punkte = 3;
        }
        Spieler_H.SpielstatsInNutzer(Game.getcurrentPlayer().m_NutzerSpieler, Game.getcurrentPlayer(), istPokal, wertung, punkte);
        Game.getcurrentPlayer().m_letztesSpielStatsHeim.FillStatistik(dasSpiel.m_HeimTeam);
        Game.getcurrentPlayer().m_letztesSpielStatsGast.FillStatistik(dasSpiel.m_GastTeam);
        Game.getcurrentPlayer().MatchEnde(istPokal, dasSpiel.istLaenderspiel);
        Game.getcurrentPlayer().UpdateSteamSpielStats();
    }

    /// <summary>
    /// The bonus comes from the user player's match grade and goals. An integer grade from 1 to 3
    /// gives 2 × (4 − grade), grade 4 gives 0, and grade 5 gives −1 without doubling. Goals outside
    /// shootouts add 2 each, counting at most four goals. Example: grade 2 and 3 goals give 4 + 6 =
    /// 10. Nothing is stored unless the sum is positive.
    /// </summary>
    public static void TrainerAufstellungsbonus(bool National, Nutzer pNutzer)
    {
        int bonus = 0;
        int wert = pNutzer.m_NutzerSpieler.spielStats.GetIntNote();
        if (wert > 0 && wert < 6)
        {
            bonus = 4 - wert;
        }
        if (bonus > 0)
        {
            bonus *= 2;
        }
        wert = pNutzer.m_NutzerSpieler.spielStats.GetToreOhneSO();
        if (wert > 4)
        {
            wert = 4;
        }
        if (wert > 0)
        {
            bonus += wert * 2;
        }
        if (bonus <= 0)
        {
            return;
        }
        // The National flag picks bonus slot 1, and club matches use slot 0.
        if (National)
        {
            pNutzer.m_Sympathie.ChangeAufstellungsbonus(1, bonus);
            // After the change the slot is clamped so the stored bonus does not stay below zero.
            if (pNutzer.m_Sympathie.m_Aufstellungsbonus[1] < 0)
            {
                pNutzer.m_Sympathie.m_Aufstellungsbonus[1] = 0;
            }
        }
        else
        {
            pNutzer.m_Sympathie.ChangeAufstellungsbonus(0, bonus);
            if (pNutzer.m_Sympathie.m_Aufstellungsbonus[0] < 0)
            {
                pNutzer.m_Sympathie.m_Aufstellungsbonus[0] = 0;
            }
        }
    }

    /// <summary>
    /// Returns null when possession is neither home nor away.
    /// </summary>
    public static Verein GetAngriffVerein(MatchEvent currentChance, Spiel dasSpiel)
    {
        if (currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
        {
            return dasSpiel.m_HeimTeam;
        }
        if (currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Gast)
        {
            return dasSpiel.m_GastTeam;
        }
        return null;
    }

    /// <summary>
    /// Works by exclusion: home possession returns the away team, and every other possession value
    /// returns the home team.
    /// </summary>
    public static Verein GetAbwehrVerein(MatchEvent currentChance, Spiel dasSpiel)
    {
        if (currentChance.Ballbesitz != MatchEvent.SpielBallbesitz.Heim)
        {
            return dasSpiel.m_HeimTeam;
        }
        if (currentChance.Ballbesitz != MatchEvent.SpielBallbesitz.Gast)
        {
            return dasSpiel.m_GastTeam;
        }
        return null;
    }

    public static void FillWeitereSimSpielWerte(float HeimStaerke, float AuswStaerke, Verein HVerein, Verein AVerein, int HTore, int ATore, bool Pokal, bool Laenderspiel, int PTyp, MannschaftsTermin dSpiel, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
    {
        int gelbHeim = 0;
        int rotHeim = 0;
        int gelbGast = 0;
        int rotGast = 0;
        int basisHeim = 100;
        int basisGast = 100;
        // Each side's base starts at 100. A side that lost gains 50, both sides gain 50 on a draw,
        // and the weaker side by strength gains another 50. Example: a home win by the stronger
        // home side leaves home at 100 and away at 200.
        if (HTore > ATore)
        {
            basisGast += 50;
        }
        else if (HTore < ATore)
        {
            basisHeim += 50;
        }
        else
        {
            basisGast += 50;
            basisHeim += 50;
        }
        if (HeimStaerke > AuswStaerke)
        {
            basisGast += 50;
        }
        else if (AuswStaerke > HeimStaerke)
        {
            basisHeim += 50;
        }
        // Both bases are rescaled by the yellow-card factor as a percentage, so a factor of 200
        // halves them.
        basisHeim = 100 * basisHeim / SC_SettingSpiel.SimGelbeKarteFaktor;
        basisGast = 100 * basisGast / SC_SettingSpiel.SimGelbeKarteFaktor;
        // The roll is sorted into sixths of the base. With base 120 the step is 20, and a roll of
        // 70 lies above 3 steps but not above 4, giving 3 yellow cards. A roll at or below one
        // step gives none.
        gelbHeim = RandN.GetZufallRange(0, basisHeim);
        int schritt = basisHeim / 6;
        if (gelbHeim >= schritt * 6)
        {
            gelbHeim = 6;
        }
        if (gelbHeim > schritt * 5)
        {
            gelbHeim = 5;
        }
        else if (gelbHeim > schritt * 4)
        {
            gelbHeim = 4;
        }
        else if (gelbHeim > schritt * 3)
        {
            gelbHeim = 3;
        }
        else if (gelbHeim > schritt * 2)
        {
            gelbHeim = 2;
        }
        else if (gelbHeim > schritt)
        {
            gelbHeim = 1;
        }
        else
        {
            gelbHeim = 0;
        }
        gelbGast = RandN.GetZufallRange(0, basisGast);
        schritt = basisGast / 6;
        if (gelbGast >= schritt * 6)
        {
            gelbGast = 6;
        }
        if (gelbGast > schritt * 5)
        {
            gelbGast = 5;
        }
        else if (gelbGast > schritt * 4)
        {
            gelbGast = 4;
        }
        else if (gelbGast > schritt * 3)
        {
            gelbGast = 3;
        }
        else if (gelbGast > schritt * 2)
        {
            gelbGast = 2;
        }
        else if (gelbGast > schritt)
        {
            gelbGast = 1;
        }
        else
        {
            gelbGast = 0;
        }
        // The red roll ranges over 50 plus 3 per yellow card, scaled by 100 / SimRoteKarteFaktor.
        // A red is given when the roll falls below the fixed SimRoteKarteAnzahl, and a second red
        // follows when a percent roll is below SimZweitesRot.
        int rotWurf = 50 + gelbHeim * 3;
        rotWurf = 100 * rotWurf / SC_SettingSpiel.SimRoteKarteFaktor;
        rotWurf = RandN.GetZufallRange(0, rotWurf);
        if (rotWurf < SC_SettingSpiel.SimRoteKarteAnzahl)
        {
            rotHeim = 1;
            if (RandN.GetZufall(100) < SC_SettingSpiel.SimZweitesRot)
            {
                rotHeim = 2;
            }
        }
        rotWurf = 50 + gelbGast * 3;
        rotWurf = 100 * rotWurf / SC_SettingSpiel.SimRoteKarteFaktor;
        rotWurf = RandN.GetZufallRange(0, rotWurf);
        if (rotWurf < SC_SettingSpiel.SimRoteKarteAnzahl)
        {
            rotGast = 1;
            if (RandN.GetZufall(100) < SC_SettingSpiel.SimZweitesRot)
            {
                rotGast = 2;
            }
        }
        // Cards are handed to players only for nonzero counts, with each side's yellows placed
        // before its reds.
        MannschaftsAufstellung mannschaftsAufstellung = HVerein.m_mannschaft.m_mannschaftsAufstellung;
        if (gelbHeim > 0)
        {
            mannschaftsAufstellung.VerteileKarten(gelbHeim, rote: false, Pokal, Laenderspiel, PTyp);
        }
        if (rotHeim > 0)
        {
            mannschaftsAufstellung.VerteileKarten(rotHeim, rote: true, Pokal, Laenderspiel, PTyp);
        }
        MannschaftsAufstellung gastAufstellung = AVerein.m_mannschaft.m_mannschaftsAufstellung;
        if (gelbGast > 0)
        {
            gastAufstellung.VerteileKarten(gelbGast, rote: false, Pokal, Laenderspiel, PTyp);
        }
        if (rotGast > 0)
        {
            gastAufstellung.VerteileKarten(rotGast, rote: true, Pokal, Laenderspiel, PTyp);
        }
        // Injury flags come from GetVerletzungSim, and each flagged side gets exactly one injury
        // placed. Both flags must start at 0, since that method only ever sets them.
        int HeimV = 0;
        int GastV = 0;
        GetVerletzungSim(ref HeimV, ref GastV);
        if (HeimV > 0)
        {
            mannschaftsAufstellung.VerteileVerletzung(Pokal, Laenderspiel, PTyp);
        }
        if (GastV > 0)
        {
            gastAufstellung.VerteileVerletzung(Pokal, Laenderspiel, PTyp);
        }
        // Grades come last, after cards and injuries have been placed on the players.
        SimNotenVergeben(HeimStaerke, AuswStaerke, HVerein, AVerein, HTore, ATore, Pokal, Laenderspiel, PTyp, dSpiel, SpielendeEnum);
    }

    /// <summary>
    /// ergebnis is 1 for a home win, 2 for an away win and 0 for a draw. Each squad member gets
    /// calcNote with 1 if their side won, 2 if it lost, and the default for a draw. Null squad
    /// slots are skipped.
    /// </summary>
    public static void SimNotenVergeben(float HeimStaerke, float AuswStaerke, Verein HVerein, Verein AVerein, int HTore, int ATore, bool istPokalspiel, bool istLaenderspiel, int derPokalTyp, MannschaftsTermin dSpiel, PokalSpiel.SpielEnde Spielende = PokalSpiel.SpielEnde.normal)
    {
        int ergebnis = 0;
        if (HTore > ATore)
        {
            ergebnis = 1;
        }
        else if (ATore > HTore)
        {
            ergebnis = 2;
        }
        float note = 0f;
        foreach (Spieler spieler in HVerein.m_mannschaft.m_Kader)
        {
            if (spieler != null)
            {
                if (ergebnis == 1)
                {
                    note = spieler.spielStats.calcNote((Spiel.Spiellaenge)Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: false, 1);
                }
                else if (ergebnis == 0)
                {
                    note = spieler.spielStats.calcNote((Spiel.Spiellaenge)Spielende, istPokalspiel, istLaenderspiel, derPokalTyp);
                }
                else
                {
                    note = spieler.spielStats.calcNote((Spiel.Spiellaenge)Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: false, 2);
                }
                // Only league matches, or any match in tournament mode, feed the grade into the
                // player's running average.
                if (!istPokalspiel || Game.IstTurnier())
                {
                    spieler.stats.SetNotenschnitt(note);
                }
            }
        }
        foreach (Spieler gastSpieler in AVerein.m_mannschaft.m_Kader)
        {
            if (gastSpieler != null)
            {
                if (ergebnis == 2)
                {
                    note = gastSpieler.spielStats.calcNote((Spiel.Spiellaenge)Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: false, 1);
                }
                else if (ergebnis == 0)
                {
                    note = gastSpieler.spielStats.calcNote((Spiel.Spiellaenge)Spielende, istPokalspiel, istLaenderspiel, derPokalTyp);
                }
                else
                {
                    note = gastSpieler.spielStats.calcNote((Spiel.Spiellaenge)Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: false, 2);
                }
                if (!istPokalspiel || Game.IstTurnier())
                {
                    gastSpieler.stats.SetNotenschnitt(note);
                }
            }
        }
    }

    /// <summary>
    /// Substitution counts follow the score through GetWechsel. The resulting changes are copied
    /// from both match squads into the current player's home and away statistics.
    /// </summary>
    public static void WechselSim(Spiel dSpiel)
    {
        int HeimWechsel = 0;
        int GastWechsel = 0;
        GetWechsel(dSpiel, ref HeimWechsel, ref GastWechsel);
        dSpiel.sc_wechsel.WechselSimulieren(HeimWechsel, GastWechsel);
        Game.getcurrentPlayer().m_letztesSpielStatsHeim.FillWechsel(dSpiel.m_HeimKader);
        Game.getcurrentPlayer().m_letztesSpielStatsGast.FillWechsel(dSpiel.m_GastKader);
    }

    /// <summary>
    /// Each side gets one roll. The home limit is 10000 / SimFoulWert, and the away limit uses 150
    /// % of that value; with SimFoulWert 100 the limits are 100 and 66. A roll at or below
    /// AnteilVerletzung injures. SimFoulWert must not be zero. Returns 1 if either side is injured,
    /// and leaves the ref flags untouched otherwise.
    /// </summary>
    public static int GetVerletzungSim(ref int HeimV, ref int GastV)
    {
        int foulWertHeim = SC_SettingSpiel.SimFoulWert;
        int foulWertGast = 150 * SC_SettingSpiel.SimFoulWert / 100;
        int grenze = 10000 / foulWertHeim;
        int verletzung = 0;
        if (RandN.GetZufall(grenze) <= SC_SettingSpiel.AnteilVerletzung)
        {
            verletzung = 1;
            HeimV = 1;
        }
        if (RandN.GetZufall(10000 / foulWertGast) <= SC_SettingSpiel.AnteilVerletzung)
        {
            verletzung = 1;
            GastV = 1;
        }
        return verletzung;
    }

    /// <summary>
    /// Makes one roll out of 10000 per call, and a roll at or below AnteilVerletzung counts as an
    /// injury. GetVerletzung calls it once per foul.
    /// </summary>
    public static bool ObVerletzt()
    {
        if (RandN.GetZufall(10000) <= SC_SettingSpiel.AnteilVerletzung)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Uses the same roll range and threshold as ObVerletzt, with a fresh roll on each call.
    /// </summary>
    public static bool obSchiriGesehen()
    {
        if (RandN.GetZufall(10000) <= SC_SettingSpiel.AnteilVerletzung)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only foul events can produce this ticker entry, and only when the fresh roll succeeds.
    /// </summary>
    public static bool GetFoulTicker(MatchEvent Drehbuch)
    {
        if (Drehbuch.Art == MatchEvent.SpielEventArt.Foul && obSchiriGesehen())
        {
            return true;
        }
        return false;
    }

    public static bool GetVerletzungTicker(MatchEvent Drehbuch)
    {
        if (Drehbuch.Art == MatchEvent.SpielEventArt.Foul && ObVerletzt())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns false for any event that is not a substitution slot, and also when neither side has
    /// substitutions left. One side with changes left is enough to return true.
    /// </summary>
    public static bool GetWechselslotTicker(Spiel dasSpiel, MatchEvent Drehbuch)
    {
        if (Drehbuch.Art != MatchEvent.SpielEventArt.Wechsel)
        {
            Debug.Log("Das ist kein Wechselslot " + SC_Ablauf.instance.GameTime);
            return false;
        }
        if (!dasSpiel.sc_wechsel.HeimWechselMoeglich() && !dasSpiel.sc_wechsel.GastWechselMoeglich())
        {
            Debug.Log("Wechsel ausgeschopft");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Counts injuries from the fouls of each side, with at most two per side. Fouls made by the
    /// home side injure away players and the reverse. Both sides' injuries make up the return
    /// value.
    /// </summary>
    public static int GetVerletzung(Spiel dasSpiel)
    {
        int foulAnzahl = dasSpiel.sc_strafe.GetFoulAnzahl(Heim: true);
        int foulAnzahl2 = dasSpiel.sc_strafe.GetFoulAnzahl(Heim: false);
        int anzahl = 0;
        // Both counters are reset first, so the result only counts this call. Home fouls raise the
        // away count and away fouls raise the home count.
        dasSpiel.m_VerletzungGast = 0;
        dasSpiel.m_VerletzungHeim = 0;
        for (int i = 0; i < foulAnzahl; i++)
        {
            if (ObVerletzt())
            {
                dasSpiel.m_VerletzungGast++;
                anzahl++;
                // The second injury ends the loop, so a side with many fouls makes no further
                // rolls.
                if (anzahl > 1)
                {
                    break;
                }
            }
        }
        anzahl = 0;
        for (int i = 0; i < foulAnzahl2; i++)
        {
            if (ObVerletzt())
            {
                dasSpiel.m_VerletzungHeim++;
                anzahl++;
                if (anzahl > 1)
                {
                    break;
                }
            }
        }
        return dasSpiel.m_VerletzungHeim + dasSpiel.m_VerletzungGast;
    }

    /// <summary>
    /// Each foul gets one roll out of 1000. A roll at or below RoteKartenPromill gives a red;
    /// otherwise a roll at or below GelbeKartenPromil gives a yellow, so yellows only take the band
    /// above the red limit. All four counts are reset first and written to dasSpiel.
    /// </summary>
    public static void GetKarten(Spiel dasSpiel)
    {
        int foulAnzahl = dasSpiel.sc_strafe.GetFoulAnzahl(Heim: true);
        int foulAnzahl2 = dasSpiel.sc_strafe.GetFoulAnzahl(Heim: false);
        int wurf = 0;
        dasSpiel.m_RotHeim = 0;
        dasSpiel.m_GelbHeim = 0;
        for (int i = 0; i < foulAnzahl; i++)
        {
            wurf = RandN.GetZufall(1000);
            if (wurf <= SC_SettingSpiel.RoteKartenPromill)
            {
                dasSpiel.m_RotHeim++;
            }
            else if (wurf <= SC_SettingSpiel.GelbeKartenPromil)
            {
                dasSpiel.m_GelbHeim++;
            }
        }
        wurf = 0;
        dasSpiel.m_RotGast = 0;
        dasSpiel.m_GelbGast = 0;
        for (int i = 0; i < foulAnzahl2; i++)
        {
            wurf = RandN.GetZufall(1000);
            if (wurf <= SC_SettingSpiel.RoteKartenPromill)
            {
                dasSpiel.m_RotGast++;
            }
            else if (wurf <= SC_SettingSpiel.GelbeKartenPromil)
            {
                dasSpiel.m_GelbGast++;
            }
        }
    }

    /// <summary>
    /// The leading side gets 2 substitutions and the trailing side 3, and a draw gives 2 each.
    /// </summary>
    public static void GetWechsel(Spiel dasSpiel, ref int HeimWechsel, ref int GastWechsel)
    {
        if (dasSpiel.m_HeimTore > dasSpiel.m_GastTore)
        {
            HeimWechsel = 2;
            GastWechsel = 3;
        }
        else if (dasSpiel.m_HeimTore == dasSpiel.m_GastTore)
        {
            HeimWechsel = 2;
            GastWechsel = 2;
        }
        else
        {
            HeimWechsel = 3;
            GastWechsel = 2;
        }
    }

    /// <summary>
    /// Strengths are the squads' average strength, read before either path runs. Any Varriante
    /// other than 1 clears moods, match stats and user bonuses on both teams and runs plain
    /// simulation. Varriante 1 runs the Drehbuch path without that reset.
    /// </summary>
    public static void SpielBerechnen(Verein heimVerein, Verein auswaertsVerein, bool Pokal, MannschaftsTermin Spiel, int Varriante = 0)
    {
        float HeimStaerke = 0f;
        float AuswStaerke = 0f;
        HeimStaerke = heimVerein.m_mannschaft.GetStaerkeDurchschnitt();
        AuswStaerke = auswaertsVerein.m_mannschaft.GetStaerkeDurchschnitt();
        switch (Varriante)
        {
            default:
                heimVerein.m_mannschaft.m_coTrainer.Stimmung = TrainerStimmung.keine;
                auswaertsVerein.m_mannschaft.m_coTrainer.Stimmung = TrainerStimmung.keine;
                heimVerein.m_mannschaft.ResetSpielStats();
                auswaertsVerein.m_mannschaft.ResetSpielStats();
                heimVerein.m_mannschaft.m_coTrainer.NutzerBonus = 0;
                auswaertsVerein.m_mannschaft.m_coTrainer.NutzerBonus = 0;
                BerechneSpielEinfach(istDrehbuch: false, HeimStaerke, AuswStaerke, heimVerein, auswaertsVerein, Pokal, Spiel);
                break;
            case 1:
                BerechneSpielDrehbuch(HeimStaerke, AuswStaerke, heimVerein, auswaertsVerein, Pokal, Spiel);
                break;
        }
    }

    /// <summary>
    /// Writes the played score into the fixture and marks it finished. A league result is entered
    /// right away, but a cup result is only entered while its cup's current round is the group
    /// phase round.
    /// </summary>
    public static void Spiel3DBeenden(Spiel dSpiel, bool Pokal, MannschaftsTermin Spiel)
    {
        if (!Pokal)
        {
            LigaSpiel ligaSpiel = (LigaSpiel)Spiel;
            ligaSpiel.m_ArtEnum = LigaSpiel.Spielart.fertig;
            ligaSpiel.m_Art = 7;
            ligaSpiel.m_AuswTore = dSpiel.m_GastTore;
            ligaSpiel.m_HeimTore = dSpiel.m_HeimTore;
            ligaSpiel.SpielErgebnisEintragen();
            return;
        }
        PokalSpiel pokalSpiel = (PokalSpiel)Spiel;
        pokalSpiel.m_ArtEnum = PokalSpiel.Spielart.fertig;
        pokalSpiel.m_Art = 5;
        pokalSpiel.m_AuswTore = dSpiel.m_GastTore;
        pokalSpiel.m_HeimTore = dSpiel.m_HeimTore;
        if (pokalSpiel.pPokal.GetAktuelleRunde() == pokalSpiel.pPokal.m_Gruppenphase)
        {
            pokalSpiel.SpielErgebnisEintragen(pokalSpiel.pPokal);
        }
    }

    /// <summary>
    /// Runs the same calculation as plain simulation with the Drehbuch flag set. Later, that flag
    /// skips playing-time distribution and the card, injury and grade pass, and the chance counts
    /// come from the running match.
    /// </summary>
    public static void BerechneSpielDrehbuch(float HeimStaerke, float AuswStaerke, Verein heimVerein, Verein auswaertsVerein, bool Pokal, MannschaftsTermin Spiel)
    {
        _ = Game.getcurrentPlayer().m_letztesSpiel;
        BerechneSpielEinfach(istDrehbuch: true, HeimStaerke, AuswStaerke, heimVerein, auswaertsVerein, Pokal, Spiel);
    }

    public static void BerechneSpielEinfach(bool istDrehbuch, float HeimStaerke, float AuswStaerke, Verein heimVerein, Verein auswaertsVerein, bool Pokal, MannschaftsTermin Spiel)
    {
        // Home strength first gains the home fan level as a percentage, and then both sides get a
        // random factor of (85 + roll) / 100. Example: strength 70 with fan level 5 becomes 73.5
        // before the random factor.
        HeimStaerke *= 100 + heimVerein.m_Fans.m_Fanauf;
        HeimStaerke /= 100f;
        HeimStaerke = (85f + RandN.GetZufall(SC_SimulationSetting.ZufallStaerke)) * HeimStaerke / 100f;
        AuswStaerke = (85f + RandN.GetZufall(SC_SimulationSetting.ZufallStaerke)) * AuswStaerke / 100f;
        int UnentschiedenRand = 0;
        int TorDiff = 0;
        GetTorDiff(HeimStaerke, AuswStaerke, out UnentschiedenRand, out TorDiff);
        byte HeimTore = 0;
        byte AuswTore = 0;
        // A gap of 3 points or less is a draw with UnentschiedenRand goals each, and a larger gap
        // gives the stronger side TorDiff extra goals. Exactly equal strengths match no branch and
        // leave the score at 0:0.
        if (HeimStaerke > AuswStaerke && HeimStaerke <= AuswStaerke + 3f)
        {
            HeimTore = (byte)UnentschiedenRand;
            AuswTore = (byte)UnentschiedenRand;
        }
        else if (HeimStaerke > AuswStaerke)
        {
            HeimTore = (byte)(UnentschiedenRand + TorDiff);
            AuswTore = (byte)UnentschiedenRand;
        }
        else if (AuswStaerke > HeimStaerke && AuswStaerke <= HeimStaerke + 3f)
        {
            HeimTore = (byte)UnentschiedenRand;
            AuswTore = (byte)UnentschiedenRand;
        }
        else if (AuswStaerke > HeimStaerke)
        {
            HeimTore = (byte)UnentschiedenRand;
            AuswTore = (byte)(UnentschiedenRand + TorDiff);
        }
        bool istLaenderspiel = false;
        int pokalTyp = 0;
        int VerlSieger = 0;
        PokalSpiel.SpielEnde spielEnde = PokalSpiel.SpielEnde.normal;
        // A cup match may need a decision. When SpielBeendet says the score cannot stand,
        // BerechneVerlEinfach adds goals and sets VerlSieger; otherwise the end type is reset to
        // normal. The final goals are then stored on the fixture.
        if (Pokal)
        {
            PokalSpiel pokalSpiel = (PokalSpiel)Spiel;
            istLaenderspiel = Pokal_H.istLaenderSpiel(pokalSpiel.pPokal);
            pokalTyp = pokalSpiel.pPokal.m_Pokaltyp;
            if (!SpielBeendet(pokalSpiel, HeimTore, AuswTore))
            {
                BerechneVerlEinfach(pokalSpiel, HeimStaerke, AuswStaerke, heimVerein, auswaertsVerein, Pokal, Spiel, ref HeimTore, ref AuswTore, ref VerlSieger);
            }
            else
            {
                pokalSpiel.m_SpielendeEnum = PokalSpiel.SpielEnde.normal;
                pokalSpiel.m_Spielende = 0;
            }
            spielEnde = pokalSpiel.m_SpielendeEnum;
            pokalSpiel.m_HeimTore = HeimTore;
            pokalSpiel.m_AuswTore = AuswTore;
        }
        else
        {
            LigaSpiel ligaSpiel = (LigaSpiel)Spiel;
            ligaSpiel.m_HeimTore = HeimTore;
            ligaSpiel.m_AuswTore = AuswTore;
        }
        // The first argument tells ToreAufSpielerVerteilen how to flag goals: 1 marks the
        // extra-time winner's last goal, 3 and 2 mark the shootout winner's and loser's penalties,
        // and 0 marks none.
        if (spielEnde == PokalSpiel.SpielEnde.Verlaengerung)
        {
            if (VerlSieger == 1)
            {
                ToreAufSpielerVerteilen(1, heimVerein, HeimTore, AuswTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
                ToreAufSpielerVerteilen(0, auswaertsVerein, AuswTore, HeimTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
            }
            else if (VerlSieger == 2)
            {
                ToreAufSpielerVerteilen(0, heimVerein, HeimTore, AuswTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
                ToreAufSpielerVerteilen(1, auswaertsVerein, AuswTore, HeimTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
            }
        }
        else if (spielEnde == PokalSpiel.SpielEnde.Elfmeterschiessen)
        {
            if (VerlSieger == 3)
            {
                ToreAufSpielerVerteilen(3, heimVerein, HeimTore, AuswTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
                ToreAufSpielerVerteilen(2, auswaertsVerein, AuswTore, HeimTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
            }
            else if (VerlSieger == 4)
            {
                ToreAufSpielerVerteilen(2, heimVerein, HeimTore, AuswTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
                ToreAufSpielerVerteilen(3, auswaertsVerein, AuswTore, HeimTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
            }
        }
        else
        {
            ToreAufSpielerVerteilen(0, heimVerein, HeimTore, AuswTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
            ToreAufSpielerVerteilen(0, auswaertsVerein, AuswTore, HeimTore, Pokal, istLaenderspiel, pokalTyp, spielEnde);
        }
        // Chances, shots and keeper stats follow with the final score. Outside Drehbuch mode,
        // cards, injuries and grades follow as well.
        AndereSimSpielwerteFuellen(istDrehbuch, HeimStaerke, AuswStaerke, heimVerein, auswaertsVerein, HeimTore, AuswTore, Pokal, istLaenderspiel, pokalTyp, Spiel, spielEnde);
    }

    public static void SetzteEinsaetze(Spieler pSpieler, bool Pokal, bool Laenderspiel, int PTyp)
    {
        // Computer-controlled players get a random freshness change, and the range is chosen by
        // their fitness training value in three bands below, between and above the two limits.
        // User players always get −5.
        if (!Game.istNutzerSpieler(pSpieler))
        {
            int frische = 0;
            int trainingswert = pSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness);
            if (trainingswert < SC_SettingTraining.kiSpielerFrischePendelGrenze)
            {
                frische = RandN.GetZufallRange(SC_SettingTraining.kiSpielerFrischeAuffuellMin, SC_SettingTraining.kiSpielerFrischeAuffuellMax);
            }
            else if (trainingswert < SC_SettingTraining.kiSpielerFrischeAbzugGrenze)
            {
                frische = RandN.GetZufallRange(SC_SettingTraining.kiSpielerFrischePendelMin, SC_SettingTraining.kiSpielerFrischePendelMax);
            }
            else
            {
                frische = RandN.GetZufallRange(SC_SettingTraining.kiSpielerFrischeAbzugMin, SC_SettingTraining.kiSpielerFrischeAbzugMax);
            }
            pSpieler.SpielWerteventFrische(frische);
        }
        else
        {
            pSpieler.SpielWerteventFrische(-5);
        }
        // Non-international matches of cup type 9 change freshness but add no appearance.
        if (Pokal && !Laenderspiel && PTyp == 9)
        {
            return;
        }
        // Appearances are counted by competition. Internationals, league matches, cup type 1 and
        // cup type 3 each have their own counters and their own career history index, and cup
        // matches of any other type count nothing. The career history is only written when the
        // player belongs to a user.
        if (Laenderspiel)
        {
            pSpieler.stats.m_Laenderspiele++;
            Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(pSpieler);
            if (nutzerFuerSpieler != null)
            {
                nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.spiel(3);
            }
            pSpieler.stats.m_LaenderspieleGes++;
        }
        else if (!Pokal)
        {
            pSpieler.stats.m_EinsaetzeGesamt++;
            pSpieler.stats.m_Einsaetze++;
            Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(pSpieler);
            if (nutzerFuerSpieler != null)
            {
                nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.spiel(0);
            }
        } else if (Pokal && PTyp == 1) {
            pSpieler.stats.m_EinsaetzeEU++;
            pSpieler.stats.m_EinsaetzeEUGes++;
            Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(pSpieler);
            if (nutzerFuerSpieler != null) {
                nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.spiel(2);
            }
        } else if (Pokal && PTyp == 3) {
            pSpieler.stats.m_EinsaetzePokal++;
            pSpieler.stats.m_EinsaetzePokalGes++;
            Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(pSpieler);
            if (nutzerFuerSpieler != null) {
                nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.spiel(1);
            }
        }
    }

    public static void PunkteNatUEFA(Verein HVerein, Verein AVerein, int HTore, int ATore, bool Pokal, bool Laenderspiel, int PTyp)
    {
        // Each club gets the result from its own side: 1 for its win, 2 for its loss and 0 for a
        // draw.
        int ergebnis = 0;
        if (HTore > ATore)
        {
            ergebnis = 1;
        }
        else if (HTore < ATore)
        {
            ergebnis = 2;
        }
        HVerein.NatPunkteVergabe(Pokal, Laenderspiel, PTyp, ergebnis);
        ergebnis = 0;
        if (ATore > HTore)
        {
            ergebnis = 1;
        }
        else if (ATore < HTore)
        {
            ergebnis = 2;
        }
        AVerein.NatPunkteVergabe(Pokal, Laenderspiel, PTyp, ergebnis);
    }

    public static void AndereSimSpielwerteFuellen(bool istDrehbuch, float HeimStaerke, float AuswStaerke, Verein HVerein, Verein AVerein, int HTore, int ATore, bool Pokal, bool Laenderspiel, int PTyp, MannschaftsTermin dSpiel, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
    {
        int chancenHeim = 0;
        int chancenGast = 0;
        int abseitsHeim = 0;
        int abseitsGast = 0;
        int schuesseHeim = 0;
        int schuesseGast = 0;
        // Plain simulation spreads playing time first. Then both squads close the match, and
        // PunkteNatUEFA awards points before any chance statistics are drawn.
        if (!istDrehbuch)
        {
            HVerein.m_mannschaft.m_mannschaftsAufstellung.VerteileEinsatzzeit(Pokal, Laenderspiel, PTyp, SpielendeEnum);
            AVerein.m_mannschaft.m_mannschaftsAufstellung.VerteileEinsatzzeit(Pokal, Laenderspiel, PTyp, SpielendeEnum);
        }
        HVerein.m_mannschaft.SpielBeenden(Pokal, Laenderspiel, PTyp);
        AVerein.m_mannschaft.SpielBeenden(Pokal, Laenderspiel, PTyp);
        PunkteNatUEFA(HVerein, AVerein, HTore, ATore, Pokal, Laenderspiel, PTyp);
        if (Pokal)
        {
            PokalSpiel pokalSpiel = (PokalSpiel)dSpiel;
        }
        else
        {
            LigaSpiel ligaSpiel = (LigaSpiel)dSpiel;
        }
        // The incoming strengths get another random factor and GetTorDiff is rolled again, so the
        // chance counts come from a fresh draw and not from the goals. The winning side gains the
        // margin, and both counts are scaled by Chancen_ohneTorProzent percent. Example: 2 each
        // plus 2 for the winner at 50 % gives 2 and 1.
        HeimStaerke = (85f + RandN.GetZufall(SC_SimulationSetting.ZufallStaerke)) * HeimStaerke / 100f;
        AuswStaerke = (85f + RandN.GetZufall(SC_SimulationSetting.ZufallStaerke)) * AuswStaerke / 100f;
        int unentschiedenRand = 0;
        int torDiff = 0;
        GetTorDiff(HeimStaerke, AuswStaerke, out unentschiedenRand, out torDiff);
        chancenHeim = unentschiedenRand;
        chancenGast = unentschiedenRand;
        if (HTore > ATore)
        {
            chancenHeim += torDiff;
        }
        else if (HTore < ATore)
        {
            chancenGast += torDiff;
        }
        chancenHeim = SC_SimulationSetting.Chancen_ohneTorProzent * chancenHeim / 100;
        chancenGast = SC_SimulationSetting.Chancen_ohneTorProzent * chancenGast / 100;
        // In Drehbuch mode the counts are replaced by the live match's chances minus goals, read
        // from SC_Ablauf.instance.
        if (istDrehbuch)
        {
            chancenHeim = SC_Ablauf.instance.dasSpiel.m_HeimChancen - HTore;
            chancenGast = SC_Ablauf.instance.dasSpiel.m_GastChancen - ATore;
        }
        // One roll per chance decides both offside and shot on target, so a low roll can count as
        // both.
        for (int i = 0; i < chancenHeim; i++)
        {
            int zufall = RandN.GetZufall(100);
            if (zufall < SC_SimulationSetting.Abseitsanzahl)
            {
                abseitsHeim++;
            }
            if (zufall < SC_SimulationSetting.Torschusssanzahl)
            {
                schuesseHeim++;
            }
        }
        for (int i = 0; i < chancenGast; i++)
        {
            int zufall = RandN.GetZufall(100);
            if (zufall < SC_SimulationSetting.Abseitsanzahl)
            {
                abseitsGast++;
            }
            if (zufall < SC_SimulationSetting.Torschusssanzahl)
            {
                schuesseGast++;
            }
        }
        MannschaftsAufstellung mannschaftsAufstellung = HVerein.m_mannschaft.m_mannschaftsAufstellung;
        for (int i = 0; i < abseitsHeim; i++)
        {
            mannschaftsAufstellung.VerteileAbseits(Pokal, Laenderspiel, PTyp);
        }
        for (int i = 0; i < schuesseHeim; i++)
        {
            mannschaftsAufstellung.VerteileTorschuesse(Pokal, Laenderspiel, PTyp);
        }
        for (int j = 0; j < chancenHeim; j++)
        {
            mannschaftsAufstellung.VerteileChancen(Pokal, Laenderspiel, PTyp);
        }
        MannschaftsAufstellung gastAufstellung = AVerein.m_mannschaft.m_mannschaftsAufstellung;
        for (int i = 0; i < abseitsGast; i++)
        {
            gastAufstellung.VerteileAbseits(Pokal, Laenderspiel, PTyp);
        }
        for (int i = 0; i < schuesseGast; i++)
        {
            gastAufstellung.VerteileTorschuesse(Pokal, Laenderspiel, PTyp);
        }
        for (int j = 0; j < chancenGast; j++)
        {
            gastAufstellung.VerteileChancen(Pokal, Laenderspiel, PTyp);
        }
        // Each goal is booked as conceded by the opposing keeper, and each shot on target by the
        // other side is booked as a save.
        for (int k = 0; k < HTore; k++)
        {
            gastAufstellung.VerteileTorwartStats(Pokal, Laenderspiel, PTyp, Parade: false);
        }
        for (int k = 0; k < ATore; k++)
        {
            mannschaftsAufstellung.VerteileTorwartStats(Pokal, Laenderspiel, PTyp, Parade: false);
        }
        for (int k = 0; k < schuesseGast; k++)
        {
            mannschaftsAufstellung.VerteileTorwartStats(Pokal, Laenderspiel, PTyp, Parade: true);
        }
        for (int k = 0; k < schuesseHeim; k++)
        {
            gastAufstellung.VerteileTorwartStats(Pokal, Laenderspiel, PTyp, Parade: true);
        }
        // Cards, injuries and grades are only rolled here for plain simulation.
        if (!istDrehbuch)
        {
            FillWeitereSimSpielWerte(HeimStaerke, AuswStaerke, HVerein, AVerein, HTore, ATore, Pokal, Laenderspiel, PTyp, dSpiel, SpielendeEnum);
        }
    }

    /// <summary>
    /// Returns true when the score may stand. Last rounds, rounds where istPokalRunde holds, and
    /// cup types 9 and 19 always stand. Single-leg ties and finals only fail on a draw.
    /// </summary>
    public static bool SpielBeendet(PokalSpiel dPokalSpiel, byte HeimTore, byte AuswTore)
    {
        if (dPokalSpiel.pPokal.istLetztePokalRunde(dPokalSpiel.m_Spieltag))
        {
            return true;
        }
        if (dPokalSpiel.pPokal.istPokalRunde(dPokalSpiel.m_Spieltag))
        {
            return true;
        }
        if (dPokalSpiel.pPokal.m_Pokaltyp == 9 || dPokalSpiel.pPokal.m_Pokaltyp == 19)
        {
            return true;
        }
        if (dPokalSpiel.pPokal.m_Spielegg == 1 || dPokalSpiel.pPokal.IstEinEndspiel(dPokalSpiel.pPokal.GetAktuelleRunde()))
        {
            if (HeimTore == AuswTore)
            {
                return false;
            }
        }
        else if (dPokalSpiel.pPokal.m_Spielegg > 1)
        {
            // Multi-leg ties store this score for a moment so that the round points include it,
            // and on the last matchday a tie without a round winner fails. The fixture's goals are
            // reset to 0 either way, and the caller stores the final score afterwards.
            dPokalSpiel.m_HeimTore = HeimTore;
            dPokalSpiel.m_AuswTore = AuswTore;
            if (dPokalSpiel.pPokal.obLetzterSpieltag(dPokalSpiel.pPokal.GetAktuelleRunde()))
            {
                dPokalSpiel.pPokal.VerteileRundenPunkte(dPokalSpiel.pPokal.GetAktuelleRunde());
                if (dPokalSpiel.pPokal.m_RundenTeilnehmer[dPokalSpiel.pPokal.GetAktuelleRunde() - 1].GetkeinRundenSiegerVorhaden(dPokalSpiel))
                {
                    dPokalSpiel.m_HeimTore = 0;
                    dPokalSpiel.m_AuswTore = 0;
                    return false;
                }
            }
            dPokalSpiel.m_HeimTore = 0;
            dPokalSpiel.m_AuswTore = 0;
        }
        return true;
    }

    public static int GetGruppenSieger(PokalSpiel dPokalSpiel)
    {
        return 0;
    }

    public static int GetSpielrundenSieger(PokalSpiel dPokalSpiel)
    {
        // Returns 1 for a home winner, 2 for an away winner, and 0 when the tie is level or not
        // yet decided. Cup types 9 and 19, single-leg ties and finals are judged on this match's
        // score alone.
        int spieltag = dPokalSpiel.m_Spieltag;
        int rundevomSpieltag = dPokalSpiel.pPokal.GetRundevomSpieltag(spieltag);
        if (dPokalSpiel.pPokal.m_Pokaltyp == 19 || dPokalSpiel.pPokal.m_Pokaltyp == 9)
        {
            if (dPokalSpiel.m_HeimTore > dPokalSpiel.m_AuswTore)
            {
                return 1;
            }
            if (dPokalSpiel.m_HeimTore < dPokalSpiel.m_AuswTore)
            {
                return 2;
            }
            return 0;
        }
        if (dPokalSpiel.pPokal.m_Gruppenphase > 0 && dPokalSpiel.pPokal.m_Gruppenphase == rundevomSpieltag)
        {
            // In the group phase round, a winner is only asked for once the round is over.
            if (dPokalSpiel.pPokal.obRundevorbei(spieltag, rundevomSpieltag))
            {
                return GetGruppenSieger(dPokalSpiel);
            }
            return 0;
        }
        else if (dPokalSpiel.pPokal.m_Spielegg == 1 || dPokalSpiel.pPokal.IstEinEndspiel(rundevomSpieltag))
        {
            if (dPokalSpiel.m_HeimTore > dPokalSpiel.m_AuswTore)
            {
                return 1;
            }
            if (dPokalSpiel.m_HeimTore < dPokalSpiel.m_AuswTore)
            {
                return 2;
            }
            return 0;
        }
        if (dPokalSpiel.pPokal.m_Spielegg > 1 && dPokalSpiel.pPokal.obRundevorbei(spieltag, rundevomSpieltag))
        {
            // Multi-leg ties are judged on the finished round. Round points are spread first, then
            // the participants of that round report the winning side. Rounds are counted from 1,
            // so the array index is one less. Any other reported value gives 0.
            dPokalSpiel.pPokal.VerteileRundenPunkte(rundevomSpieltag);
            switch (dPokalSpiel.pPokal.m_RundenTeilnehmer[rundevomSpieltag - 1].GetkeinRundenSiegerHeimAusw(dPokalSpiel))
            {
                case 1:
                    return 1;
                case 2:
                    return 2;
            }
        }
        return 0;
    }

    public static void BerechneVerlEinfach(PokalSpiel dPokalSpiel, float HeimStaerke, float AuswStaerke, Verein heimVerein, Verein auswaertsVerein, bool Pokal, MannschaftsTermin Spiel, ref byte HeimTore, ref byte AuswTore, ref int VerlSieger)
    {
        dPokalSpiel.m_SpielendeEnum = PokalSpiel.SpielEnde.Verlaengerung;
        dPokalSpiel.m_Spielende = 1;
        // One roll out of 100 decides the outcome. Below 20 the match goes to a shootout, below 75
        // the home side wins extra time by one goal, and otherwise the away side does. VerlSieger
        // becomes 1 or 2 here, or 3 or 4 from the shootout.
        int zufall = RandN.GetZufall(100);
        if (zufall < 20)
        {
            BerechneElferschiesssenEinfach(dPokalSpiel, HeimStaerke, AuswStaerke, heimVerein, auswaertsVerein, Pokal, Spiel, ref HeimTore, ref AuswTore, ref VerlSieger);
        }
        else if (zufall < 75)
        {
            VerlSieger = 1;
            HeimTore = (byte)(HeimTore + 1);
            dPokalSpiel.m_SpielendeEnum = PokalSpiel.SpielEnde.Verlaengerung;
            dPokalSpiel.m_Spielende = 1;
        }
        else
        {
            VerlSieger = 2;
            AuswTore = (byte)(AuswTore + 1);
            dPokalSpiel.m_SpielendeEnum = PokalSpiel.SpielEnde.Verlaengerung;
            dPokalSpiel.m_Spielende = 1;
        }
    }

    public static void BerechneElferschiesssenEinfach(PokalSpiel dPokalSpiel, float HeimStaerke, float AuswStaerke, Verein heimVerein, Verein auswaertsVerein, bool Pokal, MannschaftsTermin Spiel, ref byte HeimTore, ref byte AuswTore, ref int VerlSieger)
    {
        dPokalSpiel.m_SpielendeEnum = PokalSpiel.SpielEnde.Elfmeterschiessen;
        dPokalSpiel.m_Spielende = 2;
        // Below 60 out of 100 the home side wins 4:3 on penalties, and otherwise the away side
        // does. The penalties are added to the drawn score, so a 1:1 becomes 5:4 for the winner.
        if (RandN.GetZufall(100) < 60)
        {
            VerlSieger = 3;
            HeimTore = (byte)(HeimTore + 4);
            AuswTore = (byte)(AuswTore + 3);
        }
        else
        {
            VerlSieger = 4;
            HeimTore = (byte)(HeimTore + 3);
            AuswTore = (byte)(AuswTore + 4);
        }
    }

    public static void ToreAufSpielerVerteilen(int Sondertor, Verein dVerein, int Tore, int Gegentore, bool Pokal, bool Laenderspiel, int PTyp, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
    {
        // Resets the team's match stats, then credits each of the Tore goals to a player through
        // the lineup. With Sondertor 1 in extra time, the last goal gets flag 1. In a shootout,
        // the final 3 goals (Sondertor 2) or 4 goals (Sondertor 3) get flag 2; these are the
        // penalties added by BerechneElferschiesssenEinfach. Example: 5 goals with Sondertor 3
        // flag indices 1 to 4, and index 0 stays a normal goal.
        MannschaftsAufstellung mannschaftsAufstellung = dVerein.m_mannschaft.m_mannschaftsAufstellung;
        dVerein.m_mannschaft.ResetSpielStats();
        Spieler spieler = null;
        for (int i = 0; i < Tore; i++)
        {
            if (Sondertor == 1 && SpielendeEnum == PokalSpiel.SpielEnde.Verlaengerung && i == Tore - 1)
            {
                spieler = mannschaftsAufstellung.VerteileTore(Pokal, Laenderspiel, PTyp, SpielendeEnum, 1);
            }
            else if (SpielendeEnum == PokalSpiel.SpielEnde.Elfmeterschiessen)
            {
                if (Sondertor == 2)
                {
                    if (i >= Tore - 3)
                    {
                        spieler = mannschaftsAufstellung.VerteileTore(Pokal, Laenderspiel, PTyp, SpielendeEnum, 2);
                    }
                    else
                    {
                        spieler = mannschaftsAufstellung.VerteileTore(Pokal, Laenderspiel, PTyp, SpielendeEnum);
                    }
                }
                else if (Sondertor == 3)
                {
                    if (i >= Tore - 4)
                    {
                        spieler = mannschaftsAufstellung.VerteileTore(Pokal, Laenderspiel, PTyp, SpielendeEnum, 2);
                    }
                    else
                    {
                        spieler = mannschaftsAufstellung.VerteileTore(Pokal, Laenderspiel, PTyp, SpielendeEnum);
                    }
                }
            }
            else
            {
                spieler = mannschaftsAufstellung.VerteileTore(Pokal, Laenderspiel, PTyp, SpielendeEnum);
            }
        }
    }

    private static void GetTorDiff(float HeimStaerke, float AuswStaerke, out int UnentschiedenRand, out int TorDiff)
    {
        // UnentschiedenRand is the base score both sides share, and TorDiff is the winner's
        // margin, starting at 1 plus a roll. A strength gap above 15 adds one more roll, and a gap
        // above 30 adds another.
        UnentschiedenRand = RandN.GetZufall(3);
        TorDiff = 1 + RandN.GetZufall(2);
        int differenz = (int)Math.Abs(HeimStaerke - AuswStaerke);
        if (differenz > 15)
        {
            TorDiff += RandN.GetZufall(2);
        }
        if (differenz > 30)
        {
            TorDiff += RandN.GetZufall(2);
        }
    }

    public static string GetChanceArtStringUebersetzt(string Typ)
    {
        // Maps the lowercase chance codes to localized text, with some codes sharing one text. Any
        // other code returns an empty string.
        string result = "";
        if (Typ == "elfmeter" || Typ == "elfmeterso")
        {
            result = Sprache.Text(77);
        }
        else if (Typ == "freistoss")
        {
            result = Sprache.Text(1068);
        }
        else if (Typ == "eckball" || Typ == "eckballk")
        {
            result = Sprache.Text(1052);
        }
        else if (Typ == "torschuss")
        {
            result = Sprache.Text(1069);
        }
        else if (Typ == "zweikampf")
        {
            result = Sprache.Text(1070);
        }
        else if (Typ == "steilpass")
        {
            result = Sprache.Text(1356);
        }
        else if (Typ == "pass")
        {
            result = Sprache.Text(1059);
        }
        return result;
    }

    public static string GetChanceArtStringUebersetzt(MatchEvent.SpielEventArt Art)
    {
        // Does the same lookup for the enum. Nichts and any kind not listed return an empty
        // string, and no case maps to the pass text that the string version has.
        string result = "";
        switch (Art)
        {
            case MatchEvent.SpielEventArt.Elfmeter:
            case MatchEvent.SpielEventArt.ElfmeterSO:
                result = Sprache.Text(77);
                break;
            case MatchEvent.SpielEventArt.Ecke:
            case MatchEvent.SpielEventArt.EckeKopf:
                result = Sprache.Text(1052);
                break;
            case MatchEvent.SpielEventArt.Freistoss:
                result = Sprache.Text(1068);
                break;
            case MatchEvent.SpielEventArt.Torschuss:
                result = Sprache.Text(1069);
                break;
            case MatchEvent.SpielEventArt.Zweikampf:
                result = Sprache.Text(1070);
                break;
            case MatchEvent.SpielEventArt.Steilpass:
                result = Sprache.Text(1356);
                break;
            case MatchEvent.SpielEventArt.Nichts:
                break;
        }
        return result;
    }
}
