/*
 * Runs substitutions for both sides of one match. It counts how many changes each side has used
 * against the match's limit, picks who comes off and who goes on, and writes each change into both
 * players' match stats and into the line-up. Three paths share one core. Simulated matches send
 * the best bench players on for a starter in a matching position, at a minute derived from the
 * score. The live ticker proposes changes by comparing position strength with a time-scaled bonus.
 * Injuries replace a randomly picked field player. Every path that carries out a change ends in
 * WechselVersuch, and SpielAnlegen resets the counters before a new match.
 */
using System.Collections.Generic;
using UnityEngine;

public class SC_SpielWechsel
{
    /// <summary>
    /// Match whose change limit m_AuswechselMoeglichkeiten, squads, teams and score all checks here
    /// read.
    /// </summary>
    Spiel dSpiel;
    /// <summary>
    /// Changes already made by the home side; WechselVersuch raises it before booking a change and
    /// lowers it again if the booking is refused.
    /// </summary>
    int currentHeimWechsel;
    /// <summary>
    /// Same counter for the away side, kept in step by the away branch of WechselVersuch.
    /// </summary>
    int currentAuswWechsel;

    /// <summary>
    /// Both sides start with no changes used.
    /// </summary>
    public SC_SpielWechsel(Spiel pSpiel)
    {
        dSpiel = pSpiel;
        currentHeimWechsel=0;
        currentAuswWechsel=0;
    }

    /// <summary>
    /// Resets both counters so a reused instance starts a new match with the full allowance.
    /// </summary>
    public void SpielAnlegen()
    {
        currentHeimWechsel = 0;
        currentAuswWechsel = 0;
    }

