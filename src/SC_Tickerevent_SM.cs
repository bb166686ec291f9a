/*
 * Runs one ticker event, of the kind held in dasTickerEvent, through a timed series of states and
 * writes ticker texts along the way. SetEvent or SwitchState with Start begins it: EnterState does
 * each state's entry work, and EnterStart labels the current chance under ablauf.lSpiel.chance_SM
 * and posts the opening line. A repeating Unity invoke of UpdateEventzeit then raises
 * ChancenLaenge, and CheckTransiton picks the next state once the pause from
 * SC_SettingSpiel.ChancenPause has passed. Random rolls, shifted by values from the referee and
 * from the user's settings and training values, set Result, which picks both the text and the
 * later path; Meckern and SonnenscheinMoeglich add extra branches for fouls. Where the user may
 * act, the choice is made at once or through the shared SpielAktionDialog, and EventAktiv holds
 * the timed checks until it is answered. Entering Ende stops the timer, clears Result and calls
 * SpielForsetzen on ablauf.
 */
using UnityEngine;

/// <summary>
/// Steat machine for the Tickerevents in the SpielTicker Scene.
/// </summary>

public class SC_Tickerevent_SM : MonoBehaviour {
    
    /// <summary>
    /// Kind of event being run. EnterStart, the phase entries in EnterState and CheckTransiton each
    /// branch on this value, so it must be set, through SetEvent, before the machine is switched to
    /// Start.
    /// </summary>
    public enum Tickerevent
    {
        Aus = 0,
        Verletzung = 1,
        Foul = 2,
        Wechsel = 3,
        NutzerWechselEin = 4,
        NutzerWechselAus = 5,
        /// <summary>
        /// A SpielerEvent takes its SpielEventArt from the current chance instead of setting one,
        /// and its path then depends on whether that Art is Entscheidung, Schwalbe, Zeitspiel or
        /// Abseits.
        /// </summary>
        SpielerEvent = 6
    }
    //the actual state
    public TickereventState currentState;
    //the Tickerevent
    public Tickerevent dasTickerEvent;
    /// <summary>
    /// States handled by EnterState and CheckTransiton. A run goes Start, Phase1, Phase2 and then,
    /// by event kind and Result, through Phase3, Phase4, Phase5 or Spieleraktion to Ende. Start is
    /// only passed through, because its entry moves on to Phase1 within the same call, and Aus is
    /// the idle state set by PrepareStateMachine and Reset.
    /// </summary>
    public enum TickereventState
    {
        Aus = 0,
        Start = 1,
        Phase1 = 2,
        Phase2 = 3,
        Phase3 = 4,
        Phase4 = 5,
        Phase5 = 6,
        Ende = 7,
        Spieleraktion = 8
        
    }
    /// <summary>
    /// Step in thousandths of a second. EnterState turns 10 into a 0.01 s repeat interval for
    /// UpdateEventzeit, and UpdateEventzeit adds the same 0.01 to ChancenLaenge on each call.
    /// </summary>
    private float Chancespeed = 10;
    
    //der Ablauf
    public SC_Ablauf ablauf;
    /// <summary>
    /// Receives every ticker text this class writes, through AddText, AddTextFoulspiel,
    /// AddTextEntscheidung and AddTextEventPhase, all stamped with ablauf.GameTime.
    /// </summary>
    public SC_Ticker Ticker;
    /// <summary>
    /// Time spent in the current phase. The Start entry and the entries of Phase2 to Phase5 set it
    /// to 0, UpdateEventzeit raises it, and CheckTransiton compares it with twice
    /// SC_SettingSpiel.ChancenPause. Spieleraktion does not wait on it.
    /// </summary>
    private float ChancenLaenge;

    
    /// <summary>
    /// Set by EnterState on each entry and, for Verletzung and Foul, set again by EnterStart from
    /// the chance's Ballbesitz. In single-player mode EnterState can only set these two to true, so
    /// a value that is true stays true until EnterStart sets it to false.
    /// </summary>
    private bool HeimSpieler;
    private bool AuswSpieler;
    /// <summary>
    /// True while a dialog opened by this class awaits an answer. CheckTransiton holds Phase2 of a
    /// SpielerEvent and the Spieleraktion state while it is true. Within this class only
    /// PrepareStateMachine and Reset clear it, so moving on after a dialog depends on it being
    /// cleared from outside; the dialog is given this instance through tickerevent_SM.
    /// </summary>
    public bool EventAktiv;
    /// <summary>
    /// Outcome code of the latest roll, from 0 to 4. It is passed to AddTextEventPhase to choose
    /// the text, and CheckTransiton reads it after Phase2 of a Foul and after Phase4 of a Schwalbe
    /// to choose the next state. Entering Ende sets it back to 0.
    /// </summary>
    public int Result;


    /// <summary>
    /// Holds the user's choice in m_KlickEvent. Automatic decisions write m_KlickEvent on whatever
    /// instance is held here, while the popup branches first replace it with
    /// SpielAktionDialog.GetMainInstance().
    /// </summary>
    public SpielAktionDialog aktionsDialog;


    /// <summary>
    /// Gets the current state.
    /// </summary>
    /// <returns>The state.</returns>
    public TickereventState getState()
    {
        return this.currentState;
    }


    /// <summary>
    /// Prepares the state machine.
    /// </summary>
    public void PrepareStateMachine()
    {
        // Puts the machine into the idle Aus state with no open dialog and no outcome. Unlike
        // Reset, it also makes sure aktionsDialog is non-null, which the automatic decision
        // branches rely on, because they write m_KlickEvent without fetching a dialog first.
        EventAktiv = false;
        currentState = TickereventState.Aus;
        Result = 0;
        if (aktionsDialog == null)
        {
            aktionsDialog = new SpielAktionDialog();
        }
    }


    /// <summary>
    /// Resets this instance.
    /// </summary>
    public void Reset()
    {
        // Sets the same idle values as PrepareStateMachine but keeps the current aktionsDialog. It
        // neither cancels the UpdateEventzeit invoke nor clears ChancenLaenge, so a running timer
        // keeps calling CheckTransiton, which does nothing in the Aus state.
        EventAktiv = false;
        currentState = TickereventState.Aus;
        Result = 0;
    }


    /// <summary>
    /// Switchs the state.
    /// </summary>
    /// <param name="newState">The new state.</param>
    public void SwitchState(TickereventState newState)
    {
        // exit current state
        ExitState(currentState);

        //switch to new state		
        EnterState(newState);
    }

    
    /// <summary>
    /// Stores the event kind before switching, because EnterStart and every later step branch on
    /// dasTickerEvent. Calling SwitchState(Start) directly would run the kind left over from the
    /// previous event.
    /// </summary>
    public void SetEvent(TickereventState newState, Tickerevent Event)
    {
        this. dasTickerEvent = Event;
        // SwitchState runs ExitState, which has no work for any state, and then EnterState. Entry
        // work can itself call SwitchState, so one call may pass through several states, as Start
        // does on its way to Phase1.
        this.SwitchState(newState);
    }


