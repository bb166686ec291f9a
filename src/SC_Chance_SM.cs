/*
 * Runs one scoring chance of a simulated match as a timed state machine, and keeps the tally of a
 * penalty shootout. SC_Chance_SM changes state only through SwitchState, which calls the empty
 * ExitState and then EnterState, where each state writes ticker text, stats and expected-goal
 * totals. A repeating invoke of UpdateChancezeit grows ChancenLaenge, and CheckTransiton uses it
 * to move from Start through Phase1, Phase2, Abschluss1 and Abschluss2 to Tor or keinTor and then
 * Ende, at multiples of SC_SettingSpiel.ChancenPause. When the user's side has the ball, Phase1
 * may hand the chance to Spielerchance_SM or make the user's player the shooter. Shootout kicks
 * report each result to SC_Elferschiessen.ElferEintragen, whose lists hold one result slot per
 * taker and alternate home and guest kicks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class SC_Chance_SM :  MonoBehaviour
{

    /// <summary>
    /// States of one chance. CheckTransiton advances Start, MitspielerUeberlassen, Phase1, Phase2,
    /// Abschluss1, Abschluss2, Tor and EndePause on the timer. Spielerchance, Ende and Aus have no
    /// timed exit. keinTor passes straight on to Ende inside its own EnterState.
    /// </summary>
    public enum ChanceState : int
    {
        Aus,
        Start,
        Spielerchance,
        Phase1,
        Phase2,
        Abschluss1,
        Abschluss2,        
        Tor,
        Ende,
        MitspielerUeberlassen,
        keinTor,
        EndePause,
    }

    /// <summary>
    /// Changed only through SwitchState and PrepareStateMachine. EnterState stores the new value
    /// before it runs its case, so a nested SwitchState inside a case leaves the inner state in
    /// place.
    /// </summary>
    public ChanceState currentState;
    public SSC_SpielerChance_SM Spielerchance_SM;
    public SC_Ablauf ablauf;
    public SC_Ticker Ticker;
    public SC_LiveSpiel_SM LiveSpiel_SM;

    /// <summary>
    /// The chance being played. Its Art, Result, Spieler, AngriffSp and TW are filled and read
    /// across the states, and Spielerchance_SM receives this same object when the user plays the
    /// chance.
    /// </summary>
    public MatchEvent currentChance;


    /// <summary>
    /// Time counter for the running chance, grown by UpdateChancezeit and compared against
    /// multiples of SC_SettingSpiel.ChancenPause. Start, Spielerchance and MitspielerUeberlassen
    /// reset it to zero; EndePause does not.
    /// </summary>
    private float ChancenLaenge=0;
    /// <summary>
    /// The invoke period and the growth of ChancenLaenge per tick are both Chancespeed * 0.001,
    /// which is 0.01 with the value 10. So ChancenLaenge grows by exactly one interval per call.
    /// </summary>
    private float Chancespeed = 10;
    /// <summary>
    /// Side flags for the user in this chance. In multiplayer, EnterState sets both on each entry.
    /// In single-player mode it only raises them, and Start clears both.
    /// </summary>
    private bool HeimSpieler = false;
    private bool AuswSpieler = false;
    /// <summary>
    /// Raised by MitspielerUeberlassen for some chance kinds and cleared by Start. When set, a goal
    /// in state Tor credits the assist to the user's player.
    /// </summary>
    public bool Assist = true;
    public int AktionsSpieler = 0;
    public ChanceState getState()
    {
        return currentState;
    }

    /// <summary>
    /// Puts the machine in Aus directly, without running ExitState or EnterState, so no timer is
    /// started.
    /// </summary>
    public void PrepareStateMachine()
    {
        
        currentState = ChanceState.Aus;
    }


    /// <summary>
    /// ExitState does nothing for any state, so all effects of a change come from EnterState. Cases
    /// that call SwitchState themselves (Phase1 and keinTor) nest a second EnterState before their
    /// own remaining lines run.
    /// </summary>
    public void SwitchState(ChanceState newState)
    {
        ExitState(currentState);
        EnterState(newState);
    }


    /// <summary>
    /// Decides whether a user's Gefallen entry lets the user play this chance. It needs a
    /// Torschuss, Zweikampf or Steilpass chance, Gefallen set, a non-null GefallenSpieler who is on
    /// the pitch or was subbed in, and fewer than three such chances so far. A true result also
    /// increments the counter, so counts of 0, 1 and 2 give true and a count of 3 gives false.
    /// </summary>
    bool GefallenChanceMoeglich(Nutzer pNutzer)
    {
        if (currentChance.Art == MatchEvent.SpielEventArt.Torschuss || currentChance.Art == MatchEvent.SpielEventArt.Zweikampf || currentChance.Art == MatchEvent.SpielEventArt.Steilpass)
        {
            if (pNutzer.nutzerMatchEvent.Gefallen && pNutzer.nutzerMatchEvent.GefallenSpieler != null)
            {
                if (pNutzer.nutzerMatchEvent.GefallenSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || pNutzer.nutzerMatchEvent.GefallenSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt)
                {
                    if (pNutzer.nutzerMatchEvent.GefallenChancenAnzahl<3)
                    {
                        pNutzer.nutzerMatchEvent.GefallenChancenAnzahl++;
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Runs the entry work of newState. First it finds the user who owns this chance: in
    /// multiplayer, the home or guest user according to ball possession; otherwise the current
    /// player. aktnummer is that user's number from Game.GetNutzerNummer.
    /// </summary>
    void EnterState(ChanceState newState)
    {

        bool istnationalspiel = false;
        int pokaltyp = 0;
        currentState = newState;
        string nachname = "";

        Nutzer currentPlayer = null;
        int aktnummer = 1;
        if (Game.istMultiplayerSpiel)
        {
            if (currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
            {

                currentPlayer = Game.pNutzerHeim;
                aktnummer = Game.GetNutzerNummer(currentPlayer);
                HeimSpieler = true;
                AuswSpieler = false;
            }
            else
            {
                currentPlayer = Game.pNutzerGast;
                aktnummer = Game.GetNutzerNummer(currentPlayer);

                HeimSpieler = false;
                AuswSpieler = true;
            }
        }
        else
        {
            // Each team is compared with the user's team. Nothing here lowers a flag, so values
            // from an earlier entry stay until Start clears them.
            currentPlayer = Game.getcurrentPlayer();
            aktnummer = Game.GetNutzerNummer(currentPlayer);

            bool istnationalTeam = ablauf.dasSpiel.m_HeimTeam.istNationalteam();
            if (ablauf.dasSpiel.m_HeimTeam == currentPlayer.SpielerTeam(istnationalTeam))
            {
                HeimSpieler = true;
            }
            istnationalTeam = ablauf.dasSpiel.m_GastTeam.istNationalteam();
            if (ablauf.dasSpiel.m_GastTeam == currentPlayer.SpielerTeam(istnationalTeam))
            {
                AuswSpieler = true;
            }
        }

        switch (currentState)
        {
            // Start picks the chance kind. A follow-up event from LiveSpiel_SM supplies the kind
            // and marks the chance as KI with result Nichts. Otherwise
            // SC_SettingSpiel.ChancenGenerieren decides: 0 draws a kind (ElfmeterSO when Halbzeit
            // is 4) and records it in the Drehbuch entry, 1 takes the next kind in order, and 2
            // repeats the test kind. Any other value leaves Art as it was.
            case ChanceState.Start:

                Assist = false;
                if (LiveSpiel_SM.FolgeEvent)
                {
                    currentChance.Art = LiveSpiel_SM.FolgeEventDrehbuch.Art;
                    currentChance.Event = MatchEvent.SpielEvent.Chance;
                    currentChance.Spieler = MatchEvent.ChanceSpieler.KI;
                    currentChance.Result = MatchEvent.SpielEventResult.Nichts;
                }
                else
                {
                    switch (SC_SettingSpiel.ChancenGenerieren)
                    {
                        case 0:
                            if (SC_LiveSpiel_SM.Halbzeit == 4)
                            {
                                currentChance.Art = MatchEvent.SpielEventArt.ElfmeterSO;
                            }
                            else 
                            {
                                currentChance.Art = SC_Chance_GL.GetChancenArt();
                            }

                            SC_Chance_GL.instance.DrehbuchEintrag.Art = currentChance.Art;
                            break;
                        case 1:
                            currentChance.Art = SC_Chance_GL.GetChancenArtReihenfolge();
                            break;
                        case 2:
                            currentChance.Art = SC_Chance_GL.GetSelbeArt( SC_SettingSpiel.TestChance);
                            break;
                    }
                }
                // The ticker line records the chosen kind before any players are filled in.
                Ticker.currentZeile.SetChancenArt(currentChance);

                // Both side flags are cleared, and Phase1 computes them again on its own entry.
                // Players are filled at random only when a user exists; with no user, only
                // HeimSpieler is raised.
                HeimSpieler = false;
                AuswSpieler = false;
                if (currentPlayer != null) 
                {
                    currentChance.FuelleSpielerZufall(ablauf.dasSpiel.m_HeimTeam, ablauf.dasSpiel.m_GastTeam);
                }
                else
                {// TestScene
                    HeimSpieler = true;
                                                    
                }
                // Starts the timer that drives all timed transitions: UpdateChancezeit runs at
                // once and then every Chancespeed * 0.001. CheckTransiton leaves Start only once
                // currentChance.Spieler is KI, which the follow-up branch above sets.
                ChancenLaenge = 0;
                float refreshZeit1 = Chancespeed * 0.001f;
                InvokeRepeating("UpdateChancezeit", 0f, refreshZeit1);
                break;



            // The user plays the chance personally. User numbers 1 to 4 select Spieler1 to
            // Spieler4, and any other number leaves Spieler unchanged. The chance is then handed
            // to Spielerchance_SM, whose own machine is started.
            case ChanceState.Spielerchance:

                if (aktnummer == 1)
                {
                    currentChance.Spieler = MatchEvent.ChanceSpieler.Spieler1;
                }
                else if (aktnummer == 2)
                {
                    currentChance.Spieler = MatchEvent.ChanceSpieler.Spieler2;
                }
                else if (aktnummer == 3)
                {
                    currentChance.Spieler = MatchEvent.ChanceSpieler.Spieler3;
                }
                else if (aktnummer == 4)
                {
                    currentChance.Spieler = MatchEvent.ChanceSpieler.Spieler4;
                }

                // Clearing FolgeEvent makes the next Start draw a fresh kind instead of reusing
                // the follow-up.
                LiveSpiel_SM.FolgeEvent = false; 
                Spielerchance_SM.currentChance = currentChance;
                Spielerchance_SM.SwitchState(SSC_SpielerChance_SM.SpielerChanceState.Start);
                ChancenLaenge = 0;
                break;

            // The user passes the chance on. Assist is raised for EckeKopf, Torschuss, Zweikampf
            // and Steilpass, so a later goal credits the user. The chance goes back to KI, and the
            // first attacker gets a sympathy bonus for user index aktnummer - 1.
            case ChanceState.MitspielerUeberlassen:
               

                if (currentChance.Art == MatchEvent.SpielEventArt.EckeKopf || currentChance.Art == MatchEvent.SpielEventArt.Torschuss ||
                    currentChance.Art == MatchEvent.SpielEventArt.Zweikampf  || currentChance.Art == MatchEvent.SpielEventArt.Steilpass)
                {
                    Assist = true;
                }

                if (currentChance.AngriffSp.Count>0)
                {
                    nachname = currentChance.AngriffSp[0].GetNameGekuerzt(20,false);
                }
                Ticker.AddTextPhase(99,ablauf.GameTime, nachname, currentChance, ablauf.dasSpiel, 0, null);

                

                currentChance.Spieler = MatchEvent.ChanceSpieler.KI;
                currentChance.AngriffSp[0].SymphatieBonus(aktnummer - 1, 1);
                Spieler nutzerspieler = currentChance.AngriffSp[0];            
                // A chance is not passed to the user's own player. If the first attacker is that
                // player, the second attacker, when not null, becomes the receiver given to
                // Spiel_H.ChanceUeberlassen.
                if (currentChance.AngriffSp[0] == currentPlayer.m_NutzerSpieler)
                {
                    if (currentChance.AngriffSp[1]!=null)
                    {
                        nutzerspieler = currentChance.AngriffSp[1];
                    }

                    Debug.Log("------------------- kein Ueberlassen an sich selbst --------------------");
                }
                Spiel_H.ChanceUeberlassen(currentChance.Art, currentPlayer.m_NutzerSpieler , nutzerspieler,ablauf.dasSpiel,currentChance);
                   
                // Restarts the time and the timer. On the next tick CheckTransiton goes straight
                // to Phase2, which then waits until ChancenLaenge passes twice ChancenPause,
                // counted from this reset.
                ChancenLaenge = 0;
                float refreshZeit2 = Chancespeed * 0.001f;
                InvokeRepeating("UpdateChancezeit", 0f, refreshZeit2);
                break;



            // Phase1 decides who plays the chance. The user may take it only when the side with
            // the ball is the user's side and the user's player is on the pitch or was subbed in.
            // Otherwise, or when none of the tests below holds, the schonbehandelt block at the
            // end writes it up as a computer chance.
            case ChanceState.Phase1:

                bool schonbehandelt = false;
                if (currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim && HeimSpieler ||
                  currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Gast && AuswSpieler)
                {
                    if (currentPlayer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt ||
                        currentPlayer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
                    {

                        bool istaktiverSpieler = false;
                        bool aktiveFallkeinSpieler = false;
                        // The tests run in order and stop at the first that holds: a SpielerChance
                        // special chance; a Gefallen chance, which also makes the ticker text name
                        // the user; the chance player being a user player; and, except for
                        // ElfmeterSO, a random share.
                        if (currentChance.sonderChance == MatchEvent.SonderChance.SpielerChance)
                        {
                            istaktiverSpieler = true;
                        }
                        else if (GefallenChanceMoeglich(currentPlayer))
                        {
                            istaktiverSpieler = true;
                            aktiveFallkeinSpieler = true;                            
                        }
                        else if (Game.istNutzerSpieler(currentChance.GetChancenSpieler()))
                        {
                             istaktiverSpieler = true;
                        }
                        else if (currentChance.Art != MatchEvent.SpielEventArt.ElfmeterSO)
                        {
                            // The share, in percent, depends on the user's goals in this match
                            // without shootout goals: 5 or more uses Manus5Tore, 4 uses
                            // Manus4Tore, 3 uses Manus3Tore, 2 uses Manus2Tore, and fewer keeps
                            // AnzteilSpielerChancen. The roll must exceed 100 minus the share, so
                            // with a share of 20 a roll of 81 succeeds and 80 does not.
                            int AnzteilSpielerChancenInternal = SC_SettingSpiel.AnzteilSpielerChancen;
                            if (currentPlayer.m_NutzerSpieler.spielStats.GetToreOhneSO() >= 5)
                            {
                                AnzteilSpielerChancenInternal = SC_SettingSpiel.Manus5Tore;
                            }
                            else if (currentPlayer.m_NutzerSpieler.spielStats.GetToreOhneSO() >= 4)
                            {
                                AnzteilSpielerChancenInternal = SC_SettingSpiel.Manus4Tore;
                            }
                            else if (currentPlayer.m_NutzerSpieler.spielStats.GetToreOhneSO() >= 3)
                            {
                                AnzteilSpielerChancenInternal = SC_SettingSpiel.Manus3Tore;
                            }
                            else if (currentPlayer.m_NutzerSpieler.spielStats.GetToreOhneSO() >= 2)
                            {
                                AnzteilSpielerChancenInternal = SC_SettingSpiel.Manus2Tore;
                            }

                            if (RandN.GetZufall(100) > 100 - AnzteilSpielerChancenInternal)
                            {
                                istaktiverSpieler = true;
                            }
                        }

                        if (istaktiverSpieler)
                        {
                            schonbehandelt = true;
                            // In a 3D match the timer stops, the ticker GUI is hidden and the
                            // machine moves to Spielerchance. The rest of this block runs after
                            // that nested EnterState. It writes the phase 1 text and, outside
                            // ElfmeterSO, the chance stat, ChangeKraftEvent and the expected goals
                            // of the side with the ball.
                            if (ablauf.dasSpiel.m_spielart == Spiel.SpielSimArt.Spiel3D)
                            {

                                CancelInvoke("UpdateChancezeit");
                                TickerGUI.DisableGUI();
                              
                                SwitchState(ChanceState.Spielerchance);
                                if (currentPlayer != null)
                                {
                                    nachname = currentPlayer.GetNamen();
                                }
                                else { nachname = "Testspieler"; }
                             
                                if (aktiveFallkeinSpieler)
                                {
                                    Ticker.AddTextPhase(1, ablauf.GameTime, nachname, currentChance, ablauf.dasSpiel, 1, currentPlayer);
                                }
                                else
                                {
                                    Ticker.AddTextPhase(1, ablauf.GameTime, nachname, currentChance, ablauf.dasSpiel, 0, null);
                                }

                                // True for home possession. It only selects which side's
                                // expected-goal total grows.
                                bool mausposleftp1 = currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim;

                                if (currentChance.Art != MatchEvent.SpielEventArt.ElfmeterSO)
                                {
                                    currentPlayer.m_NutzerSpieler.spielStats.AddChance(currentChance.Art);
                                    currentPlayer.nutzerMatchEvent.ChangeKraftEvent(currentChance.Art);
                                    if (mausposleftp1)
                                    {
                                        Ticker.HeimXGoals += MatchEvent.GetXGoalWert(currentChance.Art);
                                    }
                                    else
                                    {
                                        Ticker.GastXGoals += MatchEvent.GetXGoalWert(currentChance.Art);
                                    }
                                    Spieler_H.ChanceinSpielerEintragen(currentPlayer.m_NutzerSpieler, ablauf.dasSpiel.istPokalspiel, ablauf.dasSpiel.istLaenderspiel, ablauf.dasSpiel.derPokalTyp, currentChance);

                                }
                            }
                            else 
                            {

                                // In other match kinds the chance still runs on the timer, but it
                                // is written up for the user's player.
                                if (currentChance.AngriffSp.Count > 0)
                                {
                                    if (currentChance.Art != MatchEvent.SpielEventArt.ElfmeterSO && currentChance.AngriffSp[0] != currentPlayer.m_NutzerSpieler)
                                    {
                                        // Shifts the attackers down one place so the user's player
                                        // becomes the shooter, unless he already is. The former
                                        // shooter moves to second, and the former third is dropped.
                                        // This requires at least three entries.
                                        currentChance.AngriffSp[2] = currentChance.AngriffSp[1];
                                        currentChance.AngriffSp[1] = currentChance.AngriffSp[0];
                                        currentChance.AngriffSp[0] = currentPlayer.m_NutzerSpieler;
                                    }                                                                    
                                    
                                    nachname = currentChance.AngriffSp[0].GetNameGekuerzt(20,false);

                                    bool mausposleftp1 = currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim;

                                    if (currentChance.Art != MatchEvent.SpielEventArt.ElfmeterSO)
                                    {
                                        if (mausposleftp1)
                                        {
                                            Ticker.HeimXGoals += MatchEvent.GetXGoalWert(currentChance.Art);
                                        }
                                        else
                                        {
                                            Ticker.GastXGoals += MatchEvent.GetXGoalWert(currentChance.Art);
                                        }

                                        currentChance.AngriffSp[0].spielStats.AddChance(currentChance.Art);
                                        Spieler_H.ChanceinSpielerEintragen(currentChance.AngriffSp[0],
                                          ablauf.dasSpiel.istPokalspiel, ablauf.dasSpiel.istLaenderspiel, ablauf.dasSpiel.derPokalTyp, currentChance);
                                    }
                                }

                                if (aktiveFallkeinSpieler)
                                {
                                    Ticker.AddTextPhase(1, ablauf.GameTime, nachname, currentChance, ablauf.dasSpiel, 1, currentPlayer);
                                }
                                else
                                {
                                    Ticker.AddTextPhase(1, ablauf.GameTime, nachname, currentChance, ablauf.dasSpiel, 0, null);
                                }
                            }
                        }
                    }
                }

                // Computer chance: the first attacker, when present, is named and gets the chance
                // stat and expected goals. The phase 1 text is written even without an attacker,
                // using an empty name in that case.
                if (schonbehandelt == false)
                {
                        
                    if (currentChance.AngriffSp.Count > 0 && currentChance.AngriffSp[0]!=null)
                    {
                        nachname = currentChance.AngriffSp[0].GetNameGekuerzt(20, false);
                        bool mausposleft = currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim;

                        if (currentChance.Art != MatchEvent.SpielEventArt.ElfmeterSO) {
                            if (mausposleft)
                            {
                                Ticker.HeimXGoals += MatchEvent.GetXGoalWert(currentChance.Art);
                            }
                            else
                            {
                                Ticker.GastXGoals += MatchEvent.GetXGoalWert(currentChance.Art);
                            }

                            currentChance.AngriffSp[0].spielStats.AddChance(currentChance.Art);

                            Spieler_H.ChanceinSpielerEintragen(currentChance.AngriffSp[0],
                            ablauf.dasSpiel.istPokalspiel, ablauf.dasSpiel.istLaenderspiel, ablauf.dasSpiel.derPokalTyp, currentChance);
                        }
                        
                    }
                    Ticker.AddTextPhase(1, ablauf.GameTime, nachname, currentChance, ablauf.dasSpiel, 0, null);


                }
                break;

            // Phase2 and Abschluss1 only add ticker text, for phases 2 and 3; Phase2 uses the
            // shortened last name.
            case ChanceState.Phase2:
                    
                Ticker.AddTextPhase(2, ablauf.GameTime, currentChance.AngriffSp[0].GetNachnameGekuerzt(20, true), currentChance, ablauf.dasSpiel, 0, null);
                break;

            case ChanceState.Abschluss1:

                if (currentChance.AngriffSp.Count > 0 && currentChance.AngriffSp[0] != null)
                {
                    nachname = currentChance.AngriffSp[0].GetNameGekuerzt(20, false);
                }
                Ticker.AddTextPhase(3,ablauf.GameTime, nachname, currentChance, ablauf.dasSpiel, 0, null);
                break;

            
         

            // Abschluss2 decides the result. If the shooter is the user's player, the scene
            // simulation is prepared with the goalkeeper set as opponent, and the result comes
            // from player values. Any other shooter gets a result from the expected-goal value of
            // the chance kind. The result is set before the null check on the shooter, so
            // CheckTransiton always has a result to act on.
            case ChanceState.Abschluss2:

                if ( currentChance.AngriffSp[0] == currentPlayer.m_NutzerSpieler)
                {

                    //Der Spieler hat die Möglichkeit zu schiessen
                    // Schuss wird aus den Werten ermittelt.


                    SC_SpielszeneSim.getIn().PrepareSzene(LiveSpiel_SM, currentPlayer, currentPlayer.m_NutzerSpieler);
                    SC_SpielszeneSim.instance.SetTorwartalsGegner(LiveSpiel_SM,currentPlayer);


                    currentChance.Result = SC_Chance_GL.GetResultatNachWerte(currentChance.Art);
                }
                else
                {
                    currentChance.Result = SC_Chance_GL.GetResultatNachXGoal(currentChance.Art);                    
                }

                if (currentChance.AngriffSp.Count > 0 && currentChance.AngriffSp[0] != null)
                {
                    nachname = currentChance.AngriffSp[0].GetNameGekuerzt(20,false); 
                }
                if (currentChance.AngriffSp[0] == null)
                {
                    break;
                }
                // Outside ElfmeterSO, a result of Abschlag or Tor counts as a shot for the
                // shooter. Abseits instead adds the offside rating event and stat after the shot
                // text.
                if (currentChance.Art != MatchEvent.SpielEventArt.ElfmeterSO)
                {
                    if (currentChance.Result == MatchEvent.SpielEventResult.Abschlag || currentChance.Result == MatchEvent.SpielEventResult.Tor)
                    {
                        currentChance.AngriffSp[0].spielStats.AddTorschuss();
                    }
                }
                Ticker.AddTextTorschuss(ablauf.GameTime,nachname, currentChance,ablauf.dasSpiel);

                if (currentChance.Result == MatchEvent.SpielEventResult.Abseits)
                {
                    currentChance.AngriffSp[0].SpielWerteventAbseits(ablauf.dasSpiel.istPokalspiel, ablauf.dasSpiel.istLaenderspiel, ablauf.dasSpiel.derPokalTyp);

                    currentChance.AngriffSp[0].spielStats.AddAbseits();
                }


                break;

            // keinTor plays its effect except in a ticker match and marks the ticker line as no
            // goal. The cup type and national flag for the stat entries are read from
            // Grafik_Spiel; a non-cup game keeps type 0 and non-national.
            case ChanceState.keinTor:


                if (ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                {
                    SpielEffekte.instance.PlaykeinTor();
                }

                Ticker.currentZeile.SetChancenTorart(false);

                istnationalspiel = false;
                pokaltyp = 0;
                bool pokalstat = Grafik_Spiel.SpielistPokal;
                if (pokalstat)
                {
                    PokalSpiel dasSpiel = (PokalSpiel)Grafik_Spiel.aktuelleSpiel;
                    pokaltyp = dasSpiel.pPokal.m_Pokaltyp;
                    if (dasSpiel.istNationalspiel())
                    {
                        istnationalspiel = true;
                    }
                }
                else
                {
                    istnationalspiel = false;
                }



                if (currentChance.TW != null)
                {
                    // Only a shot the goalkeeper holds (Abschlag) is a save and a shot on target;
                    // offside and a shot wide (Abstoss) are not.
                    if (currentChance.Result == MatchEvent.SpielEventResult.Abschlag)
                    {
                        currentChance.TW.spielStats.AddParade();
                        currentChance.TW.spielStats.AddaufsTor();
                        Spieler_H.TWStatEintragen(currentChance.TW, pokalstat, istnationalspiel, pokaltyp, true);
                    }
                    // Only chances with a goalkeeper get the shooter's miss value.
                    currentChance.GetChancenSpieler().SpielWerteventKeinTor(currentChance.Art);
                }

                // A shootout kick records a miss. The state then moves on to Ende at once instead
                // of waiting on the timer.
                if (currentChance.Art == MatchEvent.SpielEventArt.ElfmeterSO)
                {
                    LiveSpiel_SM.elferschiesse.ElferEintragen(false);
                }

                SwitchState(ChanceState.Ende);

                break;
            // CheckTransiton enters Tor before it calls dasSpiel.Tor and updates the score
            // display, so the entries made here come before the score changes.
            case ChanceState.Tor:


                if (ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                {
                    SpielEffekte.instance.PlayTor();
                }

                Ticker.currentZeile.SetChancenTorart(true);


                Spieler aktivespieler = currentChance.GetChancenSpieler();

                pokalstat = Grafik_Spiel.SpielistPokal;
                istnationalspiel = false;
                pokaltyp = 0;
                if (pokalstat)
                {
                    PokalSpiel dasSpiel = (PokalSpiel)Grafik_Spiel.aktuelleSpiel;
                    pokaltyp = dasSpiel.pPokal.m_Pokaltyp;
                    if (dasSpiel.istNationalspiel())
                    {
                        istnationalspiel = true;
                    }
                }
                else
                {
                    istnationalspiel = false;
                }

                // Without a chance player, the remaining goal entries are skipped; the
                // still-running timer later moves Tor on to Ende.
                if (aktivespieler == null)
                    return;






                // The assist goes to the user's player when the chance was passed on, and the
                // scorer then gets a sympathy bonus toward the user. Otherwise the second
                // attacker, if not null, gets an assist when the roll is below
                // SC_SimulationSetting.AssistsbeiTorschuss, except for ElfmeterSO, Elfmeter and
                // Freistoss chances.
                if (Assist)
                {
                    currentPlayer.m_NutzerSpieler.spielStats.AddAssist();
                    aktivespieler.SymphatieBonus(aktnummer - 1, 1);
                    Spieler_H.AssistinSpielerEintragen(currentPlayer.m_NutzerSpieler, Grafik_Spiel.SpielistPokal, istnationalspiel, pokaltyp, currentChance.Art);               
                }
                else if (RandN.GetZufall(100) < SC_SimulationSetting.AssistsbeiTorschuss && (currentChance.Art != MatchEvent.SpielEventArt.ElfmeterSO &&
                    currentChance.Art != MatchEvent.SpielEventArt.Elfmeter && currentChance.Art != MatchEvent.SpielEventArt.Freistoss))
                {
                    if (currentChance.AngriffSp[1] != null)
                    {
                        currentChance.AngriffSp[1].spielStats.AddAssist();
                        Spieler_H.AssistinSpielerEintragen(currentChance.AngriffSp[1], Grafik_Spiel.SpielistPokal, istnationalspiel, pokaltyp, currentChance.Art);
                    }
                }

                if (currentChance.TW != null)
                {
                    currentChance.TW.spielStats.AddaufsTor();
                    Spieler_H.TWStatEintragen(currentChance.TW, pokalstat, istnationalspiel, pokaltyp, false);
                }

                // Match-end code passed to TorinSpielerEintragen: 1 when the game ends with
                // Verlaengerung, 2 with Elfmeterschiessen, and 0 otherwise.
                int penalty = 0;
                if (ablauf.dasSpiel.m_Spielende == Spiel.Spiellaenge.Verlaengerung)
                {
                    penalty = 1;
                }
                else if (ablauf.dasSpiel.m_Spielende == Spiel.Spiellaenge.Elfmeterschiessen)
                {
                    penalty = 2;
                }


                // A shootout goal is entered into the shootout tally and recorded with first
                // argument 2; any other goal uses 0.
                if (currentChance.Art == MatchEvent.SpielEventArt.ElfmeterSO)
                {

                    LiveSpiel_SM.elferschiesse.ElferEintragen(true);
                    Spieler_H.TorinSpielerEintragen(2, aktivespieler, Grafik_Spiel.SpielistPokal, istnationalspiel, pokaltyp, currentChance, false, false, penalty);
                }
                else
                {
                    Spieler_H.TorinSpielerEintragen(0, aktivespieler, Grafik_Spiel.SpielistPokal, istnationalspiel, pokaltyp, currentChance, false, false, penalty);

                }

                break;



            // Ende stops the timer. The match continues from here only when Mausbestaetigung is
            // off; when it is on, this class does nothing more.
            case ChanceState.Ende:

                CancelInvoke("UpdateChancezeit");
                if (SC_SettingSpiel.Mausbestaetigung)
                {


                }
                else
                {
                    ablauf.SpielForsetzen();
                }




                break;

            // EndePause restarts the timer without resetting ChancenLaenge. It reaches Ende once
            // the count passes six times ChancenPause, starting from wherever the count stood.
            case ChanceState.EndePause:

                float refreshZeit = Chancespeed * 0.001f;
                InvokeRepeating("UpdateChancezeit", 0f, refreshZeit);

                break;

            case ChanceState.Aus:

                break;
        }




    }


    /// <summary>
    /// Does no work for any state; it serves only as the exit half of SwitchState.
    /// </summary>
    void ExitState(ChanceState oldState)
    {
        switch (oldState)
        {
            case ChanceState.Aus:
                break;
            case ChanceState.Start:
                break;
            case ChanceState.Spielerchance:
                break;
            case ChanceState.Phase1:
                break;
            case ChanceState.Phase2:
                break;
            case ChanceState.Abschluss1:
                break;
            case ChanceState.Abschluss2:
                break;           
            case ChanceState.Tor:
                break;
            case ChanceState.Ende:
               
                break;
            case ChanceState.MitspielerUeberlassen:                                
                break;

            case ChanceState.keinTor:
                break;
            case ChanceState.EndePause:
                break;
        }
    }

    /// <summary>
    /// Timer callback: adds one interval to ChancenLaenge, then checks for a transition. With
    /// ChancenPause 1.5, Phase2 follows after 1.5, Abschluss1 after 3, Abschluss2 after 4.5, the
    /// result after 6 and Ende after a goal at 9, all counted from Start.
    /// </summary>
    void UpdateChancezeit()
    {

        ChancenLaenge += Chancespeed * 0.001f;
        ProcessStateMachine();
    }

    /// <summary>
    /// Always returns false, because CheckTransiton does.
    /// </summary>
    public bool ProcessStateMachine()
    {
        return CheckTransiton();
    }

    /// <summary>
    /// Compares ChancenLaenge with fixed multiples of ChancenPause, so each threshold is counted
    /// from the last reset rather than from the previous state. States without a case here never
    /// change on the timer.
    /// </summary>
    public bool CheckTransiton()
    {
        switch (currentState)
        {
            case ChanceState.Start:
                if (currentChance.Spieler == MatchEvent.ChanceSpieler.KI)
                {
                    SwitchState(ChanceState.Phase1);
                }
                break;
            case ChanceState.MitspielerUeberlassen:
                    SwitchState(ChanceState.Phase2);                
                break;

            case ChanceState.Phase1:
                if (ChancenLaenge > SC_SettingSpiel.ChancenPause)
                {
                    SwitchState(ChanceState.Phase2);
                }
                break;

            case ChanceState.Phase2: 
                if (ChancenLaenge > SC_SettingSpiel.ChancenPause* 2)
                {
                    SwitchState(ChanceState.Abschluss1);
                }
                break;

            case ChanceState.Abschluss1:
                if (ChancenLaenge > SC_SettingSpiel.ChancenPause * 3)
                {
                    SwitchState(ChanceState.Abschluss2);
                }
                break;

            case ChanceState.Abschluss2:
                if (ChancenLaenge > SC_SettingSpiel.ChancenPause * 4)
                {


                    // The result set in Abschluss2 picks the branch. Only Tor adds to the score,
                    // for the home side when home had the ball.
                    if (currentChance.Result == MatchEvent.SpielEventResult.Tor)
                    {
                        SwitchState(ChanceState.Tor);
                        ablauf.dasSpiel.Tor(currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim);
                        ablauf.Anzeige.UpdateSpielstand();
                    }
                    else
                    {
                        SwitchState(ChanceState.keinTor);
                    }
                }

                break;

            case ChanceState.EndePause: 
                if (ChancenLaenge > SC_SettingSpiel.ChancenPause * 6)
                {
                    SwitchState(ChanceState.Ende);
                }
                break;

            case ChanceState.Tor:
                if (ChancenLaenge > SC_SettingSpiel.ChancenPause * 6)
                {
                    SwitchState(ChanceState.Ende);
                }

                break;
            case ChanceState.Aus:
                break;
        }
        return false;
    }
}


/// <summary>
/// Tally of a penalty shootout. HeimTor and GastTor hold one result per taker, index for index with
/// HeimSchuetzen and GastSchuetzen, and the two counters give each side's next kick.
/// </summary>
public class SC_Elferschiessen
{
    public List<bool> HeimTor = new List<bool>();
    public List<bool> GastTor = new List<bool>();
    public int currentHeimElfer = 0;
    public int currentGastElfer = 0;
    public List<Spieler> HeimSchuetzen = new List<Spieler>();
    public List<Spieler> GastSchuetzen = new List<Spieler>();



    /// <summary>
    /// Counts the true entries of one side. Untaken kicks hold false, so they never add to the
    /// count.
    /// </summary>
    public int GetElferTore(bool Heim)
    {
        int AnzTore = 0;
        List<bool> Elferuebersicht;
        if (Heim)
        {
            Elferuebersicht = HeimTor;
        }
        else
        {
            Elferuebersicht = GastTor;
        }

        for (int i = 0; i < Elferuebersicht.Count; i++)
        {
            if (Elferuebersicht[i])
            {
                AnzTore++;
            }
        }
        return AnzTore;        
    }

    /// <summary>
    /// Clears both counters and all four lists; GetSchuetzen fills them again.
    /// </summary>
    public void Reset()
    {
        currentHeimElfer = 0;
        currentGastElfer = 0;

        HeimTor.Clear();
        GastTor.Clear();
        HeimSchuetzen.Clear();
        GastSchuetzen.Clear();
    }

    /// <summary>
    /// Loads the takers of both teams from SC_Ablauf.HeimTeam and GastTeam and trims the longer
    /// list to the length of the shorter one; for example, 11 home and 10 guest takers leave 10
    /// each. It then adds a false slot per taker and moves a user player to the first place.
    /// </summary>
    public void GetSchuetzen(SC_Ablauf ablauf)
    {
        HeimTor.Clear();
        GastTor.Clear();
        HeimSchuetzen = SC_Ablauf.HeimTeam.m_mannschaft.GetElfmeterschuetzen(true);
        GastSchuetzen = SC_Ablauf.GastTeam.m_mannschaft.GetElfmeterschuetzen(true);

        currentHeimElfer = 0;
        currentGastElfer = 0;

        if (GastSchuetzen.Count < HeimSchuetzen.Count)
        {
            while (HeimSchuetzen.Count > GastSchuetzen.Count)
            {
                HeimSchuetzen.RemoveAt(HeimSchuetzen.Count - 1);
            }
        }
        if (GastSchuetzen.Count > HeimSchuetzen.Count)
        {
            while (GastSchuetzen.Count > HeimSchuetzen.Count)
            {
                GastSchuetzen.RemoveAt(GastSchuetzen.Count - 1);
            }

        }


        // Each taker gets a slot set to false, so GetElferTore counts only kicks stored as goals.
        for (int i =0; i<HeimSchuetzen.Count;i++)
        {
            Deb.Log("Heimschuetze " + i.ToString() + " " + HeimSchuetzen[i].GetNameGekuerzt(12,false) + " " + HeimSchuetzen[i].getTrainingswert(TrainingsWert.TrainingsWertTyp.Elfmeter).ToString());
                HeimTor.Add(false);
        }
        for (int i = 0; i < GastSchuetzen.Count; i++)
        {
            Deb.Log("GastSchuetzen " + i.ToString() + " " + GastSchuetzen[i].GetNameGekuerzt(12, false) + " " + GastSchuetzen[i].getTrainingswert(TrainingsWert.TrainingsWertTyp.Elfmeter).ToString());
            GastTor.Add(false);
        }

        // The first taker is saved once before the loop. A user player found at index i swaps
        // places with that saved taker, so the user kicks first for that side.
        Spieler tempspieler = HeimSchuetzen[0];
        for (int i=0;i< HeimSchuetzen.Count;i++)
        {
            if (Game.istNutzerSpieler(HeimSchuetzen[i]))
            {
                HeimSchuetzen[0] = HeimSchuetzen[i];
                HeimSchuetzen[i] = tempspieler;
            }
        }


        tempspieler = GastSchuetzen[0];
        for (int i = 0; i < GastSchuetzen.Count; i++)
        {
            if (Game.istNutzerSpieler(GastSchuetzen[i]))
            {
                GastSchuetzen[0] = GastSchuetzen[i];
                GastSchuetzen[i] = tempspieler;
            }
        }
    }


    /// <summary>
    /// Appends a fresh taker list to each side when the takers run out, with a miss slot for each
    /// one. As in GetSchuetzen, both sides get as many takers as the shorter list holds.
    /// </summary>
    public void GetWeitereSchuetzen()
    {
        List<Spieler> HeimSchuetzenNeu = SC_Ablauf.HeimTeam.m_mannschaft.GetElfmeterschuetzen(true);
        List<Spieler> GastSchuetzenNeu = SC_Ablauf.GastTeam.m_mannschaft.GetElfmeterschuetzen(true);
        int anzahl = Mathf.Min(HeimSchuetzenNeu.Count, GastSchuetzenNeu.Count);

        for (int i = 0; i < anzahl; i++)
        {
            Deb.Log("Weitere Heimschuetze " + i.ToString() + " " + HeimSchuetzenNeu[i].GetNameGekuerzt(12, false) + " " + HeimSchuetzenNeu[i].getTrainingswert(TrainingsWert.TrainingsWertTyp.Elfmeter).ToString());
            // New takers are appended after the existing ones, so the counters continue into the
            // new slots without a reset.
            HeimSchuetzen.Add( HeimSchuetzenNeu[i]);
            HeimTor.Add(false);
        }
        for (int i = 0; i < anzahl; i++)
        {
            Deb.Log("Weitere GastSchuetzen " + i.ToString() + " " + GastSchuetzenNeu[i].GetNameGekuerzt(12, false) + " " + GastSchuetzenNeu[i].getTrainingswert(TrainingsWert.TrainingsWertTyp.Elfmeter).ToString());
            GastSchuetzen.Add(GastSchuetzenNeu[i]);
            GastTor.Add(false);
        }

    }







    /// <summary>
    /// Stores one kick for the side whose turn it is. Home kicks while its count is not above the
    /// guest count, so home always takes the first kick of each round: from 0:0 home kicks, at 1:0
    /// guest kicks, and at 1:1 home kicks again.
    /// </summary>
    public void ElferEintragen(bool tor)
    {
        if (currentHeimElfer <= currentGastElfer)
        {
            HeimTor[currentHeimElfer] = tor;
            currentHeimElfer++;
        }
        else
        {
            GastTor[currentGastElfer] = tor;
            currentGastElfer++;
        }

    }


    /// <summary>
    /// Returns the taker at the side's current index without advancing it; ElferEintragen does the
    /// advancing. When the guest takes the last listed kick, both lists are extended first, because
    /// guest kicks second in each round and home needs a taker for the next round.
    /// </summary>
    public Spieler GetNextSchuetzen(bool Heim)
    {
        Spieler Schuetze=null;
        if (Heim)
        {
            Schuetze = HeimSchuetzen[currentHeimElfer];
        }
        else
        {
            Schuetze = GastSchuetzen[currentGastElfer];
            if (currentGastElfer == GastSchuetzen.Count - 1)
            {
                GetWeitereSchuetzen();
            }
        }
       return Schuetze;        
    }


    /// <summary>
    /// The shootout ends only after full rounds: both sides have at least five kicks, equal counts
    /// and different goal totals. So 4:3 after five kicks each ends it, 4:4 continues one kick each
    /// at a time, and no lead ends it before the fifth round is complete.
    /// </summary>
    public bool istBeendet()
    {
        if ( currentHeimElfer >= 5 && currentGastElfer >= 5 && currentHeimElfer == currentGastElfer)
        {
            if (GetElferTore(true) != GetElferTore(false))
            {
                Deb.Log("Elferschießen Ende" + GetElferTore(true).ToString() + ":" + GetElferTore(false).ToString());
                Deb.Log("Heim Elfer:");
                for (int i = 0; i < HeimTor.Count; i++)
                {
                    Deb.Log(HeimTor[i].ToString() + " - " + HeimSchuetzen[i].GetNameGekuerzt(25,false));
                }
                Deb.Log("Gast Elfer:");
                for (int i = 0; i < GastTor.Count; i++)
                {
                    Deb.Log(GastTor[i].ToString() + " - " + GastSchuetzen[i].GetNameGekuerzt(25, false));
                }
                return true;
            }
        }
        return false;
    }
}