    /// <summary>
    /// Marks the event as a substitution opportunity when the minute equals one of the four slot
    /// minutes from GetWechselSlotMinute, and reports whether it did. For any other minute the
    /// event is left untouched. Example with a setting of 100: minutes 51, 66, 80 and 90 return
    /// true, while 52 returns false.
    /// </summary>
    public bool WechselSlotEintragen(MatchEvent Event, int Zeit)
    {
        if (Zeit == GetWechselSlotMinute(0))
        {
            Event.Event = MatchEvent.SpielEvent.WechselMoeglichkeit;
            Event.Art = MatchEvent.SpielEventArt.Wechsel;
            return true;
        }
        if (Zeit == GetWechselSlotMinute(1))
        {
            Event.Event = MatchEvent.SpielEvent.WechselMoeglichkeit;
            Event.Art = MatchEvent.SpielEventArt.Wechsel;
            return true;
        }
        if (Zeit == GetWechselSlotMinute(2))
        {
            Event.Event = MatchEvent.SpielEvent.WechselMoeglichkeit;
            Event.Art = MatchEvent.SpielEventArt.Wechsel;
            return true;
        }
        if (Zeit == GetWechselSlotMinute(3))
        {
            Event.Event = MatchEvent.SpielEvent.WechselMoeglichkeit;
            Event.Art = MatchEvent.SpielEventArt.Wechsel;
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when the truncated game time lies 5 to 7 minutes after any of the four slots. The
    /// strict bounds exclude a gap of exactly 4 or 8. Example with slot 0 at minute 46: 51.9
    /// becomes 51, a gap of 5, so true; 53.2 gives 7, true; 54.0 gives 8, false.
    /// </summary>
    public bool WechselSlotHinzu(float Spielzeit)
    {
        // The cast drops the fraction, so every point inside a game minute counts as that minute.
        int sp = (int)Spielzeit;
        int d0 = sp - GetWechselSlotMinute(0);
        if (d0 > 4 && d0 < 8)
            return true;

        d0 = sp - GetWechselSlotMinute(1);
        if (d0 > 4 && d0 < 8)
            return true;

        d0 = sp - GetWechselSlotMinute(2);
        if (d0 > 4 && d0 < 8)
            return true;

        d0 = sp - GetWechselSlotMinute(3);
        if (d0 > 4 && d0 < 8)
            return true;

        return false;
    }

    /// <summary>
    /// Maps slots 0 to 3 to minutes derived from SC_SettingSpiel.MaxDrebuchEintraege with integer
    /// division; any other slot number returns 0. With a setting of 100: slot 0 is 1+50=51, slot 1
    /// is 100/3*2=33*2=66, slot 2 is 100-20=80 and slot 3 is 100-10=90.
    /// </summary>
    public int GetWechselSlotMinute(int Slotnr)
    {
        int c0 = 0;
        if (Slotnr == 3)
        {
            c0 = SC_SettingSpiel.MaxDrebuchEintraege - SC_SettingSpiel.MaxDrebuchEintraege/10;
        }
        else if (Slotnr==2)
        { //80
            c0 = SC_SettingSpiel.MaxDrebuchEintraege - SC_SettingSpiel.MaxDrebuchEintraege / 5;
        }
        else if (Slotnr == 1)
        {//60
            // The division runs before the multiplication, so the remainder of the third is lost
            // first, as in 100 giving 66 rather than 67.
            c0 = SC_SettingSpiel.MaxDrebuchEintraege/3*2;
        }
        else if (Slotnr == 0)
        {//46
            c0 =1+ SC_SettingSpiel.MaxDrebuchEintraege / 2;
        }

        return c0;
    }


    /// <summary>
    /// True while the home side has used fewer changes than the match allows; a limit of zero or
    /// below makes it false from the start.
    /// </summary>
    public bool HeimWechselMoeglich()
    {
        if (currentHeimWechsel < dSpiel.m_AuswechselMoeglichkeiten)
            return true;

        return false;
    }

    /// <summary>
    /// Away counterpart of HeimWechselMoeglich, compared against the same match limit.
    /// </summary>
    public bool GastWechselMoeglich()
    {
        if (currentAuswWechsel < dSpiel.m_AuswechselMoeglichkeiten)
            return true;

        return false;
    }

    /// <summary>
    /// Replaces the given player with the best bench player for his field position at the given
    /// minute. Only if that change went through is he marked injured and the injury counted in his
    /// match stats. ReinSpieler receives the chosen bench player even when the change fails, and
    /// may then be null.
    /// </summary>
    public void WechselSpielerFinden(List<Spieler> dSpielerkader, bool Heim, Spieler VSpieler, ref Spieler ReinSpieler, int Minute)
    {
        if (VWechsel(dSpielerkader, Heim, VSpieler, ref ReinSpieler, Minute)) {
            VSpieler.Verletzung();
            VSpieler.spielStats.AddVerletzung();
        }
        else
        {
            Debug.Log("Wechsel gescheitert");
        }
    }

    /// <summary>
    /// Picks verlAnzahl injured players. It draws a position number with RandN.GetZufallRange(1,
    /// 11) and scans the squad for an active player there, meaning one on the pitch or brought on,
    /// with no card or only a yellow one. Each candidate is replaced through VWechsel. Only a
    /// successful change marks the injury, stores the player in VSpieler and lowers the outstanding
    /// count. c0 counts every squad entry visited across all passes: above 10 the position match is
    /// waived, and above 100 the search gives up.
    /// </summary>
    private void VerletzungSpielerFinden(List<Spieler> dSpielerkader, int verlAnzahl, bool Heim,ref Spieler VSpieler, ref Spieler ReinSpieler, int Minute,bool Zufall)
    {
        int AusstehendeWechsel=verlAnzahl;
        int c0 = 0;
        while (AusstehendeWechsel > 0)
        {
            // Drawn anew on each pass over the squad, so a pass that finds nobody retries with
            // another position.
            int w0 = RandN.GetZufallRange(1, 11); //Positionsnr Spieler;
            foreach (Spieler s0 in dSpielerkader)
            {
                if (s0 != null && s0.m_HauptPosition != 0)
                {
                    if (w0 == (int)s0.spielStats.m_FeldPosition || c0 > 10)
                    {
                        if (s0.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || s0.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt)
                        {
                            if(s0.spielStats.m_Strafe== Enums.Strafe.keine || s0.spielStats.m_Strafe== Enums.Strafe.gelb)
                            if (AusstehendeWechsel > 0)
                            {
                                // With Zufall set, each change gets its own random minute instead
                                // of the passed one, which VerletzungenVerteilen relies on for
                                // injuries in a simulated match.
                                if (Zufall)
                                    Minute = RandN.GetZufallRange(10, 90);

                                if(VWechsel(dSpielerkader,Heim, s0, ref ReinSpieler, Minute))
                                {
                                    s0.Verletzung();
                                    s0.spielStats.AddVerletzung();
                                    VSpieler = s0;
                                    AusstehendeWechsel--;
                                }
                                else
                                {
                                    Debug.Log("Wechsel gescheitert");
                                }
 
                                // Stops the scan once the required count is reached, so no further
                                // player on the same pass is injured.
                                if (AusstehendeWechsel == 0)
                                    break;
                            }
                        }
                    }
                }
                c0++;
                if(c0>100)
                {
                    Deb.Log("Fehler kein Verletzungsspieler gefunden");
                    return;
                }
            }

        }
    }
    /// <summary>
    /// Simulated changes for both sides. Each side's outstanding count is set to the requested
    /// number and worked down by WechselSpielerFinden, and the outer loop stops as soon as the
    /// count has reached zero. A requested number of zero skips that side.
    /// </summary>
    public void WechselSimulieren(int AnzahlHeim,int AnzahlGast)
    {
        int AusstehendeWechsel = 0;
        for (int i = 0; i < AnzahlHeim; i++)
        {
            AusstehendeWechsel = AnzahlHeim;
            WechselSpielerFinden(true, AnzahlHeim, dSpiel.m_HeimKader,ref AusstehendeWechsel);
            if(AusstehendeWechsel <=0)
                break;
        }

        for (int i = 0; i < AnzahlGast; i++)
        {
            AusstehendeWechsel = AnzahlGast;
            WechselSpielerFinden(false, AnzahlGast, dSpiel.m_GastKader,ref AusstehendeWechsel);
            if (AusstehendeWechsel <= 0)
                break;
        }

    }

    /// <summary>
    /// Ticker entry for one side. It refuses at once when that side's allowance is used up;
    /// otherwise it collects proposed pairs into the two lists and executes them. The lists are
    /// filled in matching order, so entry i of RausSpieler goes off for entry i of ReinSpieler. The
    /// result is true when at least one pair was carried out.
    /// </summary>
    public bool WechselTicker(bool Heim, ref List<Spieler> RausSpieler, ref List<Spieler> ReinSpieler,int Minute,Verein dVerein)
    {
        if (Heim)
        {
            if (!HeimWechselMoeglich())
            {
                Debug.Log("Wechselkontigent Heim ausgeschopft");
                return false;
            }
        }
        else
        {
            if(!GastWechselMoeglich())
            {
                Debug.Log("Wechselkontigent Gasts ausgeschopft");
                return false;
            }
        }

        // Proposals are only collected here; the counter is not touched until ExecuteWechsel books
        // each pair, so a proposal can still be refused there.
        TickerWechselSpielerFinden(Heim, ref RausSpieler, ref ReinSpieler, Minute,dVerein);

        return ExecuteWechsel(Heim,ref RausSpieler, ref ReinSpieler, Minute,dVerein);
    }

    /// <summary>
    /// Tries every pair in turn. Once one pair has succeeded, later results no longer change the
    /// return value, so true means at least one change and false means none. The -1 counts matter
    /// only for a negative Minute, for which GetWechselTime then returns 0.
    /// </summary>
    bool ExecuteWechsel(bool Heim, ref List<Spieler> RausSpieler, ref List<Spieler> ReinSpieler, int Minute, Verein dVerein)
    {
        bool c0 = false;
        // Expects ReinSpieler to hold at least as many entries as RausSpieler, since both are read
        // with the same index.
        for (int i = 0; i < RausSpieler.Count; i++)
        {
            if (Heim)
            {
                if (!c0)
                {
                    c0 = WechselVersuch(Heim, dSpiel.m_HeimKader, ReinSpieler[i], -1, -1, RausSpieler[i], Minute);
                }
                else
                {
                    WechselVersuch(Heim, dSpiel.m_HeimKader, ReinSpieler[i], -1, -1, RausSpieler[i],Minute);
                }
            }
            else
            {
                if (!c0)
                {
                    c0 = WechselVersuch(Heim, dSpiel.m_GastKader, ReinSpieler[i], -1, -1, RausSpieler[i], Minute);
                }
                else
                {
                    WechselVersuch(Heim, dSpiel.m_GastKader, ReinSpieler[i], -1, -1, RausSpieler[i], Minute);
                }
            }
        }
        return c0;
    }

    /// <summary>
    /// Determines whose wishes count: in a single-player game only the current player, in
    /// multiplayer the users of both clubs. The user's own change request is checked first, so it
    /// is listed ahead of the general strength-based changes.
    /// </summary>
    void TickerWechselSpielerFinden(bool Heim, ref List<Spieler> RausSpieler, ref List<Spieler> ReinSpieler, int Minute, Verein dVerein)
    {
        Nutzer c0 = null;
        Nutzer c1 = null;
        if (!Game.istMultiplayerSpiel)
        {
            c0 = Game.getcurrentPlayer();
            c1 = null;
        }
        else
        {
            c0 = dSpiel.m_HeimTeam.VereinNutzer();
            c1 = dSpiel.m_GastTeam.VereinNutzer();
        }

        PruefeAngezeigtenWechsel(Heim, ref RausSpieler, ref ReinSpieler,  Minute, c0, c1, dVerein);
        PruefeAllgemeinerTickerWechsel(Heim, ref RausSpieler, ref ReinSpieler, Minute, c0, c1, dVerein);
    }

    /// <summary>
    /// Proposes one general change. If that one was accepted and the side still has allowance, it
    /// proposes a second one that excludes the players already listed.
    /// </summary>
    void PruefeAllgemeinerTickerWechsel(bool Heim, ref List<Spieler> RausSpieler, ref List<Spieler> ReinSpieler, int Minute, Nutzer pNutzer, Nutzer pNutzer2, Verein dVerein)
    {
        Nutzer c0 = null;
        bool isHeim = false;
        c0 = dSpiel.GetRelevantenNutzer(Heim, pNutzer, pNutzer2,dVerein, ref isHeim);

        if (AllgemeinerWechsel(0, Heim, ref RausSpieler, ref ReinSpieler, Minute, c0, dVerein))
        {
            if (Heim && HeimWechselMoeglich())
            {
                AllgemeinerWechsel(1, Heim, ref RausSpieler, ref ReinSpieler, Minute, pNutzer, dVerein);
            }
            else if (!Heim && GastWechselMoeglich())
            {
                AllgemeinerWechsel(1, Heim, ref RausSpieler, ref ReinSpieler, Minute, pNutzer, dVerein);
            }
        }
    }
    /// <summary>
    /// Suggests one change by comparing the weakest field player with the best bench player for his
    /// field position. An nr above zero uses the variants that skip players already in the lists,
    /// so a second call cannot repeat a pair. The bench player's strength is scaled by a time bonus
    /// and must reach 100 times the starter's strength; only then are both appended and true
    /// returned. Example with a bonus of 110: a starter of 60 needs 6000, so 55 gives 6050 and
    /// qualifies, while 54 gives 5940 and does not.
    /// </summary>
    bool AllgemeinerWechsel(int nr, bool Heim, ref List<Spieler> RausSpieler, ref List<Spieler> ReinSpieler, int Minute, Nutzer RNutzer, Verein dVerein)
    {
        Spieler c0 = null;
        Spieler c1 = null;
        if (nr > 0)
        {
            c0 = dVerein.m_mannschaft.m_mannschaftsAufstellung.GetSchlechtestenFeldspielerAusser(false, RNutzer,RausSpieler, Minute);
        }
        else
        {
            c0 = dVerein.m_mannschaft.m_mannschaftsAufstellung.GetSchlechtestenFeldspieler(false, RNutzer, Minute);
        }
        if (c0 == null)
        {
            Debug.Log(Minute + " kein Auswechselspieler "+ dVerein.m_Name);//case 18934
            return false;
        }
        if (nr > 0)
        {
            c1 = dVerein.m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieleraufPosAusser(c0.spielStats.m_FeldPosition,RNutzer, ReinSpieler);
        }
        else
        {
            c1 = dVerein.m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieleraufPos(c0.spielStats.m_FeldPosition,RNutzer);
        }
        if (c1 == null)
        {
            Debug.Log(Minute + " kein Einwechselspieler " + dVerein.m_Name);
            return false;
        }
        bool d0 = false;
        // The starter's strength is held as a byte but is widened to int before the multiplication
        // by 100, so the product does not wrap.
        byte d2 = Spieler_H.getStaerkeAufPos(c0, c0.spielStats.m_FeldPosition);
        int d1 = Spieler_H.getStaerkeAufPos(c1, c0.spielStats.m_FeldPosition);

        int d3 = d1;
        int d4 = d2 * 100;

        // Brackets: before minute 60 WechselBonus1 applies, from 60 to 74 WechselBonus2, and from
        // 75 on WechselBonus3.
        if (Minute < 60)
        {
            d3 = d1 * SC_SettingSpiel.WechselBonus1;
        }
        else if (Minute < 75)
        {
            d3 = d1 * SC_SettingSpiel.WechselBonus2;
        }
        else
        {
            d3 = d1 * SC_SettingSpiel.WechselBonus3;
        }

        if (d3 >= d4)
        {
            d0 = true;
        }

        if (d0)
        {
            RausSpieler.Add(c0);
            ReinSpieler.Add(c1);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Simulated-match loop. It repeatedly takes the side's best bench player and sends him on
    /// through WechselDurchfuehren. The outstanding count drops once per bench player found,
    /// whether or not a partner on the pitch was found. When no bench player is returned the count
    /// is forced to zero, which also ends the caller's loop.
    /// </summary>
    private void WechselSpielerFinden(bool Heim, int Anzahlwechsel, List<Spieler> dSpielerkader, ref int AusstehendeWechsel)
    {
        Deb.Log("AusstehendeWechsel"+AusstehendeWechsel.ToString());
        Spieler RausSpieler;
        while (AusstehendeWechsel > 0)
        {
            int c0 = 0;
            RausSpieler = null;
            if (Heim)
                RausSpieler = dSpiel.m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieler(false);
            else
                RausSpieler = dSpiel.m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieler(false);

            if (RausSpieler != null)
            {
                WechselDurchfuehren(Heim, dSpielerkader, RausSpieler, AusstehendeWechsel, Anzahlwechsel);
                AusstehendeWechsel--;
                Deb.Log("AusstehendeWechsel nach --" + AusstehendeWechsel.ToString());
                if (AusstehendeWechsel <= 0)
                {
                    Deb.Log("Alle Wechsel abgehandelt");
                    break;
                }
            }
            else
            {
                Deb.Log("Kein Besten Spieler für Wechselgefunden");
                AusstehendeWechsel = 0; //Abbrechen
                break;
            }
            c0++;
            if (c0 > 20)
            {
                Deb.Log("Fehler kein Wechsel Durchlauf ist 20");
                break;
            }
        }
    }

    /// <summary>
    /// Looks for a player to swap for WSpieler in two passes. The first pass takes a player whose
    /// main position equals the newcomer's main or secondary position; the second takes any player
    /// whose main position Spieler_H.PasstPosition accepts for either of them. Candidates must have
    /// status aufdemFeld or Hinausgestellt, and both players need a main position other than 0. The
    /// first successful WechselVersuch ends the method.
    /// </summary>
    private void WechselDurchfuehren(bool Heim, List<Spieler> dSpielerkader, Spieler WSpieler, int AusstehendeWechsel, int Anzahlwechsel)
    {
        //Spieler auf Originalposition
        
        foreach (Spieler s0 in dSpielerkader)
        {
            // On bools, & evaluates both operands but yields the same result as &&.
            if (s0 != null && WSpieler.m_HauptPosition!=0 & s0.m_HauptPosition!=0)
            {
                if (WSpieler.m_HauptPosition == s0.m_HauptPosition || WSpieler.m_NebenPosition == s0.m_HauptPosition)
                {
                    if (s0.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || s0.spielStats.m_wechsel == Enums.SpielPlatz.Hinausgestellt)
                    {
                        if (AusstehendeWechsel > 0)
                        {
                            // No Minute is passed, so WechselVersuch takes the minute from
                            // GetWechselTime using the score and the outstanding count.
                            if (WechselVersuch(Heim, dSpielerkader, WSpieler, AusstehendeWechsel, Anzahlwechsel, s0))
                            {
                                return;
                            }
                            else
                            {
                                Deb.Log("Kein Passenden Spieler gefunden auf der Position");
                            }

                        }
                    }
                }
            }
        }

        //Spieler etwas anders
        foreach (Spieler s1 in dSpielerkader)
        {
            if (s1 != null && WSpieler.m_HauptPosition != 0 & s1.m_HauptPosition != 0)
            {
                if (Spieler_H.PasstPosition((Enums.Spielfeldposition)WSpieler.m_HauptPosition, (Enums.Spielfeldposition)s1.m_HauptPosition) || Spieler_H.PasstPosition((Enums.Spielfeldposition)WSpieler.m_NebenPosition, (Enums.Spielfeldposition)s1.m_HauptPosition))
                {
                    if (s1.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || s1.spielStats.m_wechsel == Enums.SpielPlatz.Hinausgestellt)
                    {
                        if (AusstehendeWechsel > 0)
                        {
                            if (WechselVersuch(Heim, dSpielerkader, WSpieler, AusstehendeWechsel, Anzahlwechsel, s1))
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }

        Deb.Log("Kein Passenden Spieler gefunden in dem Mannschaftsteil");
    }


    /// <summary>
    /// Books one change, at Minute when it is non-negative and otherwise at the minute from
    /// GetWechselTime. The side's counter is raised first, so both stat entries carry the new
    /// change number. Both AddWechsel calls always run; if either returns false, the counter is
    /// lowered again and false is returned. Only after both succeed is the line-up updated and true
    /// returned. A side without allowance gets false with nothing changed.
    /// </summary>
    private bool WechselVersuch(bool Heim, List<Spieler> dSpielerkader,Spieler ReinSpieler, int AusstehendeWechsel, int Anzahlwechsel,Spieler RausSpieler,int Minute=-1)
    {
        int WechselMinute = 0;
        bool c0 = false;

        if (Minute < 0)
        {
            WechselMinute = GetWechselTime(Heim, Anzahlwechsel, AusstehendeWechsel);
        }
        else
        {
            WechselMinute = Minute;
        }


        if (Heim)
        {
            if (HeimWechselMoeglich())
            {
                currentHeimWechsel++;
                c0 = RausSpieler.spielStats.AddWechsel(false, WechselMinute, dSpiel.istPokalspiel, dSpiel.istLaenderspiel,dSpiel.derPokalTyp, this.currentHeimWechsel,RausSpieler.spielStats.m_FeldPosition);
                if (ReinSpieler.spielStats.AddWechsel(true, WechselMinute, dSpiel.istPokalspiel, dSpiel.istLaenderspiel, dSpiel.derPokalTyp, this.currentHeimWechsel, RausSpieler.spielStats.m_FeldPosition) && c0)
                {
                }
                else
                {
                    // On a refused booking with a user's player coming on,
                    // RausSpieler.ChangeUserSympathie is called with -1 for that user's number.
                    if (Game.istNutzerSpieler(ReinSpieler))
                    {
                        RausSpieler.ChangeUserSympathie(-1, Game.GetNutzerNummer(ReinSpieler));
                    }
                    currentHeimWechsel--;
                    return false;
                }
                dSpiel.m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.Auswechseln(ReinSpieler, RausSpieler);
            }
            else
            {
                return false;
            }
        }
        else
        {
            if (GastWechselMoeglich())
            {
                currentAuswWechsel++;
                c0 = RausSpieler.spielStats.AddWechsel(false, WechselMinute, dSpiel.istPokalspiel, dSpiel.istLaenderspiel, dSpiel.derPokalTyp, this.currentAuswWechsel, RausSpieler.spielStats.m_FeldPosition);
                if (ReinSpieler.spielStats.AddWechsel(true, WechselMinute, dSpiel.istPokalspiel, dSpiel.istLaenderspiel, dSpiel.derPokalTyp, this.currentAuswWechsel, RausSpieler.spielStats.m_FeldPosition) && c0)
                {
                }
                else
                {
                    if (Game.istNutzerSpieler(ReinSpieler))
                    {
                        RausSpieler.ChangeUserSympathie(-1, Game.GetNutzerNummer(ReinSpieler));
                    }
                    currentAuswWechsel--;
                    return false;
                }
                // Only this branch checks the line-up result, and a failure is only logged; the
                // change still counts as made.
                if (!dSpiel.m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.Auswechseln(ReinSpieler, RausSpieler))
                    Debug.Log("Fehler beim Wechsel in MannschaftAufstellung");
            }
            else
            {
                return false;
            }
        }
        return true;
    }


    /// <summary>
    /// Picks a simulated change minute from the score. For a leading side, the first change
    /// (outstanding equals total) goes to slot 3 and later ones to the slot numbered by the
    /// remaining count. For a side that draws or trails, the first goes to slot 1 and later ones to
    /// slot 1 plus the remaining count. Example with 3 changes when trailing: 3 gives slot 1, 2
    /// gives slot 3, 1 gives slot 2. Slot numbers above 3 yield 0, and more outstanding than total
    /// returns 80.
    /// </summary>
    public int GetWechselTime(bool Heim,int AnzahlWechsel,int AusstehendeWechsel)
    {
        if (AusstehendeWechsel <= 0)
            return 0;
        int WedleBonus = 0;
        if (Heim)
        {
            if (dSpiel.m_HeimTore > dSpiel.m_GastTore)
            {
                WedleBonus = 0;
            }
            else
            {
                WedleBonus = 1;
            }
        }
        else
        {
            if (dSpiel.m_GastTore > dSpiel.m_HeimTore)
            {
                WedleBonus = 0;
            }
            else
            {
                WedleBonus = 1;
            }
        }

        if (WedleBonus == 0)
        {
            if (AusstehendeWechsel == AnzahlWechsel)
            {
                return GetWechselSlotMinute(3);
            }
            else if (AusstehendeWechsel < AnzahlWechsel)
            {
                return GetWechselSlotMinute(AusstehendeWechsel);
            }
        }
        else
        {
            if (AusstehendeWechsel == AnzahlWechsel)
            {
                return GetWechselSlotMinute(1);
            }
            else if (AusstehendeWechsel < AnzahlWechsel)
            {
                return GetWechselSlotMinute(1 + AusstehendeWechsel);
            }
        }

        return 80;
    }

    /// <summary>
    /// Honours a user's wish to come off. If the relevant user has Wechselwunsch set and his player
    /// is on the pitch, the best bench player for that field position is paired with him. c2,
    /// filled by GetRelevantenNutzer, chooses the bench: home when both Heim and c2 are set, away
    /// when c2 is false; otherwise nobody is chosen and nothing is added.
    /// </summary>
    void PruefeAngezeigtenWechsel(bool Heim, ref List<Spieler> RausSpieler, ref List<Spieler> ReinSpieler, int Minute, Nutzer pNutzer, Nutzer pNutzer2,Verein dVerein)
    {
        Spieler c0 = null;
        Nutzer c1 = null;
        bool c2 = false;
        c1 = dSpiel.GetRelevantenNutzer(Heim, pNutzer, pNutzer2, dVerein, ref c2);
        if (c1 == null)
        {
            return;
        }
        if (c1.nutzerMatchEvent.Wechselwunsch && c1.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
        {
            if (Heim && c2)
            {//case 19150
                c0 = dSpiel.m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieleraufPos(c1.m_NutzerSpieler.spielStats.m_FeldPosition,null);
            }
            else if (!c2)
            {
                c0 = dSpiel.m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieleraufPos(c1.m_NutzerSpieler.spielStats.m_FeldPosition, null);
            }

            if (c1 != null && c0 != null)
            {
                RausSpieler.Add(c1.m_NutzerSpieler);
                ReinSpieler.Add(c0);
            }
        }
    }

    /// <summary>
    /// Entry for a user's own player: a player only on the bench is checked for coming on, a player
    /// on the pitch for coming off, and any other status does nothing. WelcherWechsel reports which
    /// check ran (1 on, 2 off, 0 none) even when the change is rejected. An accepted proposal is
    /// executed at once through the side's pair of lists, and the result tells whether it was
    /// carried out.
    /// </summary>
    public bool PruefeNutzerSpielerWechsel(bool Heim, Verein dVerein, Nutzer pNutzer, MatchEvent Dehbuch, Spiel dSpiel, ref List<Spieler> RausSpielerHeim, ref List<Spieler> ReinSpielerHeim, ref List<Spieler> RausSpielerGast, ref List<Spieler> ReinSpielerGast, ref int WelcherWechsel)
    {
        WelcherWechsel = 0;
        bool b0 = false;

        if (pNutzer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.nuraufderBank)
        {
            b0 = PruefeNutzerSpielerEinWechsel(Heim, dVerein, pNutzer, Dehbuch, dSpiel, ref RausSpielerHeim, ref ReinSpielerHeim, ref RausSpielerGast, ref ReinSpielerGast);
            WelcherWechsel = 1;
        }
        else if (pNutzer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
        {
            b0 = PruefeNutzerSpielerAusWechsel(Heim, dVerein, pNutzer, Dehbuch, dSpiel, ref RausSpielerHeim, ref ReinSpielerHeim, ref RausSpielerGast, ref ReinSpielerGast);
            WelcherWechsel = 2;
        }
        
        if (b0)
        {
            if (Heim)
            {
                // The game time is truncated to whole minutes for the booking.
                b0 = ExecuteWechsel(Heim, ref RausSpielerHeim, ref ReinSpielerHeim, (int)SC_Ablauf.instance.GameTime, dVerein);
            }
            else
            {
                b0 = ExecuteWechsel(Heim, ref RausSpielerGast, ref ReinSpielerGast, (int)SC_Ablauf.instance.GameTime, dVerein);
            }
        }
        return b0;
    }


    /// <summary>
    /// Proposes bringing the user's player on for the side's weakest field player. The pair goes
    /// into the home or away lists according to Heim, and true is returned only when
    /// NutzerEinWechselungSinnvoll approves.
    /// </summary>
    public bool PruefeNutzerSpielerEinWechsel(bool Heim, Verein dVerein, Nutzer pNutzer, MatchEvent Dehbuch, Spiel dSpiel, ref List<Spieler> RausSpielerHeim, ref List<Spieler> ReinSpielerHeim, ref List<Spieler> RausSpielerGast, ref List<Spieler> ReinSpielerGast)
    {
        Spieler c0 = null;
        c0= dVerein.m_mannschaft.m_mannschaftsAufstellung.GetSchlechtestenFeldspieler(true, pNutzer,(int)SC_Ablauf.instance.GameTime);

        if (c0 != null && NutzerEinWechselungSinnvoll(Heim, dVerein, pNutzer,  Dehbuch,  dSpiel, c0)  && pNutzer != null && c0 != null)
        {

                if(Heim)
                {
                    RausSpielerHeim.Add(c0);
                    ReinSpielerHeim.Add(pNutzer.m_NutzerSpieler);
                }
                else
                {
                    RausSpielerGast.Add(c0);
                    ReinSpielerGast.Add(pNutzer.m_NutzerSpieler);
                }
                return true;

        }
        return false;

    }

    /// <summary>
    /// Decides whether the user's player should replace RausSpieler, comparing both players'
    /// strengths on RausSpieler's field position. The newcomer's value is adjusted by sympathy,
    /// bench attitude, season goals and the co-trainer bonus, floored at 10, and scaled by the time
    /// bonus; it must then reach 100 times the starter's strength. Sympathy example: fans 60 and
    /// trainer 45 give (60+90)/3=50, above 40, so +5; fans 30 and trainer 30 give 30, so
    /// -(50-30)/10=-2.
    /// </summary>
    public bool NutzerEinWechselungSinnvoll(bool Heim, Verein dVerein, Nutzer pNutzer, MatchEvent Dehbuch, Spiel dSpiel, Spieler RausSpieler)
    {
            bool c0 = false;
            Spieler nSpieler = pNutzer.m_NutzerSpieler;
            Spieler sSpieler = null;
            int PSpielzeit = (int)SC_Ablauf.instance.GameTime;
             sSpieler = RausSpieler;

            int St3 = Spieler_H.getStaerkeAufPos(sSpieler, sSpieler.spielStats.m_FeldPosition);
            int st31 = Spieler_H.getStaerkeAufPos(nSpieler, sSpieler.spielStats.m_FeldPosition);

            bool b2 = dSpiel.istPokalspiel;
            bool b3 = dSpiel.istLaenderspiel;
            int islp = 0;
            // Country matches query the trainer sympathy with 1, other matches with 0.
            if (b3) islp = 1;
            
            int U2 = (pNutzer.m_Sympathie.GetFansSympahtie() + pNutzer.m_NutzerSpieler.GetTrainerSymphatie(islp) * 2);
            U2 = U2 / 3;

            if (U2 > 40)
                st31 = st31 + (U2 / 10);
            else
                st31 = st31 - ((50 - U2) / 10);

            if (pNutzer.spielverhalten.m_ErsatzbankEinstellung == Spielverhalten.ersatzbankEnum.gelassen)
            {
                st31 += 3;
            }
            else if (pNutzer.spielverhalten.m_ErsatzbankEinstellung == Spielverhalten.ersatzbankEnum.gelassen)
            {
                st31++;
            }
            else if (pNutzer.spielverhalten.m_ErsatzbankEinstellung == Spielverhalten.ersatzbankEnum.ungeduldig)
            {
                // The ungeduldig setting adds or subtracts 2, depending on whether
                // RandN.GetZufall(100) exceeds 50.
                if (RandN.GetZufall(100) > 50)
                    st31 += 2;
                else
                    st31 -= 2;
            }

            // Season goals: at least 5 more than the starter adds 10, at least as many adds 5,
            // more than 3 fewer costs 2, and otherwise nothing changes.
            if (pNutzer.m_NutzerSpieler.stats.m_Saisontore >= sSpieler.stats.m_Saisontore + 5)
            {
                st31 += 10;
            }
            else if (pNutzer.m_NutzerSpieler.stats.m_Saisontore >= sSpieler.stats.m_Saisontore)
            {
                st31 += 5;
            }
            else if (pNutzer.m_NutzerSpieler.stats.m_Saisontore < sSpieler.stats.m_Saisontore - 3)
            {
                st31 -= 2;
            }

            st31 += dVerein.m_mannschaft.m_coTrainer.NutzerBonus;

            // Sets a minimum of 10 before scaling, so heavy penalties cannot push the value lower.
            if (st31 < 10)
                st31 = 10;

            int WStaerke = st31;
            int St4 = St3 * 100;

            if (PSpielzeit < 60)
                WStaerke = st31 * SC_SettingSpiel.WechselBonus1;
            else if (PSpielzeit < 75)
                WStaerke = st31 * SC_SettingSpiel.WechselBonus2;
            else if (PSpielzeit >= 75)
                WStaerke = st31 * SC_SettingSpiel.WechselBonus3;

            if (WStaerke >= St4)
                c0 = true;
            else
                c0 = false;

        return c0;
    }

    /// <summary>
    /// Decides whether the user's player should come off for ReinSpieler. Here the user's player's
    /// strength is the one adjusted, so good form makes him harder to replace. Sympathy, the
    /// current match rating, goals in this match, a yellow card and the co-trainer bonus move it,
    /// and it is floored at 10. The bench player's strength times the time bonus must then reach
    /// 100 times that value.
    /// </summary>
    public bool NutzerAusWechselungSinnvoll(bool Heim, Verein dVerein, Nutzer pNutzer, MatchEvent Dehbuch, Spiel dSpiel, Spieler ReinSpieler)
    {
        bool c0 = false;
        Spieler nSpieler = ReinSpieler;
        Spieler sSpieler = pNutzer.m_NutzerSpieler;
        int PSpielzeit =(int)SC_Ablauf.instance.GameTime;

        int St3 =Spieler_H.getStaerkeAufPos(sSpieler, sSpieler.spielStats.m_FeldPosition);
        int St31 = Spieler_H.getStaerkeAufPos(nSpieler, sSpieler.spielStats.m_FeldPosition);

        bool b2 = dSpiel.istPokalspiel;
        bool b3 = dSpiel.istLaenderspiel;
        int islp = 0;
        if (b3) islp = 1;
        int U2 = (pNutzer.m_Sympathie.GetFansSympahtie() + pNutzer.m_NutzerSpieler.GetTrainerSymphatie(islp) * 2);
        U2 = U2 / 3;
        if (U2 > 40)
            St3 = St3 + (U2 / 10);
        else
            St3 = St3 - ((50 - U2) / 10);

        // Lower ratings raise the value. Above 5 costs 10, 4.5 or more costs 8, 4 or more costs 5,
        // above 3 costs 3, above 2.5 adds 2, 2 or more adds 4, above 1.5 adds 6, and anything
        // lower adds 10. Example: 3.0 is not above 3, so it lands in the above-2.5 band and adds
        // 2.
        float CurrentDB = sSpieler.spielStats.GetZwischenNote();
        if (CurrentDB > 5)
        {
            St3 = St3 - 10;
        }
        else if (CurrentDB >= 4.5)
        {
            St3 = St3 -8;
        }
        else if (CurrentDB >= 4)
        {
            St3 = St3 - 5;
        }
        else if (CurrentDB > 3)
        {
            St3 = St3 - 3;
        }
        else if (CurrentDB > 2.5)
        {
            St3 = St3 + 2;
        }
        else if (CurrentDB >= 2)
        {
            St3 = St3 + 4;
        }
        else if (CurrentDB > 1.5)
        {
            St3 = St3 + 6;
        }
        else
        {
            St3 = St3 + 10;
        }

        // Two or more goals in this match add 10, and one goal adds 5.
        if(pNutzer.m_NutzerSpieler.spielStats.m_Toranzahl>1)
        {
            St3 += 10;
        }
        else if (pNutzer.m_NutzerSpieler.spielStats.m_Toranzahl > 0)
        {
            St3 += 5;
        }

        if (pNutzer.m_NutzerSpieler.spielStats.m_Strafe == Enums.Strafe.gelb)
        {
            St3 = St3 - 10;
        }

        St3 += dVerein.m_mannschaft.m_coTrainer.NutzerBonus;

        if (St3 < 10)
            St3 = 10;

        int WStaerke = St31;
        int St4 = St3 * 100;

        if (PSpielzeit < 60)
            WStaerke = St31 * SC_SettingSpiel.WechselBonus1;
        else if (PSpielzeit < 75)
            WStaerke = St31 * SC_SettingSpiel.WechselBonus2;
        else if (PSpielzeit >= 75)
            WStaerke = St31 * SC_SettingSpiel.WechselBonus3;

        if (WStaerke >= St4)
            c0 = true;
        else
            c0 = false;
        return c0;
    }

    /// <summary>
    /// Proposes taking the user's player off for the best bench player on his field position. The
    /// pair goes into the lists chosen by Heim, and true is returned only when
    /// NutzerAusWechselungSinnvoll approves.
    /// </summary>
    public bool PruefeNutzerSpielerAusWechsel(bool Heim, Verein dVerein, Nutzer pNutzer, MatchEvent Dehbuch, Spiel dSpiel, ref List<Spieler> RausSpielerHeim, ref List<Spieler> ReinSpielerHeim, ref List<Spieler> RausSpielerGast, ref List<Spieler> ReinSpielerGast)
    {
        Spieler c0 = null;
        c0=dVerein.m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieleraufPos(pNutzer.m_NutzerSpieler.spielStats.m_FeldPosition, null);

        if (c0 != null && NutzerAusWechselungSinnvoll(Heim, dVerein, pNutzer, Dehbuch, dSpiel, c0) && pNutzer != null && c0 != null)
        {
                if(Heim)
                {
                    RausSpielerHeim.Add(pNutzer.m_NutzerSpieler);
                    ReinSpielerHeim.Add(c0);
                }
                else
                {
                    RausSpielerGast.Add(pNutzer.m_NutzerSpieler);
                    ReinSpielerGast.Add(c0);
                }
                return true;
        }
        return false;
    }

    /// <summary>
    /// Ticker injury, not before game time 2. Otherwise one active player of the side is injured
    /// and replaced at the current minute. Returns the injured player, or null when none was found
    /// or the side was skipped; ReinSpieler holds the substitute chosen in the last attempt.
    /// </summary>
    public Spieler VerletzungTicker(bool Heim, ref Spieler ReinSpieler)
    {
        Spieler c0 = null;
        if (SC_Ablauf.instance.GameTime < 2)
            return null;

        if (Heim)
        {
            if (currentHeimWechsel <= dSpiel.m_AuswechselMoeglichkeiten)
            {
                VerletzungSpielerFinden(dSpiel.m_HeimKader, 1, Heim,ref c0, ref ReinSpieler, (int)SC_Ablauf.instance.GameTime,false);
            }
        }
        else
        {
            if (currentAuswWechsel <= dSpiel.m_AuswechselMoeglichkeiten)
            {
                VerletzungSpielerFinden(dSpiel.m_GastKader, 1, Heim,ref c0, ref ReinSpieler, (int)SC_Ablauf.instance.GameTime,false);
            }
        }

        return c0;
    }

    /// <summary>
    /// Spreads the pre-counted injuries of a simulated match. Each side with a positive count gets
    /// that many injured players, each at its own random minute. tSpieler ends up holding the last
    /// player successfully injured, whichever side he plays for.
    /// </summary>
    public void VerletzungenVerteilen(ref Spieler tSpieler)
    {
        Spieler s0 = null;
        if (dSpiel.m_VerletzungHeim > 0) VerletzungSpielerFinden(dSpiel.m_HeimKader, dSpiel.m_VerletzungHeim, true, ref tSpieler, ref s0, 0,true);
        if (dSpiel.m_VerletzungGast > 0) VerletzungSpielerFinden(dSpiel.m_GastKader, dSpiel.m_VerletzungGast, false, ref tSpieler, ref s0, 0,true);
    }

    /// <summary>
    /// Core replacement for the injury paths. The best bench player for RausSpieler's field
    /// position is stored in ReinSpieler first, so it is set even if the change is refused.
    /// WechselVersuch then books the change with both counts at 0, at the given Minute.
    /// </summary>
    bool VWechsel(List<Spieler> dSpielerkader, bool Heim, Spieler RausSpieler, ref Spieler ReinSpieler, int Minute)
    {
        Spieler ts1 = null;
        if (Heim)
        {
            ts1 = dSpiel.m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieleraufPos(RausSpieler.spielStats.m_FeldPosition, null);
        }
        else
        {
            ts1 = dSpiel.m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieleraufPos(RausSpieler.spielStats.m_FeldPosition, null);
        }

        ReinSpieler = ts1;
        if (ts1 != null && RausSpieler != null && WechselVersuch(Heim, dSpielerkader, ts1, 0, 0, RausSpieler, Minute))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