    /// <summary>
    /// Opening step for the event in dasTickerEvent, called only from the Start entry. Every kind
    /// except SpielerEvent and Aus writes its matching SpielEventArt onto the current chance, and
    /// the Start entry then copies that Art to DrehbuchEintrag. A SpielerEvent keeps the Art
    /// already on the chance and only uses it to pick its opening text.
    /// </summary>
    private void EnterStart()
    {
        
        switch (this.dasTickerEvent)
        {
            case Tickerevent.Verletzung:
                ablauf.lSpiel.chance_SM.currentChance.Art = MatchEvent.SpielEventArt.Verletzung;
                
                // The side that has Ballbesitz is marked as the user's side, replacing what
                // EnterState worked out from the user's team just before.
                if (ablauf.lSpiel.chance_SM.currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
                {
                    HeimSpieler = true;
                    AuswSpieler = false;
                    
                }
                else
                {
                    HeimSpieler = false;
                    AuswSpieler = true;
                    
                }

                break;
            case Tickerevent.Foul:
                ablauf.lSpiel.chance_SM.currentChance.Art = MatchEvent.SpielEventArt.Foul;
                
                if (ablauf.lSpiel.chance_SM.currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
                {
                    HeimSpieler = true;
                    AuswSpieler = false;
                }
                else
                {
                    HeimSpieler = false;
                    AuswSpieler = true;
                }

                // Runs before AddTextFoulspiel, which receives the same chance. Meckern and
                // SonnenscheinMoeglich later read AngriffSp[0] and AbwehrSp[0] of that chance.
                ablauf.lSpiel.chance_SM.currentChance.FuelleSpielerAktionZufall(ablauf.dasSpiel.m_HeimTeam, ablauf.dasSpiel.m_GastTeam);
                Ticker.AddTextFoulspiel(ablauf.GameTime, Sprache.Text(1136), ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Sprache.Text(1071));

                break;
            case Tickerevent.Wechsel:
                ablauf.lSpiel.chance_SM.currentChance.Art = MatchEvent.SpielEventArt.Wechsel;
                // Wechsel and the two NutzerWechsel kinds only relabel the chance as Wechsel and
                // post a fixed opening line; the two user kinds post the same text.
                Ticker.AddText(ablauf.GameTime, Sprache.Text(1185),2, Sprache.Text(1090),5);
                break;
            case Tickerevent.NutzerWechselEin:
                ablauf.lSpiel.chance_SM.currentChance.Art = MatchEvent.SpielEventArt.Wechsel;
                Ticker.AddText(ablauf.GameTime, Sprache.Text(1244), 2, Sprache.Text(1090), 5);
                break;
            case Tickerevent.SpielerEvent:
                // Any Art other than these four posts no opening text, but the state still moves
                // on to Phase1.
                if (ablauf.lSpiel.chance_SM.currentChance.Art == MatchEvent.SpielEventArt.Entscheidung)
                {
                    Ticker.AddTextEntscheidung(ablauf.GameTime, Sprache.Text(1257), ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Sprache.Text(1258));
                }
                else if (ablauf.lSpiel.chance_SM.currentChance.Art == MatchEvent.SpielEventArt.Schwalbe)
                {
                    Ticker.AddTextEntscheidung(ablauf.GameTime, Sprache.Text(1272), ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Sprache.Text(1273));
                }
                else if (ablauf.lSpiel.chance_SM.currentChance.Art == MatchEvent.SpielEventArt.Zeitspiel)
                {
                    Ticker.AddTextEntscheidung(ablauf.GameTime, Sprache.Text(1298), ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Sprache.Text(1299));
                }
                else if (ablauf.lSpiel.chance_SM.currentChance.Art == MatchEvent.SpielEventArt.Abseits)
                {
                    Ticker.AddTextEntscheidung(ablauf.GameTime, Sprache.Text(1314), ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Sprache.Text(1325));
                }
                
                break;
            case Tickerevent.NutzerWechselAus:
                ablauf.lSpiel.chance_SM.currentChance.Art = MatchEvent.SpielEventArt.Wechsel;
                Ticker.AddText(ablauf.GameTime, Sprache.Text(1244), 2, Sprache.Text(1090), 5);
                break;
            default: 
                break;
        }
        
    }

    /// <summary>
    /// Enters the state. Bitte unbedingt aufsteigend vom Progammablauf nach ordnen
    /// </summary>
    /// <param name="newState">The new state.</param>
    private void EnterState(TickereventState newState)
    {
        
        // Repeat interval in seconds for UpdateEventzeit: 10 * 0.001 = 0.01.
        float xChancespeed = Chancespeed * 0.001f;
        

        //set current state
        currentState = newState;

        Nutzer derNutzer = null;
        // A fresh roll on every entry, so each phase decides from its own number. Adjustments made
        // to temp in one phase never carry into the next, and Spieleraktion tests a different roll
        // from the Phase3 that led to it.
        int temp = RandN.GetZufall(10000);
        
       
        // Chooses the user whose settings and values apply. In multiplayer this is the user on the
        // side that has Ballbesitz in the current chance; otherwise it is the current player,
        // whose team is compared with both sides of the match.
        if (Game.istMultiplayerSpiel)
        {
            if (ablauf.lSpiel.chance_SM.currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
            {
                derNutzer = Game.pNutzerHeim;
                Game.GetNutzerNummer(derNutzer);
                
                HeimSpieler = true;
                AuswSpieler = false;
                
            }
            else
            {
                derNutzer = Game.pNutzerGast;
                Game.GetNutzerNummer(derNutzer);
                
                HeimSpieler = false;
                AuswSpieler = true;
                
            }
        }
        else
        {
            derNutzer = Game.getcurrentPlayer();
            Game.GetNutzerNummer(derNutzer);

            // SpielerTeam is asked with each team's national-team flag. Each comparison can only
            // set its flag to true, and neither flag is reset here.
            if (ablauf.dasSpiel.m_HeimTeam == derNutzer.SpielerTeam(ablauf.dasSpiel.m_HeimTeam.istNationalteam()))
            {
                HeimSpieler = true;
            }

            if (ablauf.dasSpiel.m_GastTeam == derNutzer.SpielerTeam(ablauf.dasSpiel.m_GastTeam.istNationalteam()))
            {
                AuswSpieler = true;
            }
        }


        // perform "on enter" action
        switch (currentState)
        {
            // Final state. Cancelling the invoke stops further CheckTransiton calls, Result is
            // cleared for the next event, and SpielForsetzen is called on ablauf. The machine
            // stays in Ende until SwitchState or SetEvent is called again.
            case TickereventState.Ende:

                base.CancelInvoke("UpdateEventzeit");
                Result = 0;
                ablauf.SpielForsetzen();
                

                break;
            // ChancenLaenge has to be 0 before Phase1, because Phase1 has no entry case that
            // clears it.
            case TickereventState.Start:
                //das Tickerevent wird gestartet
                ChancenLaenge = 0;
                // EnterStart has to run before the copy below, because it sets the Art that
                // DrehbuchEintrag receives.
                EnterStart();
                SC_Chance_GL.instance.DrehbuchEintrag.Art = ablauf.lSpiel.chance_SM.currentChance.Art;
                // Moves to Phase1 inside this call, and the timer is started only after that, so
                // its first tick, 0.2 s later, already finds Phase1. Phase1 has no entry work
                // beyond the shared user lookup and roll.
                SwitchState(TickereventState.Phase1);

                // From here UpdateEventzeit runs every 0.01 s until the Ende entry cancels it.
                base.InvokeRepeating("UpdateEventzeit", 0.2f, xChancespeed);
                break;
            // For a Foul, this entry decides the outcome of the foul itself. A lower temp lands in
            // a lower band (3, then 2, then 1). The adjustments push temp down when the user's
            // club is attacking and up when it defends.
            case TickereventState.Phase2:
                //Foulsequenz
                ChancenLaenge = 0;

                // The value from GetKompetenzEinluss is taken off for every event kind, but only
                // the Foul branch below uses temp.
                temp -= ablauf.dasSpiel.tempSchiri.GetKompetenzEinluss();
                
                // Example: if the integer SchiriEinstellung were 2, EinflussSchiriEinstellung 500
                // and the sympathy 300, an attacking user would lower temp by 1300, for instance
                // from 4000 to 2700. A defending user would raise it by the same 1300.
                if (Spiel_H.GetAngriffVerein(ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel) == derNutzer.m_SpielVerein)
                {
                    //Der Nutzer hat Angriff
                    temp -= (int)derNutzer.spielverhalten.m_SchiriEinstellung * SC_SettingSpiel.EinflussSchiriEinstellung;
                    temp -= derNutzer.m_Sympathie.GetSchiriSympahtie();
                }
                else
                {
                    //Der Nutzer hat Verteidigung
                    temp += (int)derNutzer.spielverhalten.m_SchiriEinstellung * SC_SettingSpiel.EinflussSchiriEinstellung;
                    temp += derNutzer.m_Sympathie.GetSchiriSympahtie();
                }
                switch (this.dasTickerEvent)
                {

                    case Tickerevent.Foul:

                        // The bands add up. With TickerElfmeter 500 and TickerFreistoss 3000, temp
                        // 400 gives 3, temp 2000 gives 2 and temp 3500 gives 1. A negative temp
                        // also falls into the first band.
                        if (temp < SC_SettingSpiel.TickerElfmeter)
                        {
                            Result = 3;

                        }
                        else if (temp < SC_SettingSpiel.TickerFreistoss + SC_SettingSpiel.TickerElfmeter)
                        {
                            Result = 2;
                        }
                        else
                        {
                            Result = 1;
                            // Only a roll in band 1 can become 4 through Meckern, and
                            // CheckTransiton sends Result 4 to Phase4 instead of Ende.
                            if (Meckern(derNutzer))
                            {
                                Result = 4;
                            }


                        }
                        // The Foul text is written with the final Result, so it already includes a
                        // complaint.
                        Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);


                        break;
                    case Tickerevent.Verletzung:
                        // The other kinds write their Phase2 text with Result 0 and leave the
                        // Result field unchanged.
                        Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);
                        break;

                    case Tickerevent.Wechsel:
                        Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);
                        break;

                    case Tickerevent.NutzerWechselEin:
                        Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);
                        break;

                    case Tickerevent.NutzerWechselAus:
                        Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);
                        break;

                    case Tickerevent.SpielerEvent:
                        // A SpielerEvent makes its choice in EnterSpielerEventPhase2 with that
                        // method's own rolls. The temp adjusted above is not passed on.
                        this.EnterSpielerEventPhase2(derNutzer);
                        break;


                    default:

                        break;
                }
                break;
            // In this class, the only move into this state comes from Phase3 of a Foul when
            // SonnenscheinMoeglich allows it. The choice lands in aktionsDialog.m_KlickEvent,
            // either at once or later from the dialog, and CheckTransiton acts on it at the next
            // tick without waiting for ChancenLaenge.
            case TickereventState.Spieleraktion:
                //Spieleraktion

                switch (this.dasTickerEvent)
                {

                    case Tickerevent.Foul:
                        // A Tickerspiel match shows no dialog, and the answer comes from this
                        // entry's fresh roll: streitlustig always gives 1, gespraechig gives 1
                        // when temp is above 2000, normal when above 8000, and any other setting
                        // gives 0.
                        if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel)
                        {
                            if (derNutzer.spielverhalten.m_SchiriEinstellung == Spielverhalten.schiriEnum.streitlustig)
                            {
                                aktionsDialog.m_KlickEvent = 1;
                            }
                            else if (derNutzer.spielverhalten.m_SchiriEinstellung == Spielverhalten.schiriEnum.gespraechig)
                            {
                                if (temp > 2000)
                                {
                                    aktionsDialog.m_KlickEvent = 1;
                                }
                                else
                                {
                                    aktionsDialog.m_KlickEvent = 0;
                                }
                            }
                            else if (derNutzer.spielverhalten.m_SchiriEinstellung == Spielverhalten.schiriEnum.normal)
                            {
                                if (temp > 8000)
                                {
                                    aktionsDialog.m_KlickEvent = 1;
                                }
                                else
                                {
                                    aktionsDialog.m_KlickEvent = 0;
                                }

                            }
                            else
                            {
                                //Spieler gibt auf, egal was er einmal war.
                                aktionsDialog.m_KlickEvent = 0;

                            }
                        }

                        else
                        {
                            // EventAktiv is raised before the popup so that CheckTransiton waits
                            // for the answer. GetMainInstance replaces the held dialog, so
                            // CheckTransiton later reads m_KlickEvent from the same instance that
                            // is filled in here.
                            EventAktiv = true;
                            aktionsDialog = SpielAktionDialog.GetMainInstance();
                            aktionsDialog.tickerevent_SM = this;
                            aktionsDialog.m_Titel.m_Text = Sprache.Text(92)+" "+Sprache.Text(632);
                            
                            aktionsDialog.m_Text.m_Text = Sprache.Text(1246) + "\n" + Sprache.Text(1247);
                            aktionsDialog.OK_Button.m_Text = Sprache.Text(1245);
                            aktionsDialog.Abr_Button.m_Text = Sprache.Text(20);
                            Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielevent);

                        }

                        break;

                    // Same pattern for NutzerWechselEin, except that a Tickerspiel match always
                    // answers 0.
                    case Tickerevent.NutzerWechselEin:
                        if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel)
                        {
                            // Spieler will keinen Wechsel starten
                            aktionsDialog.m_KlickEvent = 0;


                        }
                        else
                        {
                            EventAktiv = true;
                            aktionsDialog = SpielAktionDialog.GetMainInstance();
                            aktionsDialog.tickerevent_SM = this;
                            aktionsDialog.m_Titel.m_Text = Sprache.Text(1248);
                            aktionsDialog.m_Text.m_Text = Sprache.Text(1249);
                            aktionsDialog.OK_Button.m_Text = Sprache.Text(1250);
                            aktionsDialog.Abr_Button.m_Text = Sprache.Text(153);
                            Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielevent);
                        }

                        // Starts the UpdateEventzeit invoke with the same 0.2 s delay and 0.01 s
                        // interval as the Start entry, for both branches of NutzerWechselEin.
                        base.InvokeRepeating("UpdateEventzeit", 0.2f, xChancespeed);
                        break;
                }
                break;
            // Follow-up step. A Foul decides its card here, while a SpielerEvent rolls a new
            // Result only for Zeitspiel and Abseits; the other kinds only write text.
            case TickereventState.Phase3:

                //Nachgeschichte
                ChancenLaenge = 0;
                switch (this.dasTickerEvent)
                {

                    case Tickerevent.Verletzung:

                        Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);

                        break;
                    case Tickerevent.SpielerEvent:

                        // Entscheidung and Schwalbe arrive here after a non-zero choice and only
                        // write text. Zeitspiel and Abseits arrive after choosing 0, and the
                        // Result they roll here overwrites the 0 that CheckTransiton set.
                        switch (ablauf.lSpiel.chance_SM.currentChance.Art)
                        {
                            case MatchEvent.SpielEventArt.Entscheidung:
                                
                                Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);

                                break;
                            case MatchEvent.SpielEventArt.Schwalbe:
                                
                                Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);

                                break;
                            case MatchEvent.SpielEventArt.Zeitspiel:
                                // Cleverness raises temp and so makes Result 1 rarer. A roll of
                                // 800 with Cleverness 50 becomes 800 + 250 = 1050, which gives 0.
                                temp += (derNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Cleverness) *5);
                                if ((temp) < (1000))
                                {
                                    Result = 1;
                                }
                                else
                                {
                                    Result = 0;
                                }
                                Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);

                                break;
                            case MatchEvent.SpielEventArt.Abseits:
                                // Abseits compares the unadjusted roll of this entry with 5000.
                                if ((temp) < (5000))
                                {
                                    Result = 1;
                                }
                                else
                                {
                                    Result = 0;
                                }
                                Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);

                                break;
                            default:
                                break;
                        }
                        break;
                    case Tickerevent.Wechsel:
                        Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);
                        break;

                    case Tickerevent.NutzerWechselEin:
                        Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);
                        break;
                    case Tickerevent.NutzerWechselAus:
                        Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);
                        break;
                    // A Foul reaches Phase3 only with Result 2 or 3 from Phase2, and the card
                    // rolled here replaces that Result.
                    case Tickerevent.Foul:

                        // GetHaerteEinluss, not the competence value used in Phase2, is taken off
                        // here, followed by the same attack and defence adjustments.
                        temp -= ablauf.dasSpiel.tempSchiri.GetHaerteEinluss();

                        if (Spiel_H.GetAngriffVerein(ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel) == derNutzer.m_SpielVerein)
                        {
                            //Der Nutzer hat Angriff
                            temp -= (int)derNutzer.spielverhalten.m_SchiriEinstellung * SC_SettingSpiel.EinflussSchiriEinstellung;
                            temp -= derNutzer.m_Sympathie.GetSchiriSympahtie();
                        }
                        else
                        {
                            //Der Nutzer hat Verteidigung
                            temp += (int)derNutzer.spielverhalten.m_SchiriEinstellung * SC_SettingSpiel.EinflussSchiriEinstellung;
                            temp += derNutzer.m_Sympathie.GetSchiriSympahtie();
                        }

                        // The card bands add up as well. With TickerRoteKarte 300 and
                        // TickerGelbeKarte 2500, temp 200 gives 3, temp 1800 gives 2 and temp 2800
                        // gives 1.
                        if (temp < SC_SettingSpiel.TickerRoteKarte)
                        {
                            Result = 3;

                        }
                        else if (temp < SC_SettingSpiel.TickerRoteKarte + SC_SettingSpiel.TickerGelbeKarte)
                        {
                            Result = 2;
                        }
                        else
                        {
                            Result = 1;

                        }

                        // When the user's player is AbwehrSp[0] and may use skill 6, the card text
                        // is held back and Spieleraktion takes over. Result keeps the card rolled
                        // here, and if the user answers 0, CheckTransiton writes the text with
                        // that Result.
                        if (this.SonnenscheinMoeglich(derNutzer, ablauf.dasSpiel))
                        {
                            this.SwitchState(TickereventState.Spieleraktion);
                        }
                        else
                        {
                            Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                        }

                        break;

                    default:

                        break;
                }
                break;
            case TickereventState.Phase4:
                //Nachnachgeschichte
                ChancenLaenge = 0;
                switch (this.dasTickerEvent)
                {
                    
                    // A Foul reaches Phase4 only with Result 4 from Phase2, so the text written
                    // here uses 4, and CheckTransiton then ends the event.
                    case Tickerevent.Foul:
                        Ticker.AddTextEventPhase(4, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                        break;

                    case Tickerevent.SpielerEvent:
                        switch (ablauf.lSpiel.chance_SM.currentChance.Art)
                        {
                            // Entscheidung bands with no user values: below 1000 gives 3, below
                            // 7000 gives 2, and anything else gives 1.
                            case MatchEvent.SpielEventArt.Entscheidung:
                                if ((temp) < (1000))
                                {
                                    Result = 3;
                                }
                                else if ((temp) < (7000))
                                {
                                    Result = 2;
                                }
                                else
                                {
                                    Result = 1;
                                }

                                Ticker.AddTextEventPhase(4, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                break;
                            case MatchEvent.SpielEventArt.Schwalbe:
                                // Subtracting Cleverness times -20 adds 20 per point. The bands do
                                // not follow the order of Result: below 2500 gives 1, below 5000
                                // gives 3, below 7500 gives 2, and anything else gives 4. Example:
                                // a roll of 3000 with Cleverness 40 makes 3800, so Result is 3 and
                                // CheckTransiton goes to Ende, because only 1 and 2 lead to
                                // Phase5.
                                temp = temp - ((derNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Cleverness)) * (-20));
                               
                                if ((temp) < (2500))
                                {
                                    Result = 1;
                                }
                                else if ((temp) < (5000))
                                {
                                    Result = 3;
                                }
                                else if ((temp) < (7500))
                                {
                                    Result = 2;
                                }
                                else
                                {
                                    Result = 4;

                                }

                                Ticker.AddTextEventPhase(4, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                break;
                            case MatchEvent.SpielEventArt.Zeitspiel:
                                // Zeitspiel gets the same 20 per Cleverness point added here and
                                // needs a total below 4000 for Result 1.
                                temp = temp - ((derNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Cleverness)) * (-20));
                                
                                if ((temp) < (4000))
                                {
                                    Result = 1;
                                }
                                else
                                {
                                    Result = 0;
                                }
                                Ticker.AddTextEventPhase(4, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                break;
                            case MatchEvent.SpielEventArt.Abseits:
                                // Schnelligkeit and Ballerwartungshaltung lower temp, which makes
                                // Result 1 likelier. A roll of 7000 with 50 and 40 gives 7000 -
                                // 1500 - 400 = 5100, so Result is 0.
                                temp = temp - 
                                        ((derNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schnelligkeit)) * (30)) - 
                                        ((derNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung)) * (10));
                                if ((temp) < (5000))
                                {
                                    Result = 1;
                                }
                                else
                                {
                                    Result = 0;
                                }
                                Ticker.AddTextEventPhase(4, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                break;
                            default:
                                break;
                        }
                        break;

                    default:

                        break;
                }
                break;
            case TickereventState.Phase5:
                //Nachnachnachgeschichte
                ChancenLaenge = 0;
                switch (this.dasTickerEvent)
                {
                    
                    case Tickerevent.Foul:
                        // Index 5 of m_SPSkillVerwendet is the flag that SonnenscheinMoeglich
                        // checks for skill number 6. Setting it here stops Spieleraktion from
                        // being offered again while it stays true.
                        derNutzer.m_SPSkillVerwendet[5] = true;
                        derNutzer.NutzerSkillTrainingNullstellen(6);
                        
                        // The card is rolled once more, using only GetHaerteEinluss without the
                        // user adjustments of Phase3, and it replaces the Result kept since then.
                        temp -= ablauf.dasSpiel.tempSchiri.GetHaerteEinluss();
                        
                        if ((temp) < (SC_SettingSpiel.TickerRoteKarte))
                        {
                            Result = 3;
                        }
                        else if ((temp) < (SC_SettingSpiel.TickerRoteKarte + SC_SettingSpiel.TickerGelbeKarte))
                        {
                            Result = 2;
                        }
                        else
                        {
                            Result = 1;
                        }

                        Ticker.AddTextEventPhase(5, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                        break;

                    case Tickerevent.SpielerEvent:
                        switch (ablauf.lSpiel.chance_SM.currentChance.Art)
                        {
                            case MatchEvent.SpielEventArt.Schwalbe:
                                // Only Result 1 and 2 from Phase4 get a Phase5 text, which matches
                                // the results for which CheckTransiton enters Phase5.
                                if (Result == 1 || Result == 2)
                                {
                                    Ticker.AddTextEventPhase(5, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                }
                                
                                break;

                            default:
                                break;
                        }
                        break;

                    case Tickerevent.NutzerWechselEin:
                        // Unlike the card bands, BettelNeutral is compared on its own and not
                        // added to BettelNegativ, so band 2 is reached only if BettelNeutral is
                        // above BettelNegativ.
                        if (temp < SC_SettingSpiel.BettelNegativ)
                        {
                            Result = 3;

                        }
                        else if (temp < SC_SettingSpiel.BettelNeutral)
                        {
                            Result = 2;
                        }
                        else
                        {
                            Result = 1;

                        }
                        Ticker.AddTextEventPhase(5, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);

                        break;

                    default:

                        break;
                }
                break;
            case TickereventState.Aus:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Makes the choice of whether to act for a SpielerEvent in Phase2, per Art, and leaves it in
    /// aktionsDialog.m_KlickEvent. CheckTransiton reads it once TransTime has passed and EventAktiv
    /// is false. Arts other than the four handled here leave m_KlickEvent untouched.
    /// </summary>
    public void EnterSpielerEventPhase2(Nutzer pNutzer)
    {
        // These rolls are separate from the one in EnterState. popupWurf (range of GetZufall(100))
        // decides whether the user is asked. A value above the pop-up share setting means an
        // automatic choice, so a higher setting shows the dialog more often. temp decides the
        // automatic choice itself.
        int temp = RandN.GetZufall(10000);
        int popupWurf = RandN.GetZufall(100);
        switch (ablauf.lSpiel.chance_SM.currentChance.Art)
        {
            case MatchEvent.SpielEventArt.Entscheidung:
                // Entscheidung uses the EntscheidungPopAnteilRisiko share, as Zeitspiel does.
                // Example: with a share of 30, a popupWurf above 30 decides automatically and 30
                // or less opens the dialog. A Tickerspiel match never opens it.
                if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel || popupWurf > SC_SettingSpiel.EntscheidungPopAnteilRisiko)
                {
                    // The automatic answer follows m_HaerteEinstellung: brutal always gives 1,
                    // hoch gives 1 when temp is above 2000, normal when above 8000, and any other
                    // setting gives 0.
                    if (pNutzer.spielverhalten.m_HaerteEinstellung == Spielverhalten.haerteEnum.brutal)
                    {
                        aktionsDialog.m_KlickEvent = 1;
                    }
                    else if (pNutzer.spielverhalten.m_HaerteEinstellung == Spielverhalten.haerteEnum.hoch)
                    {
                        if (temp > 2000)
                        {
                            aktionsDialog.m_KlickEvent = 1;
                        }
                        else
                        {
                            aktionsDialog.m_KlickEvent = 0;
                        }
                    }
                    else if (pNutzer.spielverhalten.m_HaerteEinstellung == Spielverhalten.haerteEnum.normal)
                    {
                        if (temp > 8000)
                        {
                            aktionsDialog.m_KlickEvent = 1;
                        }
                        else
                        {
                            aktionsDialog.m_KlickEvent = 0;
                        }

                    }
                    else
                    {
                        //Spieler gibt auf, egal was er einmal war.
                        aktionsDialog.m_KlickEvent = 0;

                    }
                }
                else
                {
                    // Popup path. EventAktiv holds CheckTransiton in Phase2 until it is cleared,
                    // and the text names AbwehrSp[0] of the current chance, so that entry must be
                    // filled.
                    EventAktiv = true;
                    aktionsDialog = SpielAktionDialog.GetMainInstance();

                    aktionsDialog.tickerevent_SM = this;
                    aktionsDialog.m_Titel.m_Text = Sprache.Text(1258);
                    // In multiplayer the title also carries the acting user's player name,
                    // shortened through GetNameGekuerzt(20, false).
                    if(Game.istMultiplayerSpiel) aktionsDialog.m_Titel.m_Text += " - " + pNutzer.m_NutzerSpieler.GetNameGekuerzt(20, false);
                    aktionsDialog.m_Text.m_Text = Sprache.Text(1259) + "\n";
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1260) + "\n";
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1271) + " " + ablauf.lSpiel.chance_SM.currentChance.AbwehrSp[0].GetNameGekuerzt(20, false) + ".\n";
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1261) + "\n";
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1262);
                    aktionsDialog.OK_Button.m_Text = Sprache.Text(1263);
                    aktionsDialog.Abr_Button.m_Text = Sprache.Text(1264);
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielevent);
                }

                break;
            case MatchEvent.SpielEventArt.Schwalbe:
                if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel || popupWurf > SC_SettingSpiel.EntscheidungPopAnteilSchwalbe)
                {
                    // Schwalbe answers: ImmerFallen always gives 1, VorteilFallen gives 1 when
                    // temp is above 2000, HarteFoulsFallen when above 9000, and any other setting
                    // gives 0. The popup share here is EntscheidungPopAnteilSchwalbe.
                    if (pNutzer.spielverhalten.m_FoulsEinstellung == Spielverhalten.foulsEnum.ImmerFallen)
                    {
                        aktionsDialog.m_KlickEvent = 1;
                    }
                    else if (pNutzer.spielverhalten.m_FoulsEinstellung == Spielverhalten.foulsEnum.VorteilFallen)
                    {
                        if (temp > 2000)
                        {
                            aktionsDialog.m_KlickEvent = 1;
                        }
                        else
                        {
                            aktionsDialog.m_KlickEvent = 0;
                        }
                    }
                    else if (pNutzer.spielverhalten.m_FoulsEinstellung == Spielverhalten.foulsEnum.HarteFoulsFallen)
                    {
                        if (temp > 9000)
                        {
                            aktionsDialog.m_KlickEvent = 1;
                        }
                        else
                        {
                            aktionsDialog.m_KlickEvent = 0;
                        }

                    }
                    else
                    {
                        //Spieler gibt auf, egal was er einmal war.
                        aktionsDialog.m_KlickEvent = 0;

                    }
                }
                else
                {
                    EventAktiv = true;
                    aktionsDialog = SpielAktionDialog.GetMainInstance();
                    aktionsDialog.tickerevent_SM = this;
                    aktionsDialog.m_Titel.m_Text = Sprache.Text(1272);
                    if (Game.istMultiplayerSpiel) aktionsDialog.m_Titel.m_Text += " - " + pNutzer.m_NutzerSpieler.GetNameGekuerzt(20, false);
                    // The text shows the user's Cleverness, the value that Phase4 adds to a
                    // Schwalbe roll at 20 per point.
                    aktionsDialog.m_Text.m_Text = ablauf.lSpiel.chance_SM.currentChance.AbwehrSp[0].GetNameGekuerzt(20, false) + " " + Sprache.Text(1282)+"\n";
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1854)+" "+ Sprache.Text(85) + ": " + pNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Cleverness).ToString()+"\n";
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1283);
                    aktionsDialog.OK_Button.m_Text = Sprache.Text(1285);
                    aktionsDialog.Abr_Button.m_Text = Sprache.Text(1284);
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielevent); 
                }

                break;
            case MatchEvent.SpielEventArt.Zeitspiel:
                
               if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel || popupWurf > SC_SettingSpiel.EntscheidungPopAnteilRisiko)
                {
                    // Zeitspiel answers: schnell always gives 1, normal gives 1 when temp is above
                    // 2000, schlusslangsam when above 9000, and any other setting gives 0.
                    if (pNutzer.spielverhalten.m_ZeitspielEinstellung == Spielverhalten.zeitspielEnum.schnell)
                    {
                        aktionsDialog.m_KlickEvent = 1;
                    }
                    else if (pNutzer.spielverhalten.m_ZeitspielEinstellung == Spielverhalten.zeitspielEnum.normal)
                    {
                        if (temp > 2000)
                        {
                            aktionsDialog.m_KlickEvent = 1;
                        }
                        else
                        {
                            aktionsDialog.m_KlickEvent = 0;
                        }
                    }
                    else if (pNutzer.spielverhalten.m_ZeitspielEinstellung == Spielverhalten.zeitspielEnum.schlusslangsam)
                    {
                        if (temp > 9000)
                        {
                            aktionsDialog.m_KlickEvent = 1;
                        }
                        else
                        {
                            aktionsDialog.m_KlickEvent = 0;
                        }

                    }
                    else
                    {
                        //Spieler gibt auf, egal was er einmal war.
                        aktionsDialog.m_KlickEvent = 0;

                    }
                }
                else
                {
                    EventAktiv = true;
                    aktionsDialog = SpielAktionDialog.GetMainInstance();
                    aktionsDialog.tickerevent_SM = this;
                    aktionsDialog.m_Titel.m_Text = Sprache.Text(1298);
                    if (Game.istMultiplayerSpiel) aktionsDialog.m_Titel.m_Text += " - " + pNutzer.m_NutzerSpieler.GetNameGekuerzt(20, false);
                    aktionsDialog.m_Text.m_Text = Sprache.Text(1300) + "\n";
                    // Cleverness is shown because Phase3 and Phase4 both add it to the Zeitspiel
                    // roll.
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1854) + " " + Sprache.Text(85) + ":  " + pNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Cleverness).ToString() + "\n";
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1301);
                    aktionsDialog.OK_Button.m_Text = Sprache.Text(1302);
                    aktionsDialog.Abr_Button.m_Text = Sprache.Text(1303);
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielevent);
                }


                break;
            case MatchEvent.SpielEventArt.Abseits:

                if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel || popupWurf > SC_SettingSpiel.EntscheidungPopAnteilAbseits)
                {
                    // Abseits answers: fallensteller always gives 1, riskant gives 1 when temp is
                    // above 1000, normal when above 8000, and any other setting gives 0. The popup
                    // share here is EntscheidungPopAnteilAbseits.
                    if (pNutzer.spielverhalten.m_AbseitsEinstellung == Spielverhalten.abseitsEnum.fallensteller)
                    {
                        aktionsDialog.m_KlickEvent = 1;
                    }
                    else if (pNutzer.spielverhalten.m_AbseitsEinstellung == Spielverhalten.abseitsEnum.riskant)
                    {
                        if (temp > 1000)
                        {
                            aktionsDialog.m_KlickEvent = 1;
                        }
                        else
                        {
                            aktionsDialog.m_KlickEvent = 0;
                        }
                    }
                    else if (pNutzer.spielverhalten.m_AbseitsEinstellung == Spielverhalten.abseitsEnum.normal)
                    {
                        if (temp > 8000)
                        {
                            aktionsDialog.m_KlickEvent = 1;
                        }
                        else
                        {
                            aktionsDialog.m_KlickEvent = 0;
                        }

                    }
                    else
                    {
                        //Spieler gibt auf, egal was er einmal war.
                        aktionsDialog.m_KlickEvent = 0;

                    }
                }
                else
                {
                    EventAktiv = true;
                    aktionsDialog = SpielAktionDialog.GetMainInstance();
                    aktionsDialog.tickerevent_SM = this;
                    aktionsDialog.m_Titel.m_Text = Sprache.Text(1315);
                    if (Game.istMultiplayerSpiel) aktionsDialog.m_Titel.m_Text += " - " + pNutzer.m_NutzerSpieler.GetNameGekuerzt(20, false);
                    aktionsDialog.m_Text.m_Text = Sprache.Text(1314) + "\n";
                    // Shows Schnelligkeit and Ballerwartungshaltung, the two values that Phase4
                    // subtracts from the Abseits roll.
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1855) + " " + Sprache.Text(82) + ": " + pNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schnelligkeit).ToString() + " " + Sprache.Text(1856) + " ";
                    aktionsDialog.m_Text.m_Text += Sprache.Text(73) + ": " + pNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung).ToString() + "\n" ;
                    aktionsDialog.m_Text.m_Text += Sprache.Text(1316);
                    aktionsDialog.OK_Button.m_Text = Sprache.Text(1317);
                    aktionsDialog.Abr_Button.m_Text = Sprache.Text(153);
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielevent);
                }

                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Decides whether a Foul that landed in band 1 in Phase2 becomes Result 4. It can return true
    /// only when the user's club is the attacking club of the chance. If the user's player is on
    /// the field, that player's roll is tested and the player is written into AngriffSp[0].
    /// Otherwise a team-mate already in AngriffSp[0] is tested against the Mitspieler thresholds
    /// and left in place.
    /// </summary>
    public bool Meckern(Nutzer pNutzer) 
    {
        // The complaint roll is raised by 1000 for each hot-headed trait. A higher value lowers
        // the chance, because the tests below require meckerWurf under a threshold.
        int meckerWurf = RandN.GetZufall(10000);

        //Nutzer schimpf wegen Team, nicht der Spieler
        if (pNutzer.m_SpielVerein == Spiel_H.GetAngriffVerein(ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel))
        {

            // Once the user's player is on the field, a failed roll returns false without trying
            // the team-mate branch.
            if(pNutzer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
            {
                if (pNutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.kaempferHitzkopf, false))
                {
                    meckerWurf = meckerWurf + 1000;
                }
                if (pNutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.frohnaturSkandalspieler, false))
                {
                    meckerWurf = meckerWurf + 1000;
                }
                if (pNutzer.m_NutzerSpieler.spielStats.m_Strafe == 0)
                {
                    // The threshold scales with the integer value of SchiriEinstellung, so a
                    // setting whose value is 0 gives a threshold of 0. Example: NutzerMeckernGelb
                    // 1000 and a value of 2 give 2000. A roll of 1500 passes, but with one trait
                    // it becomes 2500 and fails.
                    if ((meckerWurf) < (SC_SettingSpiel.NutzerMeckernGelb * (int)pNutzer.spielverhalten.m_SchiriEinstellung))
                    {
                        // The user's player replaces AngriffSp[0], so the chance that Phase2 then
                        // passes to AddTextEventPhase holds that player there.
                        ablauf.lSpiel.chance_SM.currentChance.AngriffSp[0] = pNutzer.m_NutzerSpieler;
                        return true;
                    }
                }
                else
                {
                    // When m_Strafe is not 0, the NutzerMeckernRot threshold applies instead,
                    // again scaled by SchiriEinstellung.
                    if ((meckerWurf) < (SC_SettingSpiel.NutzerMeckernRot * (int)pNutzer.spielverhalten.m_SchiriEinstellung))
                    {
                        ablauf.lSpiel.chance_SM.currentChance.AngriffSp[0] = pNutzer.m_NutzerSpieler;
                        return true;
                    }
                }
            }
            else
            {
                // The team-mate test uses fixed thresholds that ignore SchiriEinstellung and
                // character traits. Nothing is tested when AngriffSp[0] is the user's own player.
                if (ablauf.lSpiel.chance_SM.currentChance.AngriffSp[0] != pNutzer.m_NutzerSpieler )
                {
                    if (ablauf.lSpiel.chance_SM.currentChance.AngriffSp[0].spielStats.m_Strafe == 0)
                    {
                        if ((meckerWurf) < (SC_SettingSpiel.MitspielerMeckernGelb))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if ((meckerWurf) < (SC_SettingSpiel.MitspielerMeckernRot))
                        {
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Tells Phase3 of a Foul whether to move to Spieleraktion. Every true case needs the user's
    /// player to be AbwehrSp[0] of the chance, to be on the field, and m_SPSkillVerwendet[5] to be
    /// false. A Tickerspiel match also needs skill 6 in m_SPSkill or m_SPSkill2, while other
    /// matches also accept skill 6 trained through NutzerSkilAntrainiert(6).
    /// </summary>
    public bool SonnenscheinMoeglich(Nutzer pNutzer, Spiel dSpiel)
    {
        if (pNutzer.m_NutzerSpieler == ablauf.lSpiel.chance_SM.currentChance.AbwehrSp[0] && 
            pNutzer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
        {
            if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel)
            {
                if ((pNutzer.m_NutzerSpieler.m_SPSkill == 6 || pNutzer.m_NutzerSpieler.m_SPSkill2 == 6) && (pNutzer.m_SPSkillVerwendet[5] == false))
                {
                    return true;
                }
            }
            else
            {
                if (pNutzer.m_NutzerSpieler.m_SPSkill == 6 || pNutzer.m_NutzerSpieler.m_SPSkill2 == 6 || pNutzer.NutzerSkilAntrainiert(6))
                {
                    if (pNutzer.m_SPSkillVerwendet[5] == false)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
        
    }

    /// <summary>
    /// Exits the state.
    /// </summary>
    /// <param name="oldState">The old state.</param>
    private void ExitState(TickereventState oldState)
    {
        // Both branches only break, so no state has exit work and SwitchState comes down to
        // EnterState.
        switch (oldState)
        {
            case TickereventState.Aus:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Called by name through InvokeRepeating from the Start entry and the NutzerWechselEin
    /// Spieleraktion entry, and stopped by CancelInvoke in Ende. Each call adds 0.01, the repeat
    /// interval, to ChancenLaenge and then runs one transition check.
    /// </summary>
    private void UpdateEventzeit()
    {
        ChancenLaenge = ChancenLaenge + (Chancespeed * 0.001f);
        ProcessStateMachine();
    }

    /// <summary>
    /// Public entry for one transition check. CheckTransiton returns false on every path, so this
    /// returns false as well.
    /// </summary>
    public bool ProcessStateMachine() 
    {
        return CheckTransiton();
    }

    /// <summary>
    /// Moves on once the current phase has lasted longer than TransTime, except in Spieleraktion,
    /// which moves as soon as EventAktiv is false. Each check makes at most one SwitchState call,
    /// though that switch can pass through further states.
    /// </summary>
    public bool CheckTransiton()
    {
        // Example: a ChancenPause of 1.5 gives a TransTime of 3.0, so a phase moves on once
        // ChancenLaenge passes 3.0, which takes about 300 calls of UpdateEventzeit at 0.01 each.
        float TransTime = SC_SettingSpiel.ChancenPause * 2f;

        switch (currentState)
        {
            case TickereventState.Phase1:
                // The switch uses a "when" guard on the float, so the case runs only once
                // ChancenLaenge exceeds TransTime, and nothing happens before that.
                switch(ChancenLaenge)
                {
                    case float t when t > TransTime:
                        // Every kind listed moves on to Phase2; Aus has no case and stays in
                        // Phase1.
                        switch (this.dasTickerEvent)
                        {
                            case Tickerevent.Verletzung:
                                this.SwitchState(TickereventState.Phase2);
                                break;
                            case Tickerevent.Foul:
                                this.SwitchState(TickereventState.Phase2);
                                break;
                            case Tickerevent.Wechsel:
                                this.SwitchState(TickereventState.Phase2);
                                break;
                            case Tickerevent.NutzerWechselEin:
                                this.SwitchState(TickereventState.Phase2);
                                break;
                            case Tickerevent.NutzerWechselAus:
                                this.SwitchState(TickereventState.Phase2);
                                break;
                            case Tickerevent.SpielerEvent:
                                this.SwitchState(TickereventState.Phase2);
                                break;

                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
                break;
            case TickereventState.Phase2:
                switch (ChancenLaenge)
                {
                    case float t when t > TransTime:
                        switch (this.dasTickerEvent)
                        {
                            case Tickerevent.Verletzung:
                                this.SwitchState(TickereventState.Phase3);
                                break;
                            case Tickerevent.Foul:
                                // Foul routing by the Phase2 Result: 4 (complaint) goes to Phase4,
                                // 1 goes straight to Ende, and 2 and 3 go to Phase3 for the card
                                // roll.
                                if (Result == 4)
                                {
                                    this.SwitchState(TickereventState.Phase4);
                                }
                                else if (Result == 1)
                                {
                                    this.SwitchState(TickereventState.Ende);
                                }
                                else if (Result == 2)
                                {
                                    this.SwitchState(TickereventState.Phase3);
                                }
                                else if (Result == 3)
                                {
                                    this.SwitchState(TickereventState.Phase3);
                                }
                                break;
                            case Tickerevent.Wechsel:
                                this.SwitchState(TickereventState.Phase3);
                                break;
                            case Tickerevent.NutzerWechselEin:
                                this.SwitchState(TickereventState.Phase3);
                                break;
                            case Tickerevent.NutzerWechselAus:
                                this.SwitchState(TickereventState.Phase3);
                                break;
                            case Tickerevent.SpielerEvent:
                                // A SpielerEvent reads the choice only after TransTime has passed
                                // and EventAktiv is false, and it stays in Phase2 until both hold.
                                if (!EventAktiv)
                                {
                                    switch (ablauf.lSpiel.chance_SM.currentChance.Art)
                                    {
                                        case MatchEvent.SpielEventArt.Entscheidung:
                                            // Entscheidung and Schwalbe end at once when the
                                            // choice is 0, after writing a Phase2 text with Result
                                            // 0. A non-zero choice goes to Phase3.
                                            if (aktionsDialog.m_KlickEvent == 0)
                                            {
                                                Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);
                                                this.SwitchState(TickereventState.Ende);
                                            }
                                            else
                                            {
                                                this.SwitchState(TickereventState.Phase3);
                                            }
                                            break;
                                        case MatchEvent.SpielEventArt.Schwalbe:
                                            if (aktionsDialog.m_KlickEvent == 0)
                                            {
                                                Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, 0, this.dasTickerEvent);
                                                this.SwitchState(TickereventState.Ende);
                                            }
                                            else
                                            {
                                                this.SwitchState(TickereventState.Phase3);
                                                
                                            }
                                            break;
                                        case MatchEvent.SpielEventArt.Zeitspiel:
                                            
                                            // Zeitspiel and Abseits always continue. Result 0 or 1
                                            // records the choice for the text, then 0 goes to
                                            // Phase3 and 1 to Phase4, and the entries of both roll
                                            // Result again.
                                            if (aktionsDialog.m_KlickEvent == 0)
                                            {
                                                Result = 0;
                                                Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                                this.SwitchState(TickereventState.Phase3);
                                               
                                            }
                                            else
                                            {
                                                Result = 1;
                                                Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                                this.SwitchState(TickereventState.Phase4);
                                            }
                                            break;
                                        case MatchEvent.SpielEventArt.Abseits:

                                            if (aktionsDialog.m_KlickEvent == 0)
                                            {
                                                Result = 0;
                                                Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                                this.SwitchState(TickereventState.Phase3);
                                                
                                            }
                                            else
                                            {
                                                Result = 1;
                                                Ticker.AddTextEventPhase(2, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                                this.SwitchState(TickereventState.Phase4);
                                            }
                                            break;

                                        default:
                                            break;
                                    }
                                    
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
                break;
            case TickereventState.Spieleraktion:
                // There is no time check here. ChancenLaenge is cleared because the direct move to
                // Phase3 below skips the entry that would otherwise clear it.
                if (!EventAktiv)
                {
                    switch (this.dasTickerEvent)
                    {

                        case Tickerevent.Foul:
                            ChancenLaenge = 0;

                            if (aktionsDialog.m_KlickEvent == 0)
                            {
                                Ticker.AddTextEventPhase(3, ablauf.GameTime, ablauf.lSpiel.chance_SM.currentChance, ablauf.dasSpiel, Result, this.dasTickerEvent);
                                // Assigned directly instead of through SwitchState, because
                                // entering Phase3 again would roll a new card and, with
                                // m_SPSkillVerwendet[5] still false, lead straight back into
                                // Spieleraktion. The text written just above uses the card from
                                // the earlier Phase3 entry.
                                currentState = TickereventState.Phase3;
                            }
                            else
                            {
                                // For a foul, a non-zero choice goes to Phase5 without writing the
                                // Phase3 card text.
                                this.SwitchState(TickereventState.Phase5);
                            }
                            break;
                        case Tickerevent.NutzerWechselEin:
                            ChancenLaenge = 0;
                            // For NutzerWechselEin a choice of 0 ends the event, and any other
                            // choice goes to Phase5, which rolls the outcome.
                            if (aktionsDialog.m_KlickEvent == 0)
                            {
                                
                                this.SwitchState(TickereventState.Ende);
                            }
                            else
                            {
                                this.SwitchState(TickereventState.Phase5);
                            }
                            break;
                        default:
                            break;
                    }
                }
                break;
            case TickereventState.Phase3:
                switch (ChancenLaenge)
                {
                    case float t when t > TransTime:
                        switch (this.dasTickerEvent)
                        {
                            case Tickerevent.Foul:
                                // For a Foul, Result here is always 1, 2 or 3, the values the
                                // Phase3 card roll sets, so each of them leads to Ende.
                                if (Result == 1)
                                {
                                    this.SwitchState(TickereventState.Ende);
                                }
                                else if (Result == 2)
                                {
                                    this.SwitchState(TickereventState.Ende);
                                }
                                else if (Result == 3)
                                {
                                    this.SwitchState(TickereventState.Ende);
                                }
                                break;
                            case Tickerevent.Verletzung:
                                this.SwitchState(TickereventState.Ende);
                                break;
                            case Tickerevent.Wechsel:
                                this.SwitchState(TickereventState.Ende);
                                break;
                            case Tickerevent.NutzerWechselEin:
                                this.SwitchState(TickereventState.Ende);
                                break;
                            case Tickerevent.NutzerWechselAus:
                                this.SwitchState(TickereventState.Ende);
                                break;
                            case Tickerevent.SpielerEvent:
                                // Zeitspiel and Abseits end after Phase3 because they arrived
                                // there by choosing 0. Entscheidung and Schwalbe go on to Phase4.
                                if (ablauf.lSpiel.chance_SM.currentChance.Art == MatchEvent.SpielEventArt.Zeitspiel)
                                {
                                    this.SwitchState(TickereventState.Ende);
                                }
                                else if (ablauf.lSpiel.chance_SM.currentChance.Art == MatchEvent.SpielEventArt.Abseits)
                                {
                                    this.SwitchState(TickereventState.Ende);
                                }
                                else
                                {
                                    this.SwitchState(TickereventState.Phase4);
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }

                break;
            case TickereventState.Phase4:
                switch (ChancenLaenge)
                {
                    case float t when t > TransTime:
                        switch (this.dasTickerEvent)
                        {
                            case Tickerevent.SpielerEvent:
                                // Only a Schwalbe with Result 1 or 2 continues to Phase5; every
                                // other Art and event kind ends here.
                                switch (ablauf.lSpiel.chance_SM.currentChance.Art)
                                {
                                    case MatchEvent.SpielEventArt.Entscheidung:
                                        this.SwitchState(TickereventState.Ende);
                                        break;
                                    case MatchEvent.SpielEventArt.Schwalbe:
                                        if (Result == 2 || Result == 1)
                                        {
                                            this.SwitchState(TickereventState.Phase5);
                                            
                                        }
                                        else
                                        {
                                            this.SwitchState(TickereventState.Ende);
                                        }
                                        break;
                                    case MatchEvent.SpielEventArt.Zeitspiel:
                                        this.SwitchState(TickereventState.Ende);
                                        break;
                                    case MatchEvent.SpielEventArt.Abseits:
                                        this.SwitchState(TickereventState.Ende);
                                        break;
                                    default:
                                        this.SwitchState(TickereventState.Ende);
                                        break;
                                }

                                break;
                            default:
                                this.SwitchState(TickereventState.Ende);
                                break;
                        }
                        break;
                    default:
                        break;
                }
                break;
            case TickereventState.Phase5:
                switch (ChancenLaenge)
                {
                    case float t when t > TransTime:
                        // Phase5 ends the event after the pause for every kind.
                        this.SwitchState(TickereventState.Ende);
                        break;
                    default:
                        break;
                }
                break;
            default:

                break;
        }
        return false;
    }

}
